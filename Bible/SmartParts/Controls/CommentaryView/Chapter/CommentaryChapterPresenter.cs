/*
 * Drives a commentary chapter view by reacting to event-broker events and commands (chapter
 * selection, commentary links, next/previous/close clicks, search, sync and printing), fetching
 * HTML from the injected CommentaryBase and loading it into the view's browser. Chapter fetches
 * run on bwGetHTML and searches on bwGetSearch, and both finish in one shared completion handler
 * that loads the resulting string. bwLoadChapterPicker fills the chapter picker and is started
 * only by the first SetInitalViewState call. Handlers that touch the view first marshal onto its
 * UI thread with Invoke, and most act only while this view is the active smart part in the
 * "ComWorkSpace" workspace. CurrentBibleReference and CurrentDisplaySource are read and written by
 * both UI handlers and worker threads, and the chapter worker uses them to skip reloading the
 * chapter already shown.
 */
using Bible.SmartParts.Core.Events;
using System;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using System.ComponentModel;
using Microsoft.Practices.CompositeUI.Commands;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Bible.SmartParts.Controls.TopicGuide;
using Bible.Core.Events;
using System.Data;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Commentaries.Base;
using Bible.Core.Enums;

namespace Bible.SmartParts.Controls.CommentaryView.Chapter
{
    public class CommentaryChapterPresenter : DisplayPresenter<ICommentaryChapter>
    {
        /// <summary>
        /// Commentary source set through the Commentary dependency; nearly every handler and worker
        /// dereferences it, so it must be injected before any event arrives.
        /// </summary>
        CommentaryBase item;
        BackgroundWorker bwGetHTML = new BackgroundWorker();
        BackgroundWorker bwGetSearch = new BackgroundWorker();
        BackgroundWorker bwLoadChapterPicker = new BackgroundWorker();
        /// <summary>
        /// Becomes true on the first SetInitalViewState call; it limits the picker load and
        /// OnCOMTabChanged's initial load to the first display.
        /// </summary>
        bool hasDisplayedAtLeastOnce = false;
        /// <summary>
        /// Starts true so OnChapterReferenceChosen and OnSyncWithChapter ignore input until the
        /// picker load has completed and cleared it.
        /// </summary>
        private bool isLoadingChapterPicker = true;
        /// <summary>
        /// Re-entry guard for DoSearch; cleared when the search text is empty or when either fetch
        /// worker completes with a non-null result.
        /// </summary>
        private bool isSearching = false;

        /// <summary>
        /// Both fetch workers share one completion handler because each produces an HTML string for
        /// the same browser; the picker worker has its own handler because it produces a DataTable.
        /// </summary>
        public CommentaryChapterPresenter()
        {
            bwGetHTML.DoWork += new DoWorkEventHandler(bwGetHTML_DoWork);
            bwGetHTML.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGlobal_RunWorkerCompleted);

            bwGetSearch.DoWork += new DoWorkEventHandler(bwGetSearch_DoWork);
            bwGetSearch.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGlobal_RunWorkerCompleted);

            bwLoadChapterPicker.DoWork += new DoWorkEventHandler(bwLoadChapterPicker_DoWork);
            bwLoadChapterPicker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwLoadChapterPicker_RunWorkerCompleted);
        }

        /// <summary>
        /// Handles a commentary link click: when the link is a COM link for this commentary, it
        /// loads the target chapter synchronously on the UI thread rather than through bwGetHTML,
        /// then brings this view to the front if it is not already active.
        /// </summary>
        [EventSubscription("event://Core.ComURLClick", ThreadOption.UserInterface)]
        public void OnComURLClick(object sender, UrlArgs e)
        {
                try
                {
                    Control c = this.View as Control;
			        if(c != null)
			        {
				        if(!c.InvokeRequired)
				        {
                            FireOnStatusMessage("Retrieving Reference");
                            // Read before any activation so the later comparison reflects which
                            // part was active when the link was clicked.
                            XtraUserControl uc = Workspace.ActiveSmartPart as XtraUserControl;
                            
                            LinkAnalyzer la = new LinkAnalyzer(e.URL);

                            // Links belonging to a different commentary are ignored here, so the
                            // view for that commentary can handle them.
                            if (item.CommentaryInfo.TLA == la.TLA)
                            {
                                if (la.LinkType == LinkType.COM)
                                {
                                    this.SetInitalViewState();

                                    string chapterHtml = item.GetChapter(la.BibleReference.BookID, la.BibleReference.ChapterID);

                                    // Keeps an active search visible by highlighting its terms in
                                    // the newly loaded chapter.
                                    if (View.SearchText != "")
                                        chapterHtml = HighLightSearchResults.Process(View.SearchText, chapterHtml);

                                    View.LoadHtmlIntoBrowserViaLocalFile(chapterHtml);
                                    // Recording the reference lets OnBrowserDocumentComplete
                                    // scroll to its first verse once the page has loaded.
                                    this.CurrentBibleReference = la.BibleReference;
                                    if (this.View != uc)
                                    {
                                        Workspace.Activate(this.View);
                                    }
                                }
                            }
				        }
				        else
				        {
					        // Re-enters this method on the view's UI thread with the same
					        // arguments.
					        c.Invoke(new Core.Delgates.DelegateURLArgs(OnComURLClick), new object[] {sender, e});
				        }
			        }
                }
                catch (Exception raisedException)
                {
                    // Wraps the error with the method signature so the failing handler is
                    // identifiable.
                    throw new Exception("public void OnComURLClick(object sender, UrlArgs e)",raisedException);
                }
        }

        /// <summary>
        /// Bound to two events; only the active view reacts, and a request that arrives while a
        /// chapter fetch is running is dropped rather than queued.
        /// </summary>
        [EventSubscription("event://Core.NewChapterSelected", ThreadOption.UserInterface)]
        [EventSubscription("event://Core.ForceBookChapterSelected", ThreadOption.UserInterface)]
        public void OnChapterSelected(object sender, ChapterSelectedArgs e)
        {
            try
            {
                if (this.View == Workspace.ActiveSmartPart)
                {
                    if (!bwGetHTML.IsBusy)
                    {
                        // The fetch starts before SetInitalViewState, so the first display loads
                        // the chapter and the picker on separate workers.
                        bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(e.Book, e.Chapter));
                        this.SetInitalViewState();
                    }
                }
            }
            catch (Exception raisedException)
            {
                throw new Exception("public void OnChapterSelected(object sender, ChapterSelectedArgs e)", raisedException);
            }
        }

        /// <summary>
        /// Handles the HTML navigation commands for the active view: CLOSE returns to the user's
        /// preferred book and chapter, while NEXT and PREVIOUS move relative to the current
        /// reference.
        /// </summary>
        [EventSubscription("event://Core.CommandHTMLClick", ThreadOption.UserInterface)]
        public void OnCommandClick(object sender, Bible.SmartParts.Core.Events.CommandHTMLClickArgs e)
        {
            try
            {
                Control c = this.View as Control;
                if (c != null)
                {
                    if (!c.InvokeRequired)
                    {
                        try
                        {
                            if (this.View == Workspace.ActiveSmartPart)
                            {
                                switch (e.CommandClickType)
                                {
                                    // After a search, CurrentDisplaySource is Search, so the
                                    // worker's same-chapter check does not apply and the preferred
                                    // chapter is loaded even though CurrentBibleReference was just
                                    // set to it.
                                    case Core.Common.CommandClickType.CLOSE:
                                        CurrentBibleReference = BibleReference.GetBibleReference(Bible.SmartParts.Properties.UserPrefs.Default.Book, Bible.SmartParts.Properties.UserPrefs.Default.Chapter);
                                        if (!bwGetHTML.IsBusy)
                                            bwGetHTML.RunWorkerAsync(CurrentBibleReference);
                                        break;

                                    case Core.Common.CommandClickType.NEXT:
                                        // A search clears CurrentBibleReference, so navigation
                                        // falls back to the preferred book and chapter as its
                                        // starting point.
                                        if (CurrentBibleReference == null)
                                        {
                                            CurrentBibleReference = BibleReference.GetBibleReference(Bible.SmartParts.Properties.UserPrefs.Default.Book, Bible.SmartParts.Properties.UserPrefs.Default.Chapter);
                                        }
                                        // The commentary computes the adjacent reference; it is
                                        // passed to the worker, which records it as current only
                                        // once it has fetched it.
                                        BibleReference nBR = item.GetNavigationReference(this.CurrentBibleReference, NavigationDirection.Next);                                        
                                        if (!bwGetHTML.IsBusy)
                                            bwGetHTML.RunWorkerAsync(nBR);
                                        break;

                                    case Core.Common.CommandClickType.PREVIOUS:
                                        if (CurrentBibleReference == null)
                                        {
                                            CurrentBibleReference = BibleReference.GetBibleReference(Bible.SmartParts.Properties.UserPrefs.Default.Book, Bible.SmartParts.Properties.UserPrefs.Default.Chapter);
                                        }
                                        BibleReference pBR = item.GetNavigationReference(this.CurrentBibleReference, NavigationDirection.Previous);
                                        if (!bwGetHTML.IsBusy)
                                            bwGetHTML.RunWorkerAsync(pBR);
                                        break;
                                }                                
                            }
                        }
                        catch (Exception e2)
                        {
                            // Errors in the UI-thread branch are shown to the user instead of
                            // being rethrown to the event publisher.
                            Bible.Core.Error.ReportError.Show(e2);
                        }                        
                    }
                    else
                    {
                        c.Invoke(new Core.Delgates.DelegateCommandHTMLClickArgs(OnCommandClick), new object[] { sender, e });
                    }
                }
            }
            catch (Exception raisedException)
            {
                throw new Exception("public void OnCommandClick(object sender, CommandHTMLClickArgs e)", raisedException);
            }            
        }

        [EventSubscription("event://Core.COMTabSelected", ThreadOption.UserInterface)]
        public void OnCOMTabChanged(object sender, SimpleIDArgs e)
        {
            try
            {
                // Saves this commentary as the preferred one, waits for any running fetch to
                // finish, then loads the preferred chapter only if this view has never displayed
                // anything.
                if (this.View == Workspace.ActiveSmartPart)
                {
                    Properties.UserPrefs.Default.CommentaryTLA = item.CommentaryInfo.TLA;
                    // Pumping messages lets the worker's completion handler, which runs on the UI
                    // thread, execute while this handler waits.
                    while (bwGetHTML.IsBusy)
                        Application.DoEvents();
                    if (!hasDisplayedAtLeastOnce && !bwGetHTML.IsBusy)
                    {
                        bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(Bible.SmartParts.Properties.UserPrefs.Default.Book, Bible.SmartParts.Properties.UserPrefs.Default.Chapter));
                        this.SetInitalViewState();
                    }
                }
            }
            catch (Exception raisedException)
            {
                throw new Exception("public void OnCOMTabChanged(object sender, SimpleIDArgs e)", raisedException);
            }
        }

        /// <summary>
        /// Once the browser finishes loading, scrolls the active view to the anchor of the first
        /// verse in the current reference; the Ready status is sent whether or not the view is
        /// active.
        /// </summary>
        [EventSubscription("event://Core.BrowserDocumentComplete", ThreadOption.UserInterface)]
        public void OnBrowserDocumentComplete(object sender, EventArgs e)
        {
            try
            {
                Control c = this.View as Control;
                if (c != null)
                {
                    if (!c.InvokeRequired)
                    {
                        if (this.View == Workspace.ActiveSmartPart)
                        {
                            if(CurrentBibleReference != null)
                                if(CurrentBibleReference.Verses != null && CurrentBibleReference.Verses.Count > 0)
                                {
                                    // The anchor name is built from the first entry of Verses plus
                                    // one.
                                    string namedLink = "#" + (CurrentBibleReference.Verses[0] + 1);                                                                   
                                    this.View.NamedLinkScrollIntoView(namedLink);
                                }
                        }
                        FireOnStatusMessage("Ready");
                    }
                    else
                    {
                        c.Invoke(new Core.Delgates.DelegateEventArgs(OnBrowserDocumentComplete), new object[] { sender, e });
                    }
                }
            }
            catch (Exception raisedException)
            {
                throw new Exception("COM: public void OnBrowserDocumentComplete(object sender, EventArgs e)", raisedException);
            }
        }

        /// <summary>
        /// Runs on a worker thread; its DataTable result is bound to the view by the completion
        /// handler.
        /// </summary>
        void bwLoadChapterPicker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Raised again in case a later load runs, so chapter choices are ignored while the
            // picker is being rebuilt.
            isLoadingChapterPicker = true;
            e.Result = item.GetChapterPickerList();
        }

        void bwLoadChapterPicker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            Control c = this.View as Control;
            if (c != null)
            {
                if (!c.InvokeRequired)
                {
                    // The flag is cleared only after binding and selecting the first item, so any
                    // chapter-chosen command raised during those two steps is ignored by
                    // OnChapterReferenceChosen.
                    this.View.SetChapterPickerBindingSource(e.Result as DataTable);
                    this.View.SetChapterPickerToFirstItem();
                    isLoadingChapterPicker = false;
                }
                else
                {
                    // Completion is re-entered on the UI thread before the view is touched.
                    c.Invoke(new Core.Delgates.DelegateRunWorkerCompletedEventArgs(bwLoadChapterPicker_RunWorkerCompleted), new object[] { sender, e });
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread; a missing or non-BibleReference argument, or a request for the
        /// chapter already shown, leaves Result null, so the completion handler changes nothing.
        /// </summary>
        void bwGetHTML_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving Commentary Text");
            BibleReference br = e.Argument as BibleReference;
            
            if (br != null)
            {
                // For example, if Genesis 3 is shown from a reference and Genesis 3 is requested
                // again, the method returns early; if a search is shown instead, the chapter is
                // fetched.
                if (CurrentBibleReference != null
                    && CurrentDisplaySource == DisplaySource.CurrentReference
                    && br.BookID == this.CurrentBibleReference.BookID && br.ChapterID == this.CurrentBibleReference.ChapterID)
                        return;

                string commentaryChapter = item.GetChapter(br.BookID, br.ChapterID);        
                e.Result = commentaryChapter;
                // Shared state is updated on the worker thread only after a successful fetch, so a
                // failed GetChapter leaves the previous reference in place.
                CurrentBibleReference = br;
                CurrentDisplaySource = DisplaySource.CurrentReference;
            }
        }
                   
        /// <summary>
        /// Clears the current reference and marks the display as a search, so the next chapter
        /// request is never skipped as already shown; the search text is read from the view on this
        /// worker thread.
        /// </summary>
        void bwGetSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving Search Results");
            CurrentBibleReference = null;
            CurrentDisplaySource = DisplaySource.Search;
            e.Result = item.GetSearch(View.SearchText);
        }

        /// <summary>
        /// Loads either worker's HTML result into the browser; a null result is ignored, and
        /// because BackgroundWorker rethrows a DoWork error when Result is read, a failed fetch
        /// surfaces here.
        /// </summary>
        void bwGlobal_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                Control c = this.View as Control;
                if (c != null)
                {
                    if (!c.InvokeRequired)
                    {
                        this.View.LoadHtmlIntoBrowserViaLocalFile((string)e.Result);
                        FireOnStatusMessage("Ready");
                        // Clearing the flag after either fetch lets a chapter load also release a
                        // search that is still marked as running.
                        isSearching = false;
                    }
                    else
                    {
                        c.Invoke(new Core.Delgates.DelegateRunWorkerCompletedEventArgs(bwGlobal_RunWorkerCompleted), new object[] { sender, e });
                    }
                }
            }
        }

        /// <summary>
        /// The quick-search key event and the search command share one path.
        /// </summary>
        [EventSubscription("event://Core.QuickSearchEnterKeyPressed", ThreadOption.UserInterface)]
        [CommandHandler("event://CommandsCommentary.QuickSearch")]
        public void OnQuickSearch(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void DoSearch()
        {
            try
            {
                // The flag is set before the thread and empty-text checks, so every early exit has
                // to reset it.
                if (isSearching) return;
                
                isSearching = true;
                Control c = this.View as Control;
                if (c != null)
                {
                    if (!c.InvokeRequired)
                    {
                        // An empty search clears the guard and leaves the browser unchanged.
                        if (this.View.SearchText == "")
                        {
                            isSearching = false;
                            return;
                        }
                        
                        // Loaded directly so the user sees feedback while the search worker runs.
                        View.LoadHtmlIntoBrowser("<div class=infbox>Searching...</div>");
                        // Waits for a previous search worker to finish by pumping messages,
                        // because RunWorkerAsync fails on a busy worker.
                        while (bwGetSearch.IsBusy)
                            Application.DoEvents();

                        if (!bwGetSearch.IsBusy)
                            bwGetSearch.RunWorkerAsync();                        
                    }
                }
            }
            catch (Exception raisedException)
            {
                throw new Exception("DoSearch",raisedException);
            }
        }
        
        /// <summary>
        /// Loads the chapter chosen in the view's picker, unless the picker is still loading or a
        /// chapter fetch is running.
        /// </summary>
        [CommandHandler("event://CommandsCommentary.ChapterReferenceChosen")]
        public void OnChapterReferenceChosen(object sender, EventArgs e)
        {
            try
            {
                if (isLoadingChapterPicker) return;

                if (View.ChapterBibleReference != null && !bwGetHTML.IsBusy)
                    bwGetHTML.RunWorkerAsync(View.ChapterBibleReference);
            }
            catch (Exception raisedException)
            {
                throw new Exception("public void OnChapterReferenceChosen(object sender, EventArgs e)", raisedException);
            }
        }

        /// <summary>
        /// Clearing the current reference defeats the worker's same-chapter check, so the preferred
        /// book and chapter are always refetched and redisplayed.
        /// </summary>
        [CommandHandler("Command://Core.CONSTANTS.SyncWithChapter")]
        public void OnSyncWithChapter(object sender, EventArgs e)
        {
            try
            {
                if (isLoadingChapterPicker) return;

                CurrentBibleReference = null;

                if (!bwGetHTML.IsBusy)
                    bwGetHTML.RunWorkerAsync(BibleReference.GetBibleReference(Bible.SmartParts.Properties.UserPrefs.Default.Book, Bible.SmartParts.Properties.UserPrefs.Default.Chapter));
            }
            catch (Exception raisedException)
            {
                throw new Exception("OnSyncWithChapter", raisedException);
            }
        }

        /// <summary>
        /// Resolved on first access from the root work item by name and cached for later calls.
        /// </summary>
        private IWorkspace workspace = null;
        public IWorkspace Workspace
        {
            get
            {
                if (workspace == null)
                {
                    workspace = base.WorkItem.RootWorkItem.Workspaces["ComWorkSpace"];
                }

                return workspace;
            }
        }

        /// <summary>
        /// This subscription has no thread option, so the handler marshals itself onto the UI
        /// thread before showing this view in the commentary workspace when the requested
        /// abbreviation matches.
        /// </summary>
        [EventSubscription("event://Core.ForceCOMSelected")]
        public void ForceCOMSelected(object sender, TLAArgs e)
        {
            try
            {
                Control c = this.View as Control;
                if (c != null)
                {
                    if (!c.InvokeRequired)
                    {
                        if (item.CommentaryInfo.TLA == e.TLA)
                            WorkItem.RootWorkItem.Workspaces["ComWorkSpace"].Show(this.View);
                    }
                    else
                    {
                        c.Invoke(new Core.Delgates.DelegateTLAArgs(ForceCOMSelected), new object[] { sender, e });
                    }
                }
            }
            catch (Exception raisedException)
            {
                throw new Exception("public void ForceREFSelected(object sender, TLAArgs e)", raisedException);
            }
        }

        /// <summary>
        /// Write-only property filled by ObjectBuilder's dependency injection; it is the only way
        /// item is assigned.
        /// </summary>
        [Dependency]
        public CommentaryBase Commentary
        {
            set { item = value; }
        }
        
        /// <summary>
        /// Starts the picker load only on the first call, after waiting for any load still running;
        /// every call marks the view as displayed.
        /// </summary>
        private void SetInitalViewState()
        {
            if (!hasDisplayedAtLeastOnce)
            {
                while (bwLoadChapterPicker.IsBusy)
                    Application.DoEvents();
                if (!bwLoadChapterPicker.IsBusy)
                    bwLoadChapterPicker.RunWorkerAsync();
            }
            hasDisplayedAtLeastOnce = true;
        }
        
        /// <summary>
        /// Each invocation adds a new topic guide work item under this presenter's work item and
        /// shows it in its own window.
        /// </summary>
        [CommandHandler("event://CommandsCommentary.TopicGuide")]
        public void OnTopicGuide(object sender, EventArgs e)
        {
            TopicGuideWorkItem tgWorkItem = base.WorkItem.WorkItems.AddNew<TopicGuideWorkItem>();
            tgWorkItem.ShowInWindow();
        }

        /// <summary>
        /// The page setup dialog is shown before each print.
        /// </summary>
        [CommandHandler("Command://Core.CONSTANTS.Print")]
        public void OnPrint(object sender, EventArgs e)
        {
            this.View.Browser.PageSetup();                       
            this.View.Browser.Print();   
        }

        [CommandHandler("Command://Core.CONSTANTS.PrintPreview")]
        public void OnPrintPreview(object sender, EventArgs e)
        {            
            this.View.Browser.PrintPreview();  
        }

        [CommandHandler("Command://Core.CONSTANTS.Copy")]
        public void OnCopy(object sender, EventArgs e)
        {
            this.View.Browser.Copy();
        }
    }
}
