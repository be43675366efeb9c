/*
 * Keeps a personal-notes view in step with the chapter, commentary tab and search the user picks,
 * and writes the user's edits back to the PersonalNote store. Event-broker and command handlers
 * first make sure they run on the view's UI thread, re-invoking themselves through Control.Invoke
 * when they do not. Chapter HTML is fetched on bwGetHTML and search results on bwGetSearch, and
 * both feed one completion handler that fills the view. The shared state is CurrentBibleReference
 * and CurrentDisplaySource, which the workers set. For that reason every handler saves the current
 * HTML, drains the HTML worker and only then starts new work.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Bible.Core.Events;
using Bible.SmartParts.Core.Commentaries;
using Bible.SmartParts.Core.Commentaries.Base;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Delgates;
using Bible.SmartParts.Core.Events;
using Bible.SmartParts.Properties;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

#endregion

namespace Bible.SmartParts.Controls.CommentaryView.Notes
{
    /// <summary>
    /// Presenter for an INoteChapter view, built on DisplayPresenter, which supplies View,
    /// WorkItem, CurrentBibleReference, CurrentDisplaySource and FireOnStatusMessage.
    /// </summary>
    public class NotePresenter : DisplayPresenter<INoteChapter>
    {
        #region Local Variables

        /// <summary>
        /// Notes store that is read and written by chapter; it is null when the injected commentary
        /// is not a PersonalNote.
        /// </summary>
        private PersonalNote item;
        /// <summary>
        /// Loads one chapter's notes off the UI thread; RunWorkerAsync throws if it is still busy,
        /// hence the DoEvents waits before each start.
        /// </summary>
        private readonly BackgroundWorker bwGetHTML = new BackgroundWorker();
        private readonly BackgroundWorker bwGetSearch = new BackgroundWorker();
        /// <summary>
        /// Set once the view is ready, so a tab change that arrives earlier does not try to save
        /// from a view that has no page yet.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Cache for the lazily resolved commentary workspace; see the Workspace property.
        /// </summary>
        private IWorkspace workspace = null;
        #endregion

        /// <summary>
        /// Both workers share one completion handler, which tells their results apart through
        /// CurrentDisplaySource.
        /// </summary>
        public NotePresenter()
        {
            bwGetSearch.DoWork += bwGetSearch_DoWork;
            bwGetSearch.RunWorkerCompleted += bwGlobal_RunWorkerCompleted;

            bwGetHTML.DoWork += bwGetHTML_DoWork;
            bwGetHTML.RunWorkerCompleted += bwGlobal_RunWorkerCompleted;
        }

        /// <summary>
        /// Design mode is switched on as soon as the view exists, so notes can be edited straight
        /// away.
        /// </summary>
        public override void OnViewReady()
        {
            initialized = true;
            View.SetDesignModeOn();
        }

        /// <summary>
        /// Resolved from the root work item on first use and cached, because the workspace may not
        /// exist yet when the presenter is constructed.
        /// </summary>
        public IWorkspace Workspace
        {
            get
            {
                if (null == workspace)
                {
                    workspace = WorkItem.RootWorkItem.Workspaces["ComWorkSpace"];
                }

                return workspace;
            }
        }

        /// <summary>
        /// Injected by ObjectBuilder; only a PersonalNote is kept, and any other commentary type
        /// leaves item null.
        /// </summary>
        [Dependency]
        public CommentaryBase Commentary
        {
            set {item = value as PersonalNote;}
        }

        #region OnChapterSelected
        //  ======================================================================
        [EventSubscription("event://Core.ForceBookChapterSelected", ThreadOption.UserInterface)]
        [EventSubscription("event://Core.NewChapterSelected", ThreadOption.UserInterface)]
        public void OnChapterSelected(object sender, ChapterSelectedArgs e)
        {
            // Failures are rethrown wrapped, with the handler name as the message, so the source
            // can be told apart.
            try
            {
                //  This may come form another thread so marshal the call back to the UI thread.
                Control ctl = View as Control;
                if (ctl != null)
                    if (!ctl.InvokeRequired)
                    {
                        //  Get HTML from Comentary
                        if (View == Workspace.ActiveSmartPart)
                        {
                            // The old chapter is saved before the reference changes;
                            // SaveCurrentHTML also drains bwGetHTML, so the wait below normally
                            // finds it idle.
                            SaveCurrentHTML();

                            View.SetDesignModeOn();
                            // DoEvents keeps the UI pumping while waiting, which lets a pending
                            // completion run and free the worker.
                            while (bwGetHTML.IsBusy)
                                Application.DoEvents();
                            bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(e.Book, e.Chapter));
                        }
                    }
                    else
                        //  Make the call on the UI thread...
                        ctl.Invoke(new DelegateChapterSelectedArgs(OnChapterSelected), new object[] {sender, e});
            }
            catch (Exception ex)
            {
                throw new Exception("Notes PResenter OnChapterSelected", ex);
            }
        }
        #endregion

        #region OnForceChapterSelected
        //  ======================================================================
        public void OnForceChapterSelected(object sender, ChapterSelectedArgs e)
        {
            //  Get HTML from Comentary
            if (View == Workspace.ActiveSmartPart)
            {
                // Same sequence as OnChapterSelected, but with no thread marshalling and without
                // turning design mode back on before the load.
                SaveCurrentHTML();
                while (bwGetHTML.IsBusy)
                    Application.DoEvents();
                bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(e.Book, e.Chapter));
            }
        }
        #endregion
            
        #region OnCOMTabChanged
        //  ======================================================================
        [EventSubscription("event://Core.COMTabSelected", ThreadOption.UserInterface)]
        public void OnCOMTabChanged(object sender, SimpleIDArgs e)
        {
            try
            {
                //  This may come form another thread so marshal the call back to the UI thread.
                Control ctl = View as Control;
                if (ctl != null)
                    if (!ctl.InvokeRequired)
                    {
                        // Only the notes tab that has just become active reloads; an inactive one
                        // only saves.
                        if (View == Workspace.ActiveSmartPart)
                        {
                            View.SetDesignModeOn();

                            // Stores this commentary's TLA as the user's current commentary, then
                            // reloads the book and chapter remembered in UserPrefs.
                            UserPrefs.Default.CommentaryTLA = item.CommentaryInfo.TLA;
                            while (bwGetHTML.IsBusy)
                                Application.DoEvents();
                            bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(UserPrefs.Default.Book,
                                                                                      UserPrefs.Default.Chapter));
                        }
                        else
                        {
                            // Saves any edits before the user leaves this tab for another
                            // commentary.
                            if (initialized)
                                //  Save any changes in the Notes even if it is NOT the active tab.
                                SaveCurrentHTML();
                        }
                    }
                    else
                        //  Make the call on the UI thread...
                        ctl.Invoke(new DelegateSimpleIDArgs(OnCOMTabChanged), new object[] {sender, e});
            }
            catch (Exception ex)
            {
                throw new Exception("OnCOMTabChanged", ex);
            }
        }
        #endregion

        #region ForceCOMSelected
        //  ======================================================================
        [EventSubscription("event://Core.ForceCOMSelected")]
        public void ForceCOMSelected(object sender, TLAArgs e)
        {
            try
            {
                //  This may come form another thread so marshal the call back to the UI thread.
                Control ctl = View as Control;
                // This subscription has no ThreadOption, so it can arrive on the publisher's
                // thread; the InvokeRequired check covers that case.
                if (ctl != null)
                    if (!ctl.InvokeRequired)
                    {
                        // Brings the notes tab forward only when the requested TLA is this notes
                        // commentary's TLA.
                        if (item.CommentaryInfo.TLA == e.TLA)
                            Workspace.Show(View);
                    }
                    else
                        //  Make the call on the UI thread...
                        ctl.Invoke(new DelegateTLAArgs(ForceCOMSelected), new object[] {sender, e});
            }
            catch (Exception ex)
            {
                throw new Exception("ForceCOMSelected", ex);
            }
        }
        #endregion

        #region OnComURLClick
        //  ======================================================================
        [EventSubscription("event://Core.ComURLClick", ThreadOption.UserInterface)]
        public void OnComURLClick(object sender, UrlArgs e)
        {
            try
            {
                //  This may come from another thread so marshal the call back to the UI thread.
                Control ctl = View as Control;
                if (ctl != null)
                    if (!ctl.InvokeRequired)
                    {

                        //  Save existing HTML
                        SaveCurrentHTML();

                        // e.URL is echoed in the status bar while the link is resolved.
                        FireOnStatusMessage("Retrieving Reference Type: " + e.URL);

                        // Captured before the load, so the check further down compares against
                        // whatever tab was active when the click arrived.
                        XtraUserControl activeSmartPart = Workspace.ActiveSmartPart as XtraUserControl;

                        // LinkAnalyzer splits the URL into a TLA, a link type and a
                        // BibleReference.
                        var links = new LinkAnalyzer(e.URL);

                        // Links to other commentaries are ignored here after the save; only a COM
                        // link to this notes commentary loads anything.
                        if (item.CommentaryInfo.TLA == links.TLA)
                        {
                            if (links.LinkType == LinkType.COM)
                            {
                                //  Notes do not use an IFrame so simply load the html straight.
                                string chapterHtml = item.GetChapter(links.BibleReference.BookID, links.BibleReference.ChapterID);
                                // Loaded synchronously on the UI thread instead of through
                                // bwGetHTML, so CurrentBibleReference is set straight afterwards
                                // and no completion handler runs.
                                View.LoadHtmlIntoBrowserViaLocalFile(chapterHtml);
                                CurrentBibleReference = links.BibleReference;

                                //  Am I allready the active control?
                                if (View != activeSmartPart)
                                {
                                    // The view is activated only when it was not already the
                                    // active tab.
                                    Workspace.Activate(View);
                                }

                                View.SetDesignModeOn();
                            }
                        }
                    }
                    else
                        //  Make the call on the UI thread...
                        ctl.Invoke(new DelegateURLArgs(OnComURLClick), new object[] {sender, e});
            }
            catch (Exception ex)
            {
                throw new Exception("OnComURLClick", ex);
            }
        }
        #endregion

        #region OnApplicationClosing
        //  ======================================================================
        [EventSubscription("event://Core.ApplicationClosing", ThreadOption.UserInterface)]
        public void OnApplicationClosing(object sender, EventArgs e)
        {
            try
            {
                // Flushes the open page to the store so no edits are lost at shutdown.
                SaveCurrentHTML();
            }
            catch (Exception ex)
            {
                throw new Exception("OnApplicationClosing", ex);
            }
        }
        #endregion

        #region OnAddCopyVerseToNote
        //  ======================================================================
        private delegate void OnAddCopyVerseToNoteDelegate(object sender, SimpleTextArgs e);

        [EventSubscription("event://Core.AddCopyVerseToNote", ThreadOption.UserInterface)]
        public void OnAddCopyVerseToNote(object sender, SimpleTextArgs e)
        {
            try
            {
                Control ctl = View as Control;
                if (ctl != null)
                    if (!ctl.InvokeRequired)
                    {
                        try
                        {
                            // The tab is shown before the text is added, so AddTextToNote works on
                            // the visible page, which is then saved at once.
                            Workspace.Show(View);
                            View.AddTextToNote(e.Text);
                            SaveCurrentHTML();
                        }
                        catch (Exception ex)
                        {
                            // Errors inside the copy are reported to the user and not rethrown, so
                            // the outer catch sees only failures from the marshalling itself.
                            Bible.Core.Error.ReportError.Show("Copy to Note", ex);
                        }
                    }
                    else
                        ctl.Invoke(new OnAddCopyVerseToNoteDelegate(OnAddCopyVerseToNote), new object[] {sender, e});
            }
            catch (Exception ex)
            {
                throw new Exception("OnAddCopyVerseToNote", ex);
            }
        }
        #endregion

        //  =====================================================================
        #region Commentary Specific Code
        //  =====================================================================
        private void SaveCurrentHTML()
        {
            //  This may come from another thread so marshal the call back to the UI thread.
            Control ctl = View as Control;
            if (ctl != null)
                if (!ctl.InvokeRequired)
                {
                    //  The view holds the page of CurrentBibleReference only once a chapter being loaded is shown.
                    while (bwGetHTML.IsBusy)
                        Application.DoEvents();
                    // The HTML is read only after the worker has stopped, so it belongs to
                    // CurrentBibleReference and not to a chapter still being fetched.
                    string html = View.GetHTML();
                    // Saved under the current reference; after a search that reference is null,
                    // because bwGetSearch_DoWork clears it.
                    item.Save(CurrentBibleReference, html);
                    View.SetDesignModeOn();
                }
        }
        #endregion

        #region Private
        //  ======================================================================
        private void UpdateStatusMessageOnNoteDisplay()
        {
            try
            {
                // Search results have no reference, so the status line is blanked; any exception
                // here is swallowed because the message is cosmetic.
                if (CurrentBibleReference != null)
                    View.StatusMessage = CurrentBibleReference.TextBibleReferenceForDisplay;
                else
                    View.StatusMessage = "";
            }
            catch
            {
            }
        }
        #endregion

        //  =======================================================================
        #region bwGetHTML
        //  =======================================================================
        private void bwGetHTML_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving Your Notes");
            // An argument that is not a BibleReference leaves e.Result null, and the completion
            // handler then loads an empty page.
            var bibleReference = e.Argument as BibleReference;
            if (bibleReference != null)
            {
                // A chapter with no notes comes back null and is turned into an empty page that
                // the user can type into.
                string htmlResult = item.GetChapter(bibleReference.BookID, bibleReference.ChapterID);
                if (htmlResult == null)
                    htmlResult = "";
                e.Result = htmlResult;
                // Set on the worker thread only after the fetch, so a save made during the fetch
                // still goes to the previous chapter.
                CurrentBibleReference = bibleReference;
                CurrentDisplaySource = DisplaySource.CurrentReference;
            }
        }
        #endregion
        
        //  =======================================================================
        #region bwGetSearch
        //  =======================================================================
        private void bwGetSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving Search Results");
            // No reference and a Search source mark the view as showing results, which the
            // completion handler keeps out of design mode.
            CurrentBibleReference = null;
            CurrentDisplaySource = DisplaySource.Search;
            e.Result = item.GetSearch(View.SearchText);
        }
        #endregion
        
        //  =======================================================================
        #region bwGlobalRunWorkerCompleted
        //  =======================================================================
        private void bwGlobal_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //  This may come form another thread so marshal the call back to the UI thread.
            Control ctl = View as Control;
            if (ctl != null)
                if (!ctl.InvokeRequired)
                {
                    // The shared completion handler loads whatever text the worker produced, and
                    // an empty page when there was none.
                    if (e.Result != null)
                        View.LoadHtmlIntoBrowser((string) e.Result);
                    else
                        View.LoadHtmlIntoBrowser("");
                    // Only chapter notes become editable again; search results stay read-only
                    // because OnQuickSearch switched design mode off.
                    if (CurrentDisplaySource == DisplaySource.CurrentReference)
                        View.SetDesignModeOn();

                    UpdateStatusMessageOnNoteDisplay();

                    FireOnStatusMessage("Ready");
                }
                else
                    //  Make the call on the UI thread...
                    ctl.Invoke(new DelegateRunWorkerCompletedEventArgs(bwGlobal_RunWorkerCompleted), new object[] {sender, e});
        }
        #endregion
        
        #region OnCommandClick
        //  ======================================================================
        [EventSubscription("event://Core.CommandHTMLClick", ThreadOption.UserInterface)]
        public void OnCommandClick(object sender, CommandHTMLClickArgs e)
        {
            if (View == Workspace.ActiveSmartPart)
            {
                Control ctl = View as Control;
                if (ctl != null)
                    if (!ctl.InvokeRequired)
                    {
                        // Only the CLOSE command is handled; other command types do nothing.
                        switch (e.CommandClickType)
                        {
                            case CommandClickType.CLOSE:
                                View.SetDesignModeOn();
                                while (bwGetHTML.IsBusy)
                                    Application.DoEvents();
                                // Returns from whatever is on display, such as search results, to
                                // the user's current book and chapter from UserPrefs.
                                CurrentBibleReference = BibleReference.GetBibleReference(UserPrefs.Default.Book,
                                                                                         UserPrefs.Default.Chapter);
                                bwGetHTML.RunWorkerAsync(CurrentBibleReference);
                                break;
                        }
                    }
                    else
                        ctl.Invoke(new DelegateCommandHTMLClickArgs(OnCommandClick), new object[] {sender, e});
            }
        }
        #endregion

        #region OnQuickSearch
        //  ======================================================================
        private delegate void OnQuickSearchDelegate(object sender, EventArgs e);

        /// <summary>
        /// Reachable both from the QuickSearch command and from the Enter key in the quick-search
        /// box.
        /// </summary>
        [CommandHandler(@"event://CommandsNote.QuickSearch")]
        [EventSubscription("event://Core.QuickSearchEnterKeyPressed", ThreadOption.UserInterface)]
        public void OnQuickSearch(object sender, EventArgs e)
        {
            Control ctl = View as Control;
            if (ctl != null)
                if (!ctl.InvokeRequired)
                {
                    SaveCurrentHTML();
                    // Design mode is turned off before the empty-text check, so an empty search
                    // leaves the page read-only.
                    View.SetDesignModeOff();
                    // An empty search string starts nothing after the save.
                    if (View.SearchText == "")
                        return;

                    while (bwGetSearch.IsBusy) Application.DoEvents();
                    // bwGetHTML was already drained by SaveCurrentHTML, so only the search worker
                    // needs waiting on here.
                    bwGetSearch.RunWorkerAsync();
                }
                else
                    ctl.Invoke(new OnQuickSearchDelegate(OnQuickSearch), new object[] {sender, e});
        }
        #endregion

        #region OnSyncWithChapter
        //  ======================================================================
        [CommandHandler("Command://Core.CONSTANTS.SyncWithChapter")]
        public void OnSyncWithChapter(object sender, EventArgs e)
        {
            Control ctl = View as Control;
            if (ctl != null)
                if (!ctl.InvokeRequired)
                {
                    SaveCurrentHTML();
                    // Cleared after the save so that the edits go to the old chapter;
                    // bwGetHTML_DoWork sets the new reference.
                    CurrentBibleReference = null;
                    // No busy wait is needed here because SaveCurrentHTML has just drained
                    // bwGetHTML on this same UI thread.
                    bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter));
                }
                else
                    ctl.Invoke(new DelegateEventArgs(OnSyncWithChapter), new object[] {sender, e});
        }
        #endregion
    }
}
