/*
 * Presents one Bible translation in a browser-based view and reacts to app-wide events such as
 * chapter selection, tab changes, link clicks, shell commands and searches. All rendering goes
 * through one BackgroundWorker. A BibleReference argument yields chapter HTML, a string argument
 * yields search-result HTML, and the completion handler loads that HTML into the view's browser.
 * Handlers share CurrentBibleReference, CurrentDisplaySource and the saved UserPrefs Book/Chapter.
 * Most of them wait for the worker, set CurrentBibleReference, then start it. Once the browser
 * reports the document complete, the first referenced verse is scrolled into view and highlighted.
 * Nearly every event handler acts only while this view is the workspace's active smart part.
 */
using System;
using System.ComponentModel;
using Bible.Core.Common;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Events;
using Bible.SmartParts.Core;
using Bible.Core.Events;
using Bible.SmartParts.Core.Bibles.Base;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Commands;
using Bible.SmartParts.Controls.Bookmark;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Delgates;
using System.Windows.Forms;
using Bible.SmartParts.Controls.BibleSearchView;
using Bible.SmartParts.Controls.GeoCodedMapsView;
using Bible.SmartParts.Controls.CopyVerse;
using Bible.SmartParts.Controls.VerseGuide;
using Bible.SmartParts.Controls.VerseList;
using Bible.SmartParts.Controls.TopicGuide;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Controls.BibleView
{
    /// <summary>
    /// Typed on IBible, so View exposes the browser, book picker, selection and mouse-position
    /// members used throughout.
    /// </summary>
    public class BiblePresenter : DisplayPresenter<IBible>
    {
        #region Members

        /// <summary>
        /// The only renderer. At most one render runs at a time, because RunWorkerAsync is always
        /// guarded by IsBusy; calling it while busy would throw InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker bwGetHTML = new BackgroundWorker();
        /// <summary>
        /// Injected Bible that supplies books, chapters, search and navigation; every chapter
        /// lookup and highlight goes through it.
        /// </summary>
        BibleBase bible;
        /// <summary>
        /// Cached after the first lookup through the Workspace property; null until then.
        /// </summary>
        IWorkspace workspace = null;
        /// <summary>
        /// Injected parent work item; it is read only when the DOWNLOAD command opens the download
        /// center from its root.
        /// </summary>
        BibleWorkItem parentWorkItem;
        #endregion

        #region EventPublications

        /// <summary>
        /// This presenter also subscribes to this topic in OnChapterSelected, so the NEXT/PREVIOUS
        /// clicks that raise it come back here and trigger the re-render.
        /// </summary>
        [EventPublication("event://Core.NewChapterSelected", PublicationScope.Global)]
        public event EventHandler<ChapterSelectedArgs> ChapterSelected;

        [EventPublication("event://Core.AddBookMarkFromExternalSource", PublicationScope.Global)]
        public event EventHandler BookMarkAdd;

        /// <summary>
        /// Raised by OnPasteIntoStudyNotes with a bold reference header followed by the verse text.
        /// </summary>
        [EventPublication("event://Core.AddCopyVerseToNote")]
        public event EventHandler<SimpleTextArgs> AddCopyVerseToNote;

        #endregion

        /// <summary>
        /// Hooks the worker's handlers once per presenter, so every later RunWorkerAsync call
        /// reuses the same DoWork and completion logic.
        /// </summary>
        public BiblePresenter()
        {
            bwGetHTML.DoWork += new DoWorkEventHandler(bwGetHTML_DoWork);
            bwGetHTML.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetHTML_RunWorkerCompleted);
        }

        /// <summary>
        /// Fills the book picker, then restores the last book and chapter saved by the worker, so
        /// the view reopens where the user left off.
        /// </summary>
        public override void OnViewReady()
        {
            View.BookPickerInfoCollection = BookNames.Default.BindableBookNames;
            View.SetBookPickerState(global::Bible.SmartParts.Properties.UserPrefs.Default.Book, global::Bible.SmartParts.Properties.UserPrefs.Default.Chapter);
        }

        /// <summary>
        /// Resolves the "BibleWorkSpace" workspace from the root work item on first access. The
        /// active-smart-part checks in the handlers depend on it.
        /// </summary>
        public IWorkspace Workspace
        {
            get
            {
                if (workspace == null)
                {
                    // The lookup happens only while the field is null, so later calls return the
                    // same instance.
                    workspace = this.WorkItem.RootWorkItem.Workspaces["BibleWorkSpace"];
                }
                return workspace;
            }
        }

        /// <summary>
        /// Set by the framework's dependency injection; there is no getter, so the field is read
        /// only inside this class.
        /// </summary>
        [ServiceDependency]
        public BibleWorkItem ParentWorkItem
        {
            set { this.parentWorkItem = value; }
        }

        /// <summary>
        /// Required = true makes injection fail if no BibleBase service is registered. The field is
        /// never null once the presenter is built.
        /// </summary>
        [ServiceDependency(Required = true)]
        public BibleBase Bible
        {
            set { this.bible = value; }
        }
        #region Events

        #region Events - Received

        /// <summary>
        /// Shows the resource message only in the active view. Any exception, including a missing
        /// workspace, is silently ignored.
        /// </summary>
        [EventSubscription("event://Core.NewResourceAddedByUser", ThreadOption.UserInterface)]
        public void OnNewResourceAddedByUser(object sender, NewResourceAddedByUser e)
        {
            try
            {
                if (View == Workspace.ActiveSmartPart)
                {
                    View.ShowSuccessMessage(e.Message);     
                }
            }
            catch { }
            
        }

        #region Called through Bible URL Click

        /// <summary>
        /// Parses the clicked URL and navigates only when this view is active. Failures are
        /// rethrown wrapped with the handler name.
        /// </summary>
        [EventSubscription("event://Core.BibleURLClick", ThreadOption.UserInterface)]
        public void OnBibleURLClick(object sender, UrlArgs e)
        {
            try
            {
                if (View == Workspace.ActiveSmartPart)
                {
                    //Analyze Link
                    LinkAnalyzer link = new LinkAnalyzer(e.URL);
                    ProcessBibleLinkClick(link);
                }
            }
            catch (Exception ex)
            {

                throw new Exception("OnBibleURLClick", ex);
            }

        }

        /// <summary>
        /// Acts only on Bible-type links. Unlike the other handlers, it does not wait for a running
        /// render: if the worker is busy, the click is dropped and CurrentBibleReference stays as
        /// it was.
        /// </summary>
        private void ProcessBibleLinkClick(LinkAnalyzer link)
        {
            if (link.LinkType == LinkType.Bible)
            {
                if (!bwGetHTML.IsBusy)
                {
                    CurrentBibleReference = link.BibleReference;
                    bwGetHTML.RunWorkerAsync(link.BibleReference);
                }
            }
        }
        #endregion

        #region Shell Commands

        /// <summary>
        /// The four shell handlers all receive every ShellCommand event. Each one filters on its
        /// own command string, then acts only for the active view.
        /// </summary>
        [EventSubscription("event://Core.ShellCommand", ThreadOption.UserInterface)]
        public virtual void OnCopyShell(object sender, Bible.Constants.EventArgs.CommandArgs e)
        {
            if (e.Command == "Command://ShellCommands.EDIT.Copy")
            {
                if (View == Workspace.ActiveSmartPart)
                {
                    View.Browser.Copy();
                }
            }
        }

        [EventSubscription("event://Core.ShellCommand", ThreadOption.UserInterface)]
        public virtual void OnPrintShell(object sender, Bible.Constants.EventArgs.CommandArgs e)
        {
            if (e.Command == "Command://ShellCommands.FILE.Print")
            {
                if (View == Workspace.ActiveSmartPart)
                {
                    View.Browser.Print();
                }
            }
        }

        [EventSubscription("event://Core.ShellCommand", ThreadOption.UserInterface)]
        public virtual void OnPrintPreviewShell(object sender, Bible.Constants.EventArgs.CommandArgs e)
        {
            if (e.Command == "Command://ShellCommands.FILE.PrintPreview")
            {
                if (View == Workspace.ActiveSmartPart)
                {
                    View.Browser.PrintPreview();
                }
            }
        }

        [EventSubscription("event://Core.ShellCommand", ThreadOption.UserInterface)]
        public virtual void OnEmailShell(object sender, Bible.Constants.EventArgs.CommandArgs e)
        {
            if (e.Command == "Command://ShellCommands.FILE.Email")
            {
                if (View == Workspace.ActiveSmartPart)
                {

                    // Emails the verses from CurrentBibleReference to the end of its chapter,
                    // taken from BibleList.Current rather than the injected bible.
                    global::Bible.Core.Common.Email.Send(BibleList.Current.GetVerseRangeTillChapterEnd(CurrentBibleReference, false));
                }
            }
        }

        #endregion

        /// <summary>
        /// Handles both forced and normal chapter selections with the same code, so either topic
        /// re-renders the chosen chapter.
        /// </summary>
        [EventSubscription("event://Core.ForceBookChapterSelected", ThreadOption.UserInterface)]
        [EventSubscription("event://Core.NewChapterSelected", ThreadOption.UserInterface)]
        public void OnChapterSelected(object sender, ChapterSelectedArgs e)
        {
            try
            {
                if (View == Workspace.ActiveSmartPart)
                {
                    //Get results on UI Thread
                    while(bwGetHTML.IsBusy) Application.DoEvents();
                        
                    //Setup BibleReference to retrive
                    CurrentBibleReference = BibleReference.GetBibleReference(e.Book, e.Chapter);

                    //Get results on Non UI thread
                    if (!bwGetHTML.IsBusy) bwGetHTML.RunWorkerAsync(CurrentBibleReference);

                }
            }
            catch (Exception ex)
            {
                throw new Exception("Bible Presenter OnChapterSelected", ex);
            }

        }

        /// <summary>
        /// Saves the chosen Bible ID, then re-renders the saved book and chapter so the new tab
        /// shows the same place. Inactive views only close their popups.
        /// </summary>
        [EventSubscription("event://Core.BibleTabSelected", ThreadOption.UserInterface)]
        public void OnBibleTabChanged(object sender, SimpleIDArgs e)
        {
            try
            {
                if (View == Workspace.ActiveSmartPart)
                {
                    Properties.UserPrefs.Default.Bible = e.ID;

                    //Get results on UI Thread
                    while (bwGetHTML.IsBusy) Application.DoEvents();
                        
                    // Built from the saved prefs rather than the old CurrentBibleReference, so any
                    // verse selection is dropped and the whole chapter is shown.
                    CurrentBibleReference = BibleReference.GetBibleReference(Properties.UserPrefs.Default.Book, Properties.UserPrefs.Default.Chapter);
                    if (!bwGetHTML.IsBusy) bwGetHTML.RunWorkerAsync(CurrentBibleReference);
                }
                else
                {
                    ClosePopups();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("OnBibleTabChanged", ex);
            }
        }

        /// <summary>
        /// Hides the popup registered under "PopupControlContainer" in this work item, if there is
        /// one. A missing or differently typed item is ignored.
        /// </summary>
        private void ClosePopups()
        {
            PopupControlContainer pc = WorkItem.Items["PopupControlContainer"] as PopupControlContainer;
                
            if (pc != null) pc.HidePopup();
        }

        /// <summary>
        /// Runs after the browser finishes loading. It scrolls to the first referenced verse and
        /// highlights all referenced verses, then sets the status to Ready even for inactive views.
        /// </summary>
        [EventSubscription("event://Core.BrowserDocumentComplete", ThreadOption.UserInterface)]
        public void OnBrowserDocumentComplete(object sender, EventArgs e)
        {
            try
            {
                if (View == Workspace.ActiveSmartPart)
                {

                    //Scroll to selected verse?
                    if (CurrentBibleReference != null)
                    {
                        // Verses hold zero-based numbers while the page anchors are one-based. For
                        // example, Verses [4, 5] gives the target "#5", and both verses are
                        // highlighted. A chapter reference with no verses skips the scroll.
                        if (CurrentBibleReference.Verses.Count > 0)
                        {
                            string targetLink = string.Format("#{0}", CurrentBibleReference.Verses[0] + 1);
                            View.NamedLinkScrollIntoView(targetLink);

                            View.HighlightVerses(CurrentBibleReference.Verses);

                        }
                    }
                }

                FireOnStatusMessage("Ready");
            }
            catch (Exception ex)
            {

                throw new Exception("OnBrowserDocumentComplete", ex);
            }
        }
        #endregion
        #endregion

        #region BackGroundWorker - GetHTML

        /// <summary>
        /// Runs on a pool thread. The argument's type picks the path: a BibleReference renders a
        /// chapter and a string runs a search. Any other argument, including null, leaves Result
        /// null, so the completion handler loads nothing.
        /// </summary>
        private void bwGetHTML_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving Bible Text");

            //Build-up specified book chapter
            BibleReference bRef = e.Argument as BibleReference;
            if (bRef != null)
            {
                // Marks the display as a reference, not a search, before rendering, so code that
                // reads CurrentDisplaySource can tell the two apart.
                CurrentDisplaySource = DisplaySource.CurrentReference;
                string htmlDoc = "";
                // Count >= BookID + 1 means BookID < Count. With 66 books, BookID 65 passes and 66
                // fails. A failed check, or a negative BookID caught below, leaves htmlDoc empty,
                // and the browser then loads an empty page.
                if (bible.Books.Count >= bRef.BookID + 1)
                {
                    if (bRef.BookID > -1)
                    {
                        // Same bound for chapters, but here a miss produces the infobox message
                        // instead of an empty page.
                        if (bible.Books[bRef.BookID].Chapters.Count >= bRef.ChapterID + 1)
                        {
                            //Set local Bible ref to just created BibleReference
                            htmlDoc = bible.Books[bRef.BookID].Chapters[bRef.ChapterID].GetChapterHTML(Properties.UserPrefs.Default.VerseDisplayFormat);
                            //Save Reference...
                            Properties.UserPrefs.Default.Book = bRef.BookID;
                            // Book and Chapter are saved only after a successful render.
                            // Highlighting, tab changes, copy and navigation all read these prefs
                            // as the chapter currently shown.
                            Properties.UserPrefs.Default.Chapter = bRef.ChapterID;
                        
                        }
                        else
                        {
                            htmlDoc = "<div class=infobox>Unable to find Bible Chapter.</div>";
                        }
                    }
                }

                // An empty string is still a non-null result, so the completion handler loads it.
                e.Result = htmlDoc;

            }
            else
            {
                string query = e.Argument as string;
                if (query != null)
                {
                    // Clearing the reference stops OnBrowserDocumentComplete from scrolling or
                    // highlighting search results.
                    CurrentBibleReference = null;
                    CurrentDisplaySource = DisplaySource.Search;
                    e.Result = bible.GetSearch(query);
                }
            }



        }

        /// <summary>
        /// Reports a worker exception and loads nothing. Otherwise it closes the view's editors and
        /// loads the HTML string produced by DoWork. A null result skips loading but still sets the
        /// status to Ready.
        /// </summary>
        private void bwGetHTML_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                global::Bible.Core.Error.ReportError.Show("Retrieving Bible Text", e.Error);
            else if (e.Result != null)
            {
                Control ctrl = View as Control;
                if (ctrl != null)
                {

                    // If it is called off the control's thread, the handler re-invokes itself with
                    // the same arguments on the UI thread. The status is then set to Ready twice,
                    // once inside the invoked call and once here.
                    if (!ctrl.InvokeRequired)
                    {
                        View.CloseEditors();
                        View.LoadHtmlIntoBrowserViaLocalFile((string)e.Result);
                    }
                    else
                    {
                        // It's on a different thread, so use Invoke.
                        ctrl.Invoke(new DelegateRunWorkerCompletedEventArgs(bwGetHTML_RunWorkerCompleted), sender, e);
                    }
                }

            }
            FireOnStatusMessage("Ready");
        }
        
        #endregion

        #region Methods
        /// <summary>
        /// Search Bible
        /// </summary>
        public void DoSearch()
        {
            // Returns early when the search box holds an empty string. Otherwise it waits out any
            // render and passes the text as a string, which sends DoWork down its search path.
            if (View.SearchText == "")
                return;

            //Get results on UI Thread
            while (bwGetHTML.IsBusy) Application.DoEvents();
               
            if (!bwGetHTML.IsBusy) bwGetHTML.RunWorkerAsync(View.SearchText);
        }


        /// <summary>
        /// Same as the parameterless overload but searches the given text, so external callers can
        /// search without touching the view's search box.
        /// </summary>
        public void DoSearch(string query)
        {
            if (query == "")
                return;

            //Get results on UI Thread
            while (bwGetHTML.IsBusy) Application.DoEvents();
               
            if (!bwGetHTML.IsBusy) bwGetHTML.RunWorkerAsync(query);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Highlights the text that is selected on the page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.HighlightText")]
        public void OnHighlightClick(object sender, EventArgs e)
        {
            // Highlighting applies to the chapter saved in the prefs, the last one rendered
            // successfully, while the re-render uses CurrentBibleReference. After a search that
            // reference is null, so the re-render produces no result.
            string selectedText = View.SelectedText;
            string color = Properties.UserPrefs.Default.CurrentHighlightColor;

            HighlightResult result = bible.Books[Properties.UserPrefs.Default.Book].Chapters[Properties.UserPrefs.Default.Chapter].HighLightVerse(selectedText, color);

            //Get results on UI Thread
            while (bwGetHTML.IsBusy) Application.DoEvents();
            // Only a successful highlight or a cleared highlight re-renders the page. The other
            // results only inform the user and leave the page as it is.
            switch (result)
            {
                //re-render page
                case HighlightResult.FoundAndHighlighted:
                    if (!bwGetHTML.IsBusy) bwGetHTML.RunWorkerAsync(CurrentBibleReference);
                    FireOnStatusMessage("Text Highlighted.");
                    break;
                //inform user to higlight more text
                case HighlightResult.FoundMoreThanOne:
                    View.ShowWarningMessage("More than one verse found with that text. Try highlighting more text within the same verse.");
                    FireOnStatusMessage("Highlight some more text.", true);
                    break;
                case HighlightResult.NotFound:
                    FireOnStatusMessage("Unable to highlight. Please try a single verse.", true);
                    break;
                case HighlightResult.HighlightClearedForSingleVerse:
                    if (!bwGetHTML.IsBusy) bwGetHTML.RunWorkerAsync(CurrentBibleReference);
                    FireOnStatusMessage("Highlight cleared for verse");
                    break;
                case HighlightResult.NoTextHighlighted:
                    View.ShowWarningMessage("Please highlight a verse first.");
                    FireOnStatusMessage("Please highlight a verse first.", true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears entire chapter of highlighting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.ClearChapterHighlights")]
        public void OnClearHighlightChapter(object sender, EventArgs e)
        {
            // Clears the saved chapter's highlights. It does not wait for the worker, so if a
            // render is running no re-render starts and the page still shows the old highlights.
            bible.Books[Properties.UserPrefs.Default.Book].Chapters[Properties.UserPrefs.Default.Chapter].ClearChapterHighlightVerses();

            //Get results on Non UI thread
            if (!bwGetHTML.IsBusy) bwGetHTML.RunWorkerAsync(CurrentBibleReference);

            //Status update
            FireOnStatusMessage("Text Highlighted.");
        }

        /// <summary>
        /// Quick search from menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("event://Core.QuickSearchEnterKeyPressed", ThreadOption.UserInterface)]
        [CommandHandler("Command://CommandsBibleView.QuickSearch")]
        public void OnQuickSearch(object sender, EventArgs e)
        {
            // Reached both from the menu command and from the Enter-key event, and it always uses
            // the view's own search text.
            DoSearch();
        }

        [EventSubscription("event://Core.ExternalBibleSearch", ThreadOption.UserInterface)]
        public void OnSearchExternal(object sender, SimpleTextArgs e)
        {
            // External searches run only in the active view, so inactive Bible tabs ignore them.
            if (View == Workspace.ActiveSmartPart)
            {
                DoSearch(e.Text);
            }
        }
        /// <summary>
        /// Click navigation toggle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("event://Core.CommandHTMLClick", ThreadOption.UserInterface)]
        public void OnCommandClick(object sender, CommandHTMLClickArgs e)
        {
            // Rebuilds the reference from the saved book and chapter, which drops any verse list,
            // before acting on the clicked command.
            if (View == Workspace.ActiveSmartPart)
            {
                //need to get current chapter...
                CurrentBibleReference = BibleReference.GetBibleReference(Properties.UserPrefs.Default.Book, Properties.UserPrefs.Default.Chapter);

                //Set next/previous reference
                switch (e.CommandClickType)
                {
                    //re-display current (used to close footnote)
                    case CommandClickType.CLOSE:
                        // Re-renders the current chapter, which replaces the footnote content on
                        // the page.
                        if (!bwGetHTML.IsBusy) bwGetHTML.RunWorkerAsync(CurrentBibleReference);
                        break;
                    //nav to next chapter
                    case CommandClickType.NEXT:
                        //Go to next reference
                        BibleReference nRef = bible.GetNavigationReference(CurrentBibleReference, global::Bible.Core.Enums.NavigationDirection.Next);
                        // A null result leaves the current reference unchanged, and the event
                        // below then re-renders the same chapter.
                        if (nRef != null)
                            CurrentBibleReference = nRef;

                        //Fire inter-ws event
                        ChapterSelected(this, new ChapterSelectedArgs(CurrentBibleReference.BookID, CurrentBibleReference.ChapterID));
                        break;
                    //nav to previous chapter
                    case CommandClickType.PREVIOUS:
                        //Go to prev reference
                        BibleReference pRef = bible.GetNavigationReference(CurrentBibleReference, global::Bible.Core.Enums.NavigationDirection.Previous);
                        if (pRef != null)
                            CurrentBibleReference = pRef;

                        //Fire inter-ws event
                        ChapterSelected(this, new ChapterSelectedArgs(CurrentBibleReference.BookID, CurrentBibleReference.ChapterID));
                        break;
                    //Show Map Notice
                    case CommandClickType.MAPNOTICE:
                        // Each click creates a new map work item under the root and shows it for
                        // the current chapter reference.
                        GeoCodedMapWorkItem wi = WorkItem.RootWorkItem.WorkItems.AddNew<GeoCodedMapWorkItem>();
                        wi.ShowInWindow(CurrentBibleReference);
                        break;
                    //Show Resources
                    case CommandClickType.DOWNLOAD:                     
                        // Uses the injected parent work item's root rather than this work item's,
                        // so the download center is not a child of this presenter's work item.
                        parentWorkItem.RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();
                        break;
                }
            }
        }

        /// <summary>
        /// invoke the bookmark add
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.BookmarkAdd")]
        public void OnBookMarkAdd(object sender, EventArgs e)
        {
            // The bookmark work item is created and shown before the global add event is raised,
            // so subscribers it registers on creation can receive it.
            ShowBookMarkSmartPart();
            BookMarkAdd(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens Organize Bookmark Screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.BookmarkOrganize")]
        public void OnBookMarkOrganize(object sender, EventArgs e)
        {
            ShowBookMarkSmartPart();
        }

        /// <summary>
        /// Opens Bookmark workitem
        /// </summary>
        private void ShowBookMarkSmartPart()
        {
            // Every call adds a new child work item; existing bookmark work items are not reused.
            BookmarkWorkItem wi = this.WorkItem.WorkItems.AddNew<BookmarkWorkItem>();
            wi.Show();
        }

        /// <summary>
        /// Launches advanced search view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.AdvancedSearch")]
        public void OnAdvancedSearch(object sender, EventArgs e)
        {
            BibleSearchWorkItem wi = this.WorkItem.WorkItems.AddNew<BibleSearchWorkItem>();
            wi.ShowInWindow();
        }

        /// <summary>
        /// Prints current chapter to default printer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.Print")]
        public void OnPrint(object sender, EventArgs e)
        {
            // The page setup dialog is shown first, then the page is printed.
            View.Browser.PageSetup();
            View.Browser.Print();
        }


        /// <summary>
        /// Displays the print preview for current chapter to default printer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.PrintPreview")]
        public void OnPrintPreview(object sender, EventArgs e)
        {
            View.Browser.PrintPreview();
        }

        /// <summary>
        /// Copies the current browser selection to the clipboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.Copy")]
        public void OnCopy(object sender, EventArgs e)
        {
            View.Browser.Copy();
        }

        /// <summary>
        /// Opens verse range copy dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.CopyVerseRange")]
        public void OnCopyVerses(object sender, EventArgs e)
        {
            //Open form asking for verse range
            CopyVerseWorkItem wi = this.WorkItem.WorkItems.AddNew<CopyVerseWorkItem>();
            // Opens the copy dialog on the saved book and chapter, not on the verse under the
            // mouse.
            wi.ShowInWindow(Properties.UserPrefs.Default.Book, Properties.UserPrefs.Default.Chapter);
        }

        [CommandHandler("Command://CommandsBibleView.VerseGuide")]
        public void OnVerseGuide(object sender, EventArgs e)
        {
            VerseGuideWorkItem item = this.WorkItem.WorkItems.AddNew<VerseGuideWorkItem>();
            // Both the verse guide and the verse list open on the reference under the mouse
            // pointer when the context command was chosen.
            item.ShowInWindow(View.BibleReferenceUnderMouse);
        }

        [CommandHandler("Command://CommandsBibleView.VerseList")]
        public void OnVerseList(object sender, EventArgs e)
        {
            VerseListWorkItem item = this.WorkItem.WorkItems.AddNew<VerseListWorkItem>();
            item.ShowInWindow(View.BibleReferenceUnderMouse);
        }


        [CommandHandler("Command://CommandsBibleView.TopicGuide")]
        public void OnTopicGuide(object sender, EventArgs e)
        {
            TopicGuideWorkItem item = this.WorkItem.WorkItems.AddNew<TopicGuideWorkItem>();
            item.ShowInWindow();
        }

        /// <summary>
        /// Copies entire verse text to the clip board (including header)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.CopySelectedVerse")]
        public void OnCopySelectedVerse(object sender, EventArgs e)
        {
            // Builds HTML as the language meta tag, then the bold reference header, then the verse
            // text, and copies it as HTML so the header formatting survives pasting.
            string verseText = BibleList.Current.GetSingleVerse(View.BibleReferenceUnderMouse);
            string re = string.Format("{0}<b>{1}</b> {2}", BibleList.Current.BibleInfo.MetaContentTypeTagForLanguage, View.BibleReferenceUnderMouse.TextBibleReferenceForDisplay, verseText);

            ClipBoardHelper.CopyHtmlToClipBoard(re);
        }

        /// <summary>
        /// Copies verse range from selected verse till end of chapter
        /// including verse headers.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.CopyFromVerseToChapterEnd")]
        public void OnCopyFromVerseToChapterEnd(object sender, EventArgs e)
        {
            BibleReference br = View.BibleReferenceUnderMouse;

            // Copies from the verse under the mouse to the end of its chapter, using the
            // single-argument overload.
            string re = BibleList.Current.GetVerseRangeTillChapterEnd(br);

            ClipBoardHelper.CopyHtmlToClipBoard(re);
        }

        /// <summary>
        /// Inserts selected verse (including header) into current study note section
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.PasteIntoStudyNotes")]
        public void OnPasteIntoStudyNotes(object sender, EventArgs e)
        {
            string verseText = BibleList.Current.GetSingleVerse(View.BibleReferenceUnderMouse);
            // Same header-and-text layout as OnCopySelectedVerse but without the language meta
            // tag. The text goes to note subscribers through the event, not to the clipboard.
            AddCopyVerseToNote(this, new SimpleTextArgs(string.Format("<b>{0}</b> {1}", View.BibleReferenceUnderMouse.TextBibleReferenceForDisplay, verseText)));
        }

        /// <summary>
        /// Open Advanced Search with selected word and search options
        /// set to full bible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.SearchOnFullBible")]
        public void OnSearchOnFullBible(object sender, EventArgs e)
        {
            BibleSearchWorkItem wi = this.WorkItem.WorkItems.AddNew<BibleSearchWorkItem>();
            // The last two arguments give an inclusive book-index range, as OnSearchOnThisBook
            // passing the current book twice shows. Here 0 to 65 covers all book indexes.
            wi.ShowInWindow( View.WordUnderMouse, global::Bible.SmartParts.Properties.UserPrefs.Default.Bible, 0, 65);
        }

        /// <summary>
        /// Open Advanced Search with selected word and search options
        /// set to new testament
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.SearchOnNewTestament")]
        public void OnSearchOnNewTestament(object sender, EventArgs e)
        {
            BibleSearchWorkItem wi = this.WorkItem.WorkItems.AddNew<BibleSearchWorkItem>();
            // The book range 39 to 65 is used together with the current Bible ID from the prefs.
            wi.ShowInWindow(View.WordUnderMouse, global::Bible.SmartParts.Properties.UserPrefs.Default.Bible, 39, 65);
        }

        /// <summary>
        /// Open Advanced Search with selected word and search options
        /// set to old testament
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.SearchOnOldTestament")]
        public void OnSearchOnOldTestament(object sender, EventArgs e)
        {
            BibleSearchWorkItem wi = this.WorkItem.WorkItems.AddNew<BibleSearchWorkItem>();
            // The book range 0 to 38 ends just below the range used by OnSearchOnNewTestament.
            wi.ShowInWindow(View.WordUnderMouse, global::Bible.SmartParts.Properties.UserPrefs.Default.Bible, 0, 38);
        }

        /// <summary>
        /// Open Advanced Search with selected word and search options
        /// set to this book
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("Command://CommandsBibleView.SearchOnThisBook")]
        public void OnSearchOnThisBook(object sender, EventArgs e)
        {
            BibleSearchWorkItem wi = this.WorkItem.WorkItems.AddNew<BibleSearchWorkItem>();
            // Passing the saved book as both the first and last index limits the search to that
            // one book.
            wi.ShowInWindow(View.WordUnderMouse, global::Bible.SmartParts.Properties.UserPrefs.Default.Bible, global::Bible.SmartParts.Properties.UserPrefs.Default.Book, global::Bible.SmartParts.Properties.UserPrefs.Default.Book);
        }

        #endregion
    }
}
