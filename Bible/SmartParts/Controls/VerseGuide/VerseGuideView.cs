/*
 * Hosts the Verse Guide screen, which has a reference box, a verse tree picker and an HTML page of
 * links for one verse. On load it hides the close button unless its form container is a workspace.
 * It then creates the picker's work item under the injected VerseGuideWorkItem, shows it in
 * wsPicker and tells the presenter the view is ready. Only after that does it bind the Go button
 * to the TypedInReference command, which Enter in the box also runs. The presenter is handed this
 * view when injected, and the IVerseGuide members let it read the typed reference, sync the box
 * and picker, and render the page.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Bible.Core.CommonUI.BaseControls;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.Pickers.VerseTreePicker;
using Bible.SmartParts.Core.Common;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.VerseGuide
{
    [SmartPart]
    public partial class VerseGuideView : BibleUserControl, IVerseGuide
    {
        /// <summary>
        /// Null until Load runs, and UpdateUI checks for that, so a call made before Load only
        /// fills the reference box.
        /// </summary>
        private VerseTreePickerWorkItem pickerWorkItem;

        #region Construction

        public VerseGuideView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Shows the verse tree picker (its work item a child of this view's, so that it finds the guide) and then the guide
        /// </summary>
        private void VerseGuideView_Load(object sender, EventArgs e)
        {
            VisibilityOfButtons();
            // Needs the WorkItem dependency already injected, since the picker's work item is
            // added to that work item's WorkItems.
            pickerWorkItem = workItem.WorkItems.AddNew<VerseTreePickerWorkItem>();
            pickerWorkItem.Show(wsPicker);
            // Runs after the picker is shown, so an UpdateUI issued from here on can also select
            // the verse in the picker.
            presenter.OnViewReady();
            WireUpCommands();
        }

        private void repReference_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same command as the Go button, looked up by the same name
            // WireUpCommands uses.
            if (e.KeyCode == Keys.Enter)
                workItem.Commands["command://CommandVerseGuide.TypedInReference"].Execute();
        }

        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsFormContainerAWorkSpace)
                FindForm().Close();
        }

        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            htmlLinks.Print();
        }

        private void btnCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            htmlLinks.Copy(TextType.Text);
        }

        #endregion

        #region Methods

        private void VisibilityOfButtons()
        {
            // The close button is kept only when the form container is a workspace, the same test
            // btnClose_ItemClick makes before closing the form.
            if (!IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        private void WireUpCommands()
        {
            workItem.Commands["command://CommandVerseGuide.TypedInReference"].AddInvoker(btnGo, "ItemClick");
        }

        #endregion

        #region IVerseGuide Members

        /// <summary>
        /// Puts the reference in the box and selects its verse in the picker
        /// </summary>
        public void UpdateUI(BibleReference reference)
        {
            txtReference.EditValue = reference.ToString();

            IVerseTreePicker picker = pickerWorkItem == null ? null : pickerWorkItem.View;
            // Sets the picker only when it has no verse or one with another UniqueIDOfReference,
            // so a verse the picker already shows is not set again.
            if (picker != null && (picker.SelectedBibleReference == null
                                   || picker.SelectedBibleReference.UniqueIDOfReference != reference.UniqueIDOfReference))
                picker.SetBibleReference(reference);
        }

        /// <summary>
        /// The reference typed in the box, or null when it is not one
        /// </summary>
        public BibleReference TypedInBibleReference
        {
            get
            {
                // A non-string EditValue becomes null here and, like an empty box, yields null.
                string text = txtReference.EditValue as string;
                if (string.IsNullOrEmpty(text))
                    return null;
                try
                {
                    // Any exception from parsing is swallowed, so callers test for null instead of
                    // catching.
                    return BibleReference.GetBibleReference(text);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The guide's page: a link to the verse's chapter, the commentaries and references on the verse, and the topics it names
        /// </summary>
        public void ShowLinks(BibleReference bibleReference, string crossReferences, List<string> keywords)
        {
            StringBuilder sb = new StringBuilder();
            // The link target is the display reference with spaces turned into plus signs, e.g. a
            // display text of "1 John 3" gives the href "1+John+3". The link text is the form with
            // the verse.
            sb.AppendFormat("<h2><a href=\"{0}\">{1}</a><br><span>Verse Guide</span></h2>",
                bibleReference.TextBibleReferenceForDisplay.Replace(" ", "+"), bibleReference.TextBibleReferenceForDisplayWithVerse);

            sb.Append("<h3>Commentaries and References</h3>");
            // Cross references that are only whitespace count as none; otherwise the text goes
            // into the page unescaped, as HTML.
            if (string.IsNullOrEmpty(crossReferences) || crossReferences.Trim().Length == 0)
                sb.Append("<div class=infobox>No commentary or reference installed has an entry for this verse.</div>");
            else
                sb.AppendFormat("<p>{0}</p>", crossReferences);

            sb.Append("<h3>Topics</h3>");
            if (keywords == null || keywords.Count == 0)
                sb.Append("<div class=infobox>The verse names no topic of the references installed.</div>");
            else
            {
                sb.Append("<ul>");
                foreach (string keyword in keywords)
                    sb.AppendFormat("<li>{0}</li>", keyword);
                sb.Append("</ul>");
            }

            htmlLinks.LoadHtmlIntoBrowserViaLocalFile(sb.ToString());
            lblStatusMessage.Caption = bibleReference.TextBibleReferenceForDisplayWithVerse;
        }

        #endregion

        #region Injected Dependencies

        private VerseGuidePresenter presenter;

        [Dependency]
        public VerseGuidePresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                // Hands the presenter this view as soon as it is injected; a null value would
                // throw here.
                presenter.View = this;
            }
        }

        private VerseGuideWorkItem workItem;

        [Dependency]
        public VerseGuideWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion
    }
}
