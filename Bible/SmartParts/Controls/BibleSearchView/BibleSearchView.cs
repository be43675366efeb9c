/*
 * A search panel that fills its Bible and book pickers from lists the presenter supplies, turns
 * the current state of its controls into a BibleSearchParameters object on request, and hands
 * every search (Go button, Enter key or suggestion link) to the presenter's DoSearch. The
 * presenter is created by CompositeUI through the CreateNew property, which links it back to this
 * view, and the work item arrives as a service dependency. The book list stored by SetBookList is
 * shared by the range radio handlers and SetInitialValuesFromPassedInSearch, so it must be set
 * before either runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Bible.Core.CommonUI.BaseControls;
using Bible.Core.Common;
using Bible.Core.Binders;
using System.Collections.Generic;


namespace Bible.SmartParts.Controls.BibleSearchView
{
    [SmartPart()]
    public partial class BibleSearchView : BibleUserControl, IBibleSearchView
    {
        public BibleSearchView()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;
        private List<BookPickerInfo> bookNames = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region " Custom Variables, Properties and Methods "

        #region " Public "

        /// <summary>
        /// Selects the Bible at the index saved in user preferences; if that lookup throws (for
        /// example, preference 5 with only 3 Bibles), the preference is reset to 0 and the first
        /// Bible is selected instead, and an empty list makes that second lookup throw out of this
        /// method.
        /// </summary>
        public void SetBibleList(List<StringIntDataItem> BibleNames)
        {
            bibleBindingSource.DataSource = BibleNames;
            try
            {
               cboBibles.EditValue = BibleNames[Bible.SmartParts.Properties.UserPrefs.Default.Bible].Value;
            }
            catch
            {
                Bible.SmartParts.Properties.UserPrefs.Default.Bible = 0;
                cboBibles.EditValue = BibleNames[Bible.SmartParts.Properties.UserPrefs.Default.Bible].Value;
            }
        }

        /// <summary>
        /// Both binding sources get the same list, so the From and To pickers always offer
        /// identical books; the range is then reset to span the whole list.
        /// </summary>
        public void SetBookList(List<BookPickerInfo> BookNames)
        {
            bookNames = BookNames;

            toBindingSource.DataSource = bookNames;
            fromBookBindingSource.DataSource = bookNames;
            
            SetRangeToFullBible();
        }

        /// <summary>
        /// Any exception from updating the caption is swallowed, so status updates never fail the
        /// caller.
        /// </summary>
        public void SetStatusMessage(string TextMessage)
        {
            try
            {
                barStatusText.Caption = TextMessage;
            }
            catch
            {
            }
        }

        /// <summary>
        /// BookFrom and BookTo are positions in bookNames, turned into ShortBookName values because
        /// that is the ValueMember of both lookups; this is the reverse of the ItemIndex mapping in
        /// BibleSearchParameters.
        /// </summary>
        public void SetInitialValuesFromPassedInSearch(BibleSearchParameters Parameters)
        {
            mruSearch.Text = Parameters.Text;
            cboSearchFrom.EditValue = bookNames[Parameters.BookFrom].ShortBookName;
            cboSearchTo.EditValue = bookNames[Parameters.BookTo].ShortBookName;

            btnSearch.Enabled = true;
        }

        /// <summary>
        /// Built fresh on every read from the live controls; BibleID is parsed from the lookup's
        /// EditValue, so a Bible must be selected, and when no radio item is selected
        /// SearchContaining keeps its default.
        /// </summary>
        public BibleSearchParameters BibleSearchParameters
        {
            get
            {
                BibleSearchParameters prms = new BibleSearchParameters();
                prms.BibleID = int.Parse(cboBibles.EditValue.ToString());
                prms.BookFrom = cboSearchFrom.ItemIndex;
                prms.BookTo = cboSearchTo.ItemIndex;
                prms.ExcludeText = txtExclude.Text;
                prms.Text = mruSearch.Text;
                prms.IncludePartialMatch = chkIncludePartialMatches.Checked;

                switch (rdoFindVerseContaining.SelectedIndex)
                {
                    case 0:
                        prms.SearchContaining = SearchContainingEnum.AllWords;
                        break;
                    case 1:
                        prms.SearchContaining = SearchContainingEnum.AnyWord;
                        break;
                    case 2:
                        prms.SearchContaining = SearchContainingEnum.Phrase;
                        break;
                }

                return prms;
            }
        }

        public CABDevExpress.Workspaces.XtraTabWorkspace  SearchResultWorkSpace
        {
            get { return AdvancedSearchResult; }
        }

        private delegate void SetDidYouMeanDelegate(string DisplayText, string Suggestion);
        /// <summary>
        /// Calls from a non-UI thread re-enter this method through a blocking Invoke; Text is what
        /// the link shows, EditValue stores the suggestion, and the link handler searches on Text.
        /// </summary>
        public void SetDidYouMean(string DisplayText, string Suggestion)
        {
            if (!this.InvokeRequired)
            {
                hlDidYouMean.Text = DisplayText;
                hlDidYouMean.EditValue = Suggestion;
            }
            else
            {
                this.Invoke(new SetDidYouMeanDelegate(SetDidYouMean), new object[] { DisplayText, Suggestion });
            }

           
        }

        #endregion

        #region " Workitems and Presenter "

        private BibleSearchPresenter presenter;

        [CreateNew]
        public BibleSearchPresenter Presenter
        {
            // Setting View lets the presenter call back into this control as soon as it is
            // injected.
            set
            {
                presenter = value;
                presenter.View = this;
            }

            get { return presenter; }
        }

        private BibleSearchWorkItem bibleSearchWorkItem;

        [Microsoft.Practices.CompositeUI.ServiceDependency]
        public BibleSearchWorkItem WorkItem
        {
            set { bibleSearchWorkItem = value; }

            get { return bibleSearchWorkItem; }
        }

        #endregion

        #region " Protected Events "

        /// <summary>
        /// Order matters: the cancel button is hidden first, then the presenter is told the view is
        /// ready, and the search button is disabled last so nothing can be searched until text is
        /// typed.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            VisibilityOfButtons();

            presenter.OnViewReady();

            btnSearch.Enabled = false;
        }

        #endregion

        #endregion

        #region " Form Level Events "

        private void VisibilityOfButtons()
        {
            if (!IsFormContainerAWorkSpace)
                btnCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        #endregion

        #region " Control Events "

        /// <summary>
        /// Go is enabled only while the search box holds non-empty text.
        /// </summary>
        private void mruSearch_EditValueChanged(object sender, EventArgs e)
        {
            if (mruSearch.Text == "")
                btnSearch.Enabled = false;
            else
            {
                btnSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Indices 0, 1 and 2 match the Entire Bible, Old Testament and New Testament radio items.
        /// </summary>
        private void rdoSearchRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (rdoSearchRange.SelectedIndex)
            {
                case 0:
                    SetRangeToFullBible();
                    break;
                case 1: //Old Testament
                    SetRangeToOldTestamentBible();
                    break;
                case 2:
                    SetRangeToNewTestamentBible();
                    break;
            }
        }

        private void mruSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (mruSearch.Text != null)
                {
                    btnSearch.PerformClick();
                }
            }
        }

        /// <summary>
        /// Relies on list order: positions 39 to the last entry form the New Testament, while
        /// positions 0 to 38 (39 books) form the Old Testament below.
        /// </summary>
        private void SetRangeToNewTestamentBible()
        {
            cboSearchFrom.EditValue = bookNames[39].ShortBookName;
            cboSearchTo.EditValue = bookNames[bookNames.Count - 1].ShortBookName;
        }

        private void SetRangeToOldTestamentBible()
        {
            cboSearchFrom.EditValue = bookNames[0].ShortBookName;
            cboSearchTo.EditValue = bookNames[38].ShortBookName;
        }

        private void SetRangeToFullBible()
        {
            cboSearchFrom.EditValue = bookNames[0].ShortBookName;
            cboSearchTo.EditValue = bookNames[bookNames.Count - 1].ShortBookName;
        }
        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            presenter.DoSearch();
        }

        /// <summary>
        /// Publishes the chosen Bible ID in the work item state under "StateBibleID"; it also fires
        /// when SetBibleList selects the initial Bible.
        /// </summary>
        private void cboBibles_EditValueChanged(object sender, EventArgs e)
        {
            WorkItem.State["StateBibleID"] = this.BibleSearchParameters.BibleID;
        }

        /// <summary>
        /// The suggestion's display text replaces the search box text and a search starts straight
        /// away.
        /// </summary>
        private void hlDidYouMean_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            mruSearch.Text = hlDidYouMean.Text;
            presenter.DoSearch();
        }

        /// <summary>
        /// Closes the host form only when the view sits in a workspace container, matching
        /// VisibilityOfButtons, which hides this button otherwise.
        /// </summary>
        private void btnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (IsFormContainerAWorkSpace)
                this.FindForm().Close();
            
        }

        /// <summary>
        /// Character 13 is Enter, so pressing it in the exclude box starts a search just like in
        /// the search box.
        /// </summary>
        private void txtExclude_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) btnSearch.PerformClick();

        }

    }//end class
}
