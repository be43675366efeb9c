/*
 * Drives a reference view that shows chapters, topic entries and search results as HTML for one
 * reference resource. Event-broker subscriptions and command handlers turn link clicks, chapter
 * choices, tab changes and navigation buttons into requests. Chapter and search HTML is built on
 * BackgroundWorkers and loaded into the view's browser on the UI thread, while link clicks load
 * their HTML directly. CurrentBibleReference and CurrentDisplaySource record what the page shows,
 * so bwGetHTML_DoWork can skip reloading the same chapter; handlers clear CurrentBibleReference
 * when they need a reload. The chapter picker list loads on first display, and
 * isLoadingChapterPicker blocks chapter commands until that load finishes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;


using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;

using DevExpress.XtraEditors;

using Bible.SmartParts.Core;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.References.Base;
using Bible.SmartParts.Controls.TopicGuide;

using Bible.Core.Events;
using Bible.Core.Error;
using Bible.SmartParts.Core.Delgates;
using Bible.SmartParts.Core.References;

using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Controls.ReferenceView.Chapter
{
    public class ReferenceChapterPresenter : DisplayPresenter<IReferenceChapter>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ReferenceChapterPresenter()
        {
            // DoWork handlers run on a pool thread and the completion handlers marshal to the
            // view. The search worker reuses bwGetHTML_RunWorkerCompleted, so search results and
            // chapters are rendered by the same code.
            bwGetHTML.DoWork += new DoWorkEventHandler(bwGetHTML_DoWork);
            bwGetHTML.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetHTML_RunWorkerCompleted);
            bwLoadChapterPicker.DoWork += new DoWorkEventHandler(bwLoadChapterPicker_DoWork);
            bwLoadChapterPicker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwLoadChapterPicker_RunWorkerCompleted);
            bwGetSearchHTML.DoWork += new DoWorkEventHandler(bwGetSearchHTML_DoWork);
            bwGetSearchHTML.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetHTML_RunWorkerCompleted);
        }

        /// <summary>
        /// The reference resource behind this view, set through the injected Reference setter.
        /// Every load calls into it, and the handlers assume it is set before events arrive.
        /// </summary>
        private ReferenceChapterBase item;
        [Dependency]
        public ReferenceChapterBase Reference
        {
            set { item = value; }
        }

        private readonly BackgroundWorker bwGetHTML = new BackgroundWorker();
        private readonly BackgroundWorker bwGetSearchHTML = new BackgroundWorker();
        private readonly BackgroundWorker bwLoadChapterPicker = new BackgroundWorker();

        /// <summary>
        /// Set once the view has shown content. OnREFTabChanged loads the saved chapter only while
        /// this is false, and SetInitalViewState starts the picker load only while it is false.
        /// </summary>
        private bool hasDisplayedAtLeastOnce = false;
        /// <summary>
        /// Starts true, so chapter-choice and sync commands are ignored until the first picker load
        /// completes. bwLoadChapterPicker_RunWorkerCompleted clears it, including after an error.
        /// </summary>
        private bool isLoadingChapterPicker = true;
        private IWorkspace workspace = null;
        public IWorkspace Workspace
        {
            get
            {
                // Looked up by name from the root WorkItem on first use and cached for later
                // calls.
                if (workspace == null)
                {
                    workspace = WorkItem.RootWorkItem.Workspaces["RefWorkSpace"];
                }
                return workspace;
            }
        }

        private void SetInitalViewState()
        {
            // wait until busy state is clear
            while  (bwLoadChapterPicker.IsBusy) Application.DoEvents();

            // The picker list is requested only on the first display; later calls just wait for
            // any load in progress.
            if (!hasDisplayedAtLeastOnce)
            {
                if (!bwLoadChapterPicker.IsBusy)
                    bwLoadChapterPicker.RunWorkerAsync();
            }
            
            // Set after the check, so the first call starts the load and every later call skips
            // it.
            hasDisplayedAtLeastOnce = true;
        }

        /// <summary>
        /// Handle bubbled event from reference.
        /// </summary>
        /// <param name="sender">The component raising the event</param>
        /// <param name="e">The event arguments</param>
        [EventSubscription("event://Core.RefURLClick", ThreadOption.UserInterface)]
        public void OnRefURLClick(object sender, UrlArgs e)
        {
            try
            {
                // Check to see if we are executing on the UI thread
                if (View is Control)
                {
                    // The subscription already asks for the UI thread, but this check still sends
                    // any off-thread call through Control.Invoke, which re-enters this method
                    // synchronously.
                    if (!((Control)View).InvokeRequired)
                    {
                        FireOnStatusMessage("Retrieving Reference");

                        XtraUserControl currentSmartPart = Workspace.ActiveSmartPart as XtraUserControl;

                        LinkAnalyzer LA = new LinkAnalyzer(e.URL);

                        // Every reference presenter receives this event; only the one whose TLA
                        // matches the link acts. Clicks aimed at other resources only reset the
                        // status to Ready.
                        if (item.ReferenceInfo.TLA == LA.TLA)
                        {
                            if (LA.LinkType == LinkType.REF)
                            {
                                // Marking the view as displayed stops a later tab change from
                                // replacing this page with the saved chapter.
                                hasDisplayedAtLeastOnce = true;

                                // Activates the view only when another smart part is in front.
                                if (View != currentSmartPart)
                                {
                                    Workspace.Activate(View);
                                }

                                // the chapter the page now shows (none for a topic entry), so that choosing another one loads it
                                CurrentBibleReference = LA.BibleReference;
                                // Loaded synchronously on the UI thread rather than through
                                // bwGetHTML, so the same-chapter check in bwGetHTML_DoWork does
                                // not apply. A link with neither a Bible reference nor an ID
                                // changes only CurrentBibleReference.
                                if (LA.BibleReference != null)
                                    View.LoadHtmlIntoBrowserViaLocalFile(item.GetChapter(LA.BibleReference.BookID, LA.BibleReference.ChapterID));
                                else if (LA.ReferenceID != null)
                                    View.LoadHtmlIntoBrowserViaLocalFile(item.GetTopicEntry(LA.ReferenceID));
                            }
                        }
                        FireOnStatusMessage("Ready");
                    }
                    else
                    {
                        Application.DoEvents();
                        ((Control)View).Invoke(new DelegateURLArgs(OnRefURLClick), new object[] { sender, e });
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown, wrapped with the handler name, so they propagate to the
                // caller instead of reaching ReportError.
                throw new Exception("OnRefURLClick", ex);
            }
        }

        /// <summary>
        /// Handle bubbled event from reference.
        /// </summary>
        /// <param name="sender">The component raising the event</param>
        /// <param name="e">The event arguments</param>
        [EventSubscription("event://Core.StrongURLClick", ThreadOption.UserInterface)]
        public void OnStrongURLClick(object sender, UrlArgs e)
        {
            try
            {
                // Only presenters whose resource is a ReferenceStrongs react. The view is
                // activated before the link type is checked.
                if (item is ReferenceStrongs)
                {
                    FireOnStatusMessage("Rerieving Strong's Reference");
                    Workspace.Activate(View);
                        
                    LinkAnalyzer LA = new LinkAnalyzer(e.URL);

                    if (LA.LinkType == LinkType.STRONG)
                    {
                        // Cleared so that a following chapter request is not taken for the already
                        // shown chapter and skipped.
                        CurrentBibleReference = null;
                        // The Strong's number is passed in string form as the topic to look up.
                        View.LoadHtmlIntoBrowserViaLocalFile(item.GetTopicEntry(LA.StrongID.ToString()));
                    }
                    FireOnStatusMessage("Ready");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("OnStrongURLClick", ex);
            }
        }

        /// <summary>
        /// Handle bubbled event when a new Book/Chapter is selected.
        /// This event may come from the Presenter ReferenceChapterPresenter.
        /// If it does, it holds the sender object.
        /// </summary>
        /// <param name="sender">The component raising the event</param>
        /// <param name="e">The event arguments</param>
        [EventSubscription("event://Core.ForceBookChapterSelected", ThreadOption.UserInterface)]
        [EventSubscription("event://Core.NewChapterSelected", ThreadOption.UserInterface)]
        public void OnChapterSelected(object sender, ChapterSelectedArgs e)
        {
            try
            {
                // The event reaches every reference presenter; only the one whose view is in front
                // loads the chapter.
                if (View == Workspace.ActiveSmartPart)
                {
                    // wait until busy state is clear
                    while (bwGetHTML.IsBusy) Application.DoEvents();
                    // The loop above pumps messages so the running load's completion handler can
                    // run. This IsBusy test guards RunWorkerAsync, which throws
                    // InvalidOperationException while the worker is still busy.
                    if (!bwGetHTML.IsBusy)
                        bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(e.Book, e.Chapter));

                    // After the chapter load starts, the first display also triggers the picker
                    // list load.
                    SetInitalViewState();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Reference Chapter Presenter OnChapterSelected", ex);
            }
        }

        /// <summary>
        /// Handle bubbled event when Tab has changed.
        /// </summary>
        [EventSubscription("event://Core.REFTabSelected", ThreadOption.UserInterface)]
        public void OnREFTabChanged(object sender, SimpleIDArgs e)
        {
            try
            {
                if (View == Workspace.ActiveSmartPart)
                {
                    // The TLA of the resource whose tab became active is saved to the user
                    // settings.
                    UserPrefs.Default.ReferenceTLA = item.ReferenceInfo.TLA;

                    // wait until busy state is clear
                    while (bwGetHTML.IsBusy) Application.DoEvents();

                    // Only a view that has never shown content loads the saved book and chapter.
                    // Returning to a tab keeps the page it already shows.
                    if (!hasDisplayedAtLeastOnce && !bwGetHTML.IsBusy)
                    {
                        bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter));

                        SetInitalViewState();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("OnREFTabChanged", ex);
            }
        }

        /// <summary>
        /// Show this reference when it is requested by its TLA.
        /// </summary>
        [EventSubscription("event://Core.ForceREFSelected")]
        public void ForceREFSelected(object sender, TLAArgs e)
        {
            try
            {
                // Check to see if we are executing on the UI thread
                if (View is Control)
                {
                    // This subscription has no ThreadOption, so the call can arrive on the
                    // publisher's thread. Off-thread calls are invoked again on the view's thread.
                    if (!((Control)View).InvokeRequired)
                    {
                        // Only the presenter whose TLA was requested shows its view.
                        if (item.ReferenceInfo.TLA == e.TLA)
                            Workspace.Show(View);
                    }
                    else
                    {
                        Application.DoEvents();
                        ((Control)View).Invoke(new DelegateTLAArgs(ForceREFSelected), new object[] { sender, e });
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ForceREFSelected", ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread. The table goes back through e.Result to the completion handler,
        /// which binds it on the UI thread.
        /// </summary>
        private void bwLoadChapterPicker_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving List of References");
            isLoadingChapterPicker = true;
            e.Result = item.GetChapterPickerList();
        }

        private void bwLoadChapterPicker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Check to see if we are executing on the UI thread
            if (View is Control)
            {
                if (!((Control)View).InvokeRequired)
                {
                    // RunWorkerCompletedEventArgs.Result throws when Error is set, so Error is
                    // tested first.
                    if (e.Error != null)
                        ReportError.Show("Retrieving List of References", e.Error);
                    else
                    {
                        // A result that is not a DataTable binds as null through the as-cast.
                        View.SetChapterPickerBindingSource(e.Result as DataTable);
                        View.SetChapterPickerToFirstItem();
                    }
                    // Cleared in both branches, so chapter commands resume even after a failed
                    // load.
                    isLoadingChapterPicker = false;
                    FireOnStatusMessage("Ready");
                }
                else
                {
                    Application.DoEvents();
                    ((Control)View).Invoke(new DelegateRunWorkerCompletedEventArgs(bwLoadChapterPicker_RunWorkerCompleted), new object[] { sender, e });
                }
            }
        }

        private void bwGetSearchHTML_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving Search Results");
            // Clearing the reference and marking the source as Search makes the next chapter
            // request load, even when it names the chapter shown before the search.
            CurrentBibleReference = null;
            CurrentDisplaySource = DisplaySource.Search;
            // The HTML is returned through e.Result to bwGetHTML_RunWorkerCompleted, the same path
            // used for chapters.
            e.Result = item.GetSearch(View.SearchText);
        }

        private void bwGetHTML_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving Reference Text");
            // Any argument other than a BibleReference leaves e.Result null, and the completion
            // handler then only resets the status.
            BibleReference br = e.Argument as BibleReference;
            if (br != null)
            {
                // Skips the load when the requested chapter is the one already shown as a
                // reference. For example, with book 1 chapter 3 shown, a request for 1:3 returns
                // with no result and the page stays; a request for 1:4 calls GetChapter(1, 4).
                if (CurrentBibleReference != null)
                    if (CurrentDisplaySource == DisplaySource.CurrentReference)
                        if (br.BookID == CurrentBibleReference.BookID)
                            if (br.ChapterID == CurrentBibleReference.ChapterID)
                                return;

                e.Result = item.GetChapter(br.BookID, br.ChapterID);
                // Recorded only after GetChapter returns, so a failure keeps the previous state
                // and surfaces through e.Error.
                CurrentBibleReference = br;
                CurrentDisplaySource = DisplaySource.CurrentReference;
            }
        }

        private void bwGetHTML_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Check to see if we are executing on the UI thread
            if (View is Control)
            {
                if (!((Control)View).InvokeRequired)
                {
                    // Error is tested before Result because reading Result from a failed worker
                    // throws. A null Result, from a skipped reload, loads nothing.
                    if (e.Error != null)
                        ReportError.Show("Retrieving Reference Text", e.Error);
                    else if (e.Result != null)
                        View.LoadHtmlIntoBrowserViaLocalFile((string)(e.Result));
                    FireOnStatusMessage("Ready");
                }
                else
                {
                    Application.DoEvents();
                    ((Control)View).Invoke(new DelegateRunWorkerCompletedEventArgs(bwGetHTML_RunWorkerCompleted), new object[] { sender, e });
                }
            }
        }

        [EventSubscription("event://Core.QuickSearchEnterKeyPressed", ThreadOption.UserInterface)]
        [CommandHandler("event://CommandsReference.QuickSearch")]
        public void OnQuickSearch(object sender, EventArgs e)
        {
            // An empty search box does nothing. A search requested while another is running is
            // dropped, not queued.
            if (View.SearchText == "")
                return;

            if (!bwGetSearchHTML.IsBusy)
            {
                CurrentBibleReference = null;
                // The placeholder is shown and the UI is pumped so it paints before the search
                // starts.
                View.LoadHtmlIntoBrowser("<div class=infobox>Searching...</div>");
                Application.DoEvents();
                bwGetSearchHTML.RunWorkerAsync();
            }
        }

        [CommandHandler("event://CommandsReference.ChapterReferenceChosen")]
        public void OnChapterReferenceChosen(object sender, EventArgs e)
        {
            // are we loading the chapter picker
            if (isLoadingChapterPicker)
                return;

            // wait until busy state is clear
            while (bwGetHTML.IsBusy) Application.DoEvents();

            // Once the picker is filled, its current reference loads after any running chapter
            // load finishes. A null selection does nothing.
            if (View.ChapterBibleReference != null && !bwGetHTML.IsBusy)
                bwGetHTML.RunWorkerAsync(View.ChapterBibleReference);
        }

        [CommandHandler("Command://Core.CONSTANTS.SyncWithChapter")]
        public void OnSyncWithChapter(object sender, EventArgs e)
        {
            // are we loading the chapter picker
            if (isLoadingChapterPicker)
                return;

            // Clearing the reference defeats the same-chapter skip, so the saved book and chapter
            // reload even if already shown. The request is dropped while a load is running.
            CurrentBibleReference = null;
            if (!bwGetHTML.IsBusy)
                bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter));
        }

        [EventSubscription("event://Core.CommandHTMLClick", ThreadOption.UserInterface)]
        public void OnCommandClick(object sender, Bible.SmartParts.Core.Events.CommandHTMLClickArgs e)
        {
            // Check to see if we are executing on the UI thread
            if (View is Control)
            {
                if (!((Control)View).InvokeRequired)
                {
                    try
                    {
                        // this event fires for all workspaces
                        if (View == Workspace.ActiveSmartPart)
                        {
                            switch (e.CommandClickType)
                            {
                                // Close returns to the saved book and chapter, clearing the
                                // reference first so the reload is not skipped.
                                case CommandClickType.CLOSE:
                                    CurrentBibleReference = null;
                                    if (!bwGetHTML.IsBusy)
                                        bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter));
                                    break;
                                case CommandClickType.NEXT:
                                    // With nothing tracked, such as after a search or a Strong's
                                    // entry, navigation starts from the saved book and chapter.
                                    // GetNavigationReference supplies the neighbouring chapter,
                                    // and the request is dropped while a load is running.
                                    if (CurrentBibleReference == null)
                                        CurrentBibleReference = BibleReference.GetBibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter);
                                    BibleReference nextReference = item.GetNavigationReference(CurrentBibleReference, Bible.Core.Enums.NavigationDirection.Next);
                                    if (!bwGetHTML.IsBusy)
                                        bwGetHTML.RunWorkerAsync(nextReference);
                                    break;
                                case CommandClickType.PREVIOUS:
                                    if (CurrentBibleReference == null)
                                        CurrentBibleReference = BibleReference.GetBibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter);
                                    BibleReference previousReference = item.GetNavigationReference(CurrentBibleReference, Bible.Core.Enums.NavigationDirection.Previous);
                                    if (!bwGetHTML.IsBusy)
                                        bwGetHTML.RunWorkerAsync(previousReference);
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike the other handlers, this one reports errors to the user instead
                        // of rethrowing them.
                        ReportError.Show(ex);
                    }
                }
                else
                {
                    Application.DoEvents();
                    ((Control)View).Invoke(new DelegateCommandHTMLClickArgs(OnCommandClick), new object[] { sender, e });
                }
            }
        }

        [CommandHandler("event://CommandsReference.TopicGuide")]
        public void OnTopicGuide(object sender, EventArgs e)
        {
            // Each command adds a new TopicGuideWorkItem under this WorkItem and opens it in its
            // own window.
            TopicGuideWorkItem tp = WorkItem.WorkItems.AddNew<TopicGuideWorkItem>();
            tp.ShowInWindow();
        }

        [CommandHandler("Command://Core.CONSTANTS.Print")]
        public void OnPrint(object sender, EventArgs e)
        {
            View.Browser.PageSetup();
            View.Browser.Print();
        }

        [CommandHandler("Command://Core.CONSTANTS.PrintPreview")]
        public void OnPrintPreview(object sender, EventArgs e)
        {
            View.Browser.PrintPreview();
        }

        [CommandHandler("Command://Core.CONSTANTS.Copy")]
        public void OnCopy(object sender, EventArgs e)
        {
            View.Browser.Copy();
        }
    }
}
