/*
 * Hosts search results in an HTML view within a Composite UI smart part, with a main bar naming
 * the searched Bible, a status bar for hit counts and a context menu of copy, print, search and
 * study-note actions. The injected presenter gets this view on assignment. On load, the view sets
 * the Bible caption, lets the presenter run OnViewReady, then binds the menu buttons to work-item
 * commands. The word and verse reference under the mouse come from the embedded HTML view, and the
 * popup menu uses them to choose which entries appear.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Bible.SmartParts.Controls.BibleSearchView.SearchResult;


namespace Bible.SmartParts.Controls.BibleSearchView.SearchResult
{
    [SmartPart]
    public partial class SearchResultView : XtraUserControl, ISearchResultView
    {
        /// <summary>
        /// Created and docked to fill the control in InitializeComponent; WordUnderMouse,
        /// BibleReferenceUnderMouse and Browser all read through it.
        /// </summary>
        public Bible.SmartParts.BaseControls.HTMLBaseView htmlBaseView;
        private SearchResultPresenter presenter;
        /// <summary>
        /// Set by the object builder with a new presenter; the setter links that presenter back to
        /// this view, so a null value would throw here.
        /// </summary>
        [CreateNew]
        public SearchResultPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        private SearchResultWorkItem SearchResultWorkItem;
        /// <summary>
        /// Injected from the work item's services; OnLoad and WireUpCommands both dereference it,
        /// so it must be set before the control loads.
        /// </summary>
        [ServiceDependency]
        public SearchResultWorkItem WorkItem
        {
            get { return SearchResultWorkItem; }
            set { SearchResultWorkItem = value; }
        }

        public SearchResultView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Looks up the searched Bible by the ID in the work item's search parameters and shows
            // its long name on the main bar.
            this.txtBible.Caption = Bible.SmartParts.Core.Bibles.BibleList.Instance[WorkItem.BibleSearchParameters.BibleID].BibleInfo.LongName;
            // Runs after the caption is set but before WireUpCommands, so during OnViewReady no
            // menu click is yet routed to a command.
            presenter.OnViewReady();
            WireUpCommands();
        }

        /// <summary>
        /// An empty or null word hides the Search On submenu, and a null verse reference hides the
        /// four verse-specific entries; Copy Selected Text, Copy Range of Verses and Print are
        /// never changed here. For example, the word "grace" gives the submenu caption "Search On:
        /// grace".
        /// </summary>
        private void popContext_BeforePopup(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.WordUnderMouse))
            {
                this.mnuSearchOn.Visibility = BarItemVisibility.Always;
                this.mnuSearchOn.Caption = string.Format("Search On: {0}", this.WordUnderMouse);
            }
            else
            {
                this.mnuSearchOn.Visibility = BarItemVisibility.Never;
            }

            if (this.BibleReferenceUnderMouse != null)
            {
                this.btnPasteVerseIntoStudyNotes.Visibility = BarItemVisibility.Always;
                this.btnPasteVerseIntoStudyNotes.Caption = string.Format("Paste into study notes [{0}]", BibleReferenceUnderMouse.TextBibleReferenceForDisplay);
                this.btnCopySelectedVerse.Visibility = BarItemVisibility.Always;
                this.btnCopySelectedVerse.Caption = string.Format("Copy [{0}]", BibleReferenceUnderMouse.TextBibleReferenceForDisplay);
                this.btnCopyFromVerseToEnd.Visibility = BarItemVisibility.Always;
                this.btnCopyFromVerseToEnd.Caption = string.Format("Copy from [{0}] to chapter end", BibleReferenceUnderMouse.TextBibleReferenceForDisplay);
                this.btnVerseGuide.Visibility = BarItemVisibility.Always;
                this.btnVerseGuide.Caption = string.Format("Verse guide [{0}]", BibleReferenceUnderMouse.TextBibleReferenceForDisplay);
            }
            else
            {
                this.btnPasteVerseIntoStudyNotes.Visibility = BarItemVisibility.Never;
                this.btnCopySelectedVerse.Visibility = BarItemVisibility.Never;
                this.btnCopyFromVerseToEnd.Visibility = BarItemVisibility.Never;
                this.btnVerseGuide.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Each button's ItemClick raises the named work-item command instead of a handler in this
        /// class; btnCopyVerses is not bound here.
        /// </summary>
        private void WireUpCommands()
        {
            WorkItem.Commands["event://CommandsSearchResultView.Copy"].AddInvoker(btnCopy, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.Print"].AddInvoker(btnPrint, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.CopyVerseRange"].AddInvoker(btnCopyVerseRange, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.CopyFromVerseToChapterEnd"].AddInvoker(btnCopyFromVerseToEnd, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.CopySelectedVerse"].AddInvoker(btnCopySelectedVerse, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.VerseGuide"].AddInvoker(btnVerseGuide, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.PasteIntoStudyNotes"].AddInvoker(btnPasteVerseIntoStudyNotes, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultViewSearchOnFullBible"].AddInvoker(btnSearchOnFullBible, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.SearchOnNewTestament"].AddInvoker(btnSearchOnNewTestament, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.SearchOnOldTestament"].AddInvoker(btnSearchOnOldTestament, "ItemClick");
            WorkItem.Commands["event://CommandsSearchResultView.SearchOnThisBook"].AddInvoker(btnSearchOnThisBook, "ItemClick");
        }

        #region Implementation of ISearchResultView
        public void ShowHTML(string HTML)
        {
            htmlBaseView.LoadHtmlIntoBrowser(HTML);
        }

        public void ShowResultsStatusMessage(Bible.SmartParts.Core.Bibles.Base.SearchResultReport SearchReport)
        {
            // For example, VerseCount 3, WordCount 2 and WordHitCount 7 give "Found: 3 Verses, 2
            // Words, 7 Hits".
            this.barMessage.Caption = string.Format("Found: {0} Verses, {1} Words, {2} Hits", SearchReport.VerseCount, SearchReport.WordCount, SearchReport.WordHitCount);
        }

        public void ShowResultsStatusMessage(string Message)
        {
            this.barMessage.Caption = Message;
        }

        public string WordUnderMouse
        {
            get { return htmlBaseView.WordUnderMouse; }
        }

        public Bible.SmartParts.Core.Common.BibleReference BibleReferenceUnderMouse
        {
            get { return htmlBaseView.BibleReferenceUnderMouse; }
        }

        public csExWB.cEXWB Browser
        {
            get { return htmlBaseView.browser; }
        }
        #endregion
    }
}
