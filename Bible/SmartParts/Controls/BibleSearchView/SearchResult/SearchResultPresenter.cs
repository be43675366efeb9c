/*
 * Runs a Bible search for the search-results view and handles that view's toolbar and context
 * commands. OnViewReady shows a "Searching..." placeholder and starts a BackgroundWorker. DoWork
 * reads the search parameters held by SearchResultWorkItem and produces either a
 * SearchResultReport or an error string. The completion handler moves back to the UI thread and
 * renders whichever result arrived. The command handlers act on the view's embedded browser and on
 * the reference or word under the mouse. New searches are handed to the BibleSearchWorkItem
 * presenter, with the Bible ID taken from that work item's "StateBibleID" state entry.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Properties;
using System.Windows.Forms;
using Bible.Core.Events;
using Microsoft.Practices.CompositeUI.EventBroker;
using Bible.Core;
using Bible.SmartParts.Controls.CopyVerse;
using Bible.SmartParts.Controls.VerseGuide;
using Bible.Core.Common;
using Bible.SmartParts.Core.Common;
using System.ComponentModel;
using Microsoft.Practices.CompositeUI.Commands;
using Bible.SmartParts.Core.Delgates;

namespace Bible.SmartParts.Controls.BibleSearchView.SearchResult
{
    public class SearchResultPresenter : DisplayPresenter<ISearchResultView>
    {
        /// <summary>
        /// One worker per presenter, wired once in the constructor. RunWorkerAsync throws if it is
        /// called while a previous search is still running.
        /// </summary>
        readonly BackgroundWorker backgroundSearcher = new BackgroundWorker();
        public SearchResultPresenter()
        {
            backgroundSearcher.DoWork += new DoWorkEventHandler(backgroundSearcher_DoWork);
            backgroundSearcher.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundSearcher_RunWorkerCompleted);
        }


        #region Service Dependencies
        /// <summary>
        /// Supplies BibleSearchParameters, which DoWork reads on the worker thread.
        /// </summary>
        SearchResultWorkItem searchResultWorkItem;
        [ServiceDependency]
        public SearchResultWorkItem SearchResultWorkItem
        {
            get { return searchResultWorkItem; }
            set { searchResultWorkItem = value; }
        }
        /// <summary>
        /// Required dependency. It supplies the "StateBibleID" state and the presenter that
        /// receives every follow-up search issued from this view.
        /// </summary>
        BibleSearchWorkItem bibleSearchWorkItem;
        [ServiceDependency(Required = true)]
        public BibleSearchWorkItem BibleSearchWorkItem
        {
            get { return bibleSearchWorkItem; }
            set { bibleSearchWorkItem = value; }
        }
        #endregion

        #region ----- Publish Events -------
        /// <summary>
        /// Backing delegate behind the explicit add/remove accessors. The event broker subscribes
        /// through the accessors, and OnPasteIntoStudyNotes invokes this field directly.
        /// </summary>
        EventHandler<SimpleTextArgs> AddCopyVerseToNoteEvent;
        [EventPublication("event://Core.AddCopyVerseToNote", PublicationScope.Global)]
        public event EventHandler<SimpleTextArgs> AddCopyVerseToNote
        {
            add { AddCopyVerseToNoteEvent += value; }
            remove { AddCopyVerseToNoteEvent -= value; }
        }
        #endregion



        #region BackgroundWorkerMethods ------------------
        /// <summary>
        /// Renders the worker's outcome. If View is not a Control, nothing is shown, because there
        /// is no thread to marshal to.
        /// </summary>
        void backgroundSearcher_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Control control = View as Control;
            if (control != null)
            {
                // When called off the UI thread, the else branch re-invokes this same method
                // through control.Invoke, and the second pass takes this branch.
                if (!control.InvokeRequired)
                {
                    // Error is checked first because reading Result on a failed BackgroundWorker
                    // rethrows the worker's exception. A string result fails the cast and falls
                    // through to the message branch.
                    SearchResultReport report = (e.Error == null) ? e.Result as SearchResultReport : null;
                    if (report != null)
                    {
                        View.ShowResultsStatusMessage(report);
                        View.ShowHTML(report.HTML);
                    }
                    else
                    {
                        // A string result from DoWork is shown as-is. Any exception is replaced by
                        // the fixed retry message.
                        string message = (e.Error == null) ? e.Result as string : "Unable to search. Please try again.";
                        View.ShowResultsStatusMessage(message);
                        View.ShowHTML(message);
                    }
                }
                else
                {
                    control.Invoke(new DelegateRunWorkerCompletedEventArgs(backgroundSearcher_RunWorkerCompleted), new object[] { sender, e });
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it only sets e.Result and never touches the view. A
        /// missing parameter set or an unknown BibleID both yield the retry string instead of a
        /// report.
        /// </summary>
        void backgroundSearcher_DoWork(object sender, DoWorkEventArgs e)
        {
            if (SearchResultWorkItem.BibleSearchParameters != null)
            {
                BibleBase bible = BibleList.Instance[SearchResultWorkItem.BibleSearchParameters.BibleID];
                if (bible != null)
                    e.Result = bible.GetSearch(SearchResultWorkItem.BibleSearchParameters);
                else
                    e.Result = "Unable to search. Please try again.";
            }
            else
            {
                e.Result = "Unable to search. Please try again.";
            }
        }
        #endregion


        /// <summary>
        /// The placeholder is set before the worker starts, so the completion handler always
        /// overwrites it.
        /// </summary>
        public override void OnViewReady()
        {
            View.ShowResultsStatusMessage("Searching...");
            View.ShowHTML("Searching...");
            backgroundSearcher.RunWorkerAsync();
        }

        #region Toolstrip Commands

        [CommandHandler("event://CommandsSearchResultView.Print")]
        public void OnPrint(object sender, EventArgs e)
        {
            // Shows the page-setup dialog before every print.
            View.Browser.PageSetup();
            View.Browser.Print();
        }
        [CommandHandler("event://CommandsSearchResultView.PrintPreview")]
        public void OnPrintPreview(object sender, EventArgs e)
        {
            View.Browser.PrintPreview();
        }
        [CommandHandler("event://CommandsSearchResultView.Copy")]
        public void OnCopy(object sender, EventArgs e)
        {
            View.Browser.Copy();
        }

        [CommandHandler("event://CommandsSearchResultView.CopyVerseRange")]
        public void OnCopyVerses(object sender, System.EventArgs e)
        {
            // A new child work item is created per invocation. With no reference under the mouse,
            // the window opens at the user's saved book and chapter.
            CopyVerseWorkItem cvWorkItem = base.WorkItem.WorkItems.AddNew<CopyVerseWorkItem>();
            if (View.BibleReferenceUnderMouse == null)
            {
                cvWorkItem.ShowInWindow(UserPrefs.Default.Book, UserPrefs.Default.Chapter);
            }
            else
            {
                cvWorkItem.ShowInWindow(View.BibleReferenceUnderMouse.BookID, View.BibleReferenceUnderMouse.ChapterID);
            }

        }
        [CommandHandler("event://CommandsSearchResultView.VerseGuide")]
        public void OnVerseGuide(object sender, EventArgs e)
        {
            VerseGuideWorkItem vgWorkItem = base.WorkItem.WorkItems.AddNew<VerseGuideWorkItem>();
            vgWorkItem.ShowInWindow(View.BibleReferenceUnderMouse);
        }

        [CommandHandler("event://CommandsSearchResultView.CopySelectedVerse")]
        public void OnCopySelectedVerse(object sender, System.EventArgs e)
        {
            // The verse text comes from BibleList.Current, not from the Bible used for this
            // search.
            string verse = BibleList.Current.GetSingleVerse(View.BibleReferenceUnderMouse);

            // Bolds the display reference before the verse text, e.g. "<b>reference</b> verse
            // text", and puts the result on the clipboard as HTML.
            string selectedVerse = string.Format("<b>{0}</b> {1}",
                View.BibleReferenceUnderMouse.TextBibleReferenceForDisplay, verse);
            ClipBoardHelper.CopyHtmlToClipBoard(selectedVerse);
        }
        [CommandHandler("event://CommandsSearchResultView.CopyFromVerseToChapterEnd")]
        public void OnCopyFromVerseToChapterEnd(object sender, System.EventArgs e)
        {

            BibleReference reference = View.BibleReferenceUnderMouse;
            string ReferenceHtml = BibleList.Current.GetVerseRangeTillChapterEnd(reference);
            ClipBoardHelper.CopyHtmlToClipBoard(ReferenceHtml);
        }

        [CommandHandler("event://CommandsSearchResultView.PasteIntoStudyNotes")]
        public void OnPasteIntoStudyNotes(object sender, System.EventArgs e)
        {
            // Get Verse
            string verse = BibleList.Current.GetSingleVerse(View.BibleReferenceUnderMouse);
            // Published only when at least one subscriber is attached. The payload has the same
            // bold-reference HTML format as OnCopySelectedVerse.
            if (AddCopyVerseToNoteEvent != null)
                AddCopyVerseToNoteEvent(this, new SimpleTextArgs(
                    string.Format("<b>{0}</b> {1}",
                    View.BibleReferenceUnderMouse.TextBibleReferenceForDisplay, verse)));
        }
        [CommandHandler("event://CommandsSearchResultViewSearchOnFullBible")]
        public void OnSearchOnFullBible(object sender, System.EventArgs e)
        {
            // Book indices are zero-based. Range 0 to 65 covers all 66 books, and nothing happens
            // when no word is under the mouse.
            if (!string.IsNullOrEmpty(View.WordUnderMouse))
            {
                BibleSearchParameters parameters = new BibleSearchParameters();
                parameters.BookFrom = 0;
                parameters.BookTo = 65;
                // Unboxing to int throws if the "StateBibleID" entry is missing or not an int.
                parameters.BibleID = (int)BibleSearchWorkItem.State["StateBibleID"];
                parameters.Text = View.WordUnderMouse;
                BibleSearchWorkItem.Presenter.SetSearch(parameters);
            }
        }
        [CommandHandler("event://CommandsSearchResultView.SearchOnNewTestament")]
        public void OnSearchOnNewTestament(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(View.WordUnderMouse))
            {
                BibleSearchParameters parameters = new BibleSearchParameters();
                // Books 39 to 65 are the 27 New Testament books in zero-based numbering.
                parameters.BookFrom = 39;
                parameters.BookTo = 65;
                parameters.BibleID = (int)BibleSearchWorkItem.State["StateBibleID"];
                parameters.Text = View.WordUnderMouse;
                BibleSearchWorkItem.Presenter.SetSearch(parameters);
            }
        }
        [CommandHandler("event://CommandsSearchResultView.SearchOnOldTestament")]
        public void OnSearchOnOldTestament(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(View.WordUnderMouse))
            {
                BibleSearchParameters parameters = new BibleSearchParameters();
                // Books 0 to 38 are the 39 Old Testament books.
                parameters.BookFrom = 0;
                parameters.BookTo = 38;
                parameters.Text = View.WordUnderMouse;
                parameters.BibleID = (int)BibleSearchWorkItem.State["StateBibleID"];
                BibleSearchWorkItem.Presenter.SetSearch(parameters);
            }
        }
        [CommandHandler("event://CommandsSearchResultView.SearchOnThisBook")]
        public void OnSearchOnThisBook(object sender, System.EventArgs e)
        {
            // Both a reference and a word are needed. BookFrom equals BookTo, so the search is
            // limited to the single book under the mouse.
            if (View.BibleReferenceUnderMouse != null)
            {
                if (!string.IsNullOrEmpty(View.WordUnderMouse))
                {
                    BibleSearchParameters parameters = new BibleSearchParameters();
                    parameters.BibleID = (int)BibleSearchWorkItem.State["StateBibleID"];
                    parameters.BookFrom = View.BibleReferenceUnderMouse.BookID;
                    parameters.BookTo = View.BibleReferenceUnderMouse.BookID;
                    parameters.Text = View.WordUnderMouse;
                    BibleSearchWorkItem.Presenter.SetSearch(parameters);
                }
            }
        }


        #endregion
    }
}
