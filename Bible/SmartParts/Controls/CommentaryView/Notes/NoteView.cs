/*
 * Personal note editor built on the HTML editor, with a status caption, a sync button and a
 * recent-search box on its toolbar. Each view gets its own new presenter, whose View is pointed
 * back here. On load the toolbar items are tied to work item commands, and then the presenter is
 * told the view is ready. Pressing Enter in the search box raises a quick-search event scoped to
 * the work item. The presenter can read the trimmed search text, post status messages, switch
 * editing on and off, and append HTML to the note.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.EventBroker;
using Bible.Core;
using Bible.SmartParts.BaseControls.HTMLEditors;
using IfacesEnumsStructsClasses;

namespace Bible.SmartParts.Controls.CommentaryView.Notes
{
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public partial class NoteView : HTMLEditor, INoteChapter
    {
        #region Constructor
        public NoteView()
        {
            InitializeComponent();
        }
        #endregion

        #region Variabless
        private NotePresenter presenter;
        private CommentaryWorkItem workItem;
        #endregion

        #region Events

        [EventPublication("event://Core.QuickSearchEnterKeyPressed", PublicationScope.WorkItem)]
        public event EventHandler QuickSearchEnterKey;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // WireUpCommands reads WorkItem, so the work item must already be injected when Load
            // fires.
            WireUpCommands();
            Presenter.OnViewReady();
        }

        #endregion

        #region Events Raised By Presenter

        [CreateNew]
        public NotePresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        #endregion

        #region Methods Called By the Presenter

        public string SearchText
        {
            // Returns the editor value trimmed, or an empty string when nothing has been entered.
            get { return ((txtSearch.EditValue != null) ? txtSearch.EditValue.ToString().Trim() : ""); }
        }

        #endregion

        #region Public Prorpeties

        [Dependency]
        public CommentaryWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        public void SetDesignModeOn()
        {
            // Passing "on" lets the user edit the loaded document in place; "off" makes it
            // non-editable again.
            browser.SetDesignMode("on");
        }

        public void SetDesignModeOff()
        {
            browser.SetDesignMode("off");
        }

        #endregion
        #region Methods
        protected void WireUpCommands()
        {
            // Editing the search text fires the quick-search command, and clicking the sync button
            // fires the sync-with-chapter command.
            WorkItem.Commands["event://CommandsNote.QuickSearch"].AddInvoker(txtSearch, "EditValueChanged");
            WorkItem.Commands["Command://Core.CONSTANTS.SyncWithChapter"].AddInvoker(btnSync, "ItemClick");
        }

        /// <summary>
        /// Displays a message to the user
        /// </summary>
        public string StatusMessage
        {
            set { txtNotice.Caption = value; }
        }

        public void AddTextToNote(string TextAsHTML)
        {
            try
            {
                // The text goes at the end of whichever element is active, prefixed with a
                // paragraph tag. If there is no active element, or on any error, the user is asked
                // to try again.
                IHTMLElement el = browser.GetActiveElement();
                if (el != null)
                    el.insertAdjacentHTML("beforeEnd", "<p>" + TextAsHTML);
                else
                    XtraMessageBox.Show("Oops. Unable to copy to your notes. Try again.", "Try Again");
            }
            catch (Exception) { XtraMessageBox.Show("Oops. Unable to copy to your notes. Try again.", "Try Again"); }
        }
        #endregion

        private void repositoryMRUSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // make sure the Enter-Key was pressed
            if (e != null && e.KeyCode == Keys.Return)
            {
                // close the current edit form, since enter was pressed.
                if (barManager != null && barManager.ActiveEditItemLink != null)
                    barManager.ActiveEditItemLink.CloseEditor();
                // Subscribers to the quick-search topic within this work item receive this view as
                // sender and no event data.
                QuickSearchEnterKey(this, System.EventArgs.Empty);
            }
        }
    }
}
