/*
 * Drives a Bible search screen: when the view is ready it fills the Bible and book lists and hooks
 * up a background worker that asks a spelling service for a suggestion. Each search, whether
 * started from the view or from passed-in parameters, adds a new search result work item under the
 * injected BibleSearchWorkItem and shows it in the view's result workspace. DoSearch also runs the
 * spelling lookup on the search text and shows the answer, or a no-suggestion message, when the
 * worker finishes. The status line reads "Searching..." during a search and "Ready" afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Bible.Core.Error;
using Bible.SmartParts.Core;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Delgates;
using Bible.SmartParts.Core.Events;
using Bible.SmartParts.Controls.BibleSearchView.SearchResult;
using Bible.SmartParts.Properties;
using Bible.WebService.Spell;
using Microsoft.Practices.ObjectBuilder;


namespace Bible.SmartParts.Controls.BibleSearchView
{
    public class BibleSearchPresenter : DisplayPresenter<IBibleSearchView>
    {

        #region Methods

        public override void OnViewReady()
        {
            //Populate the lists on form
            this.View.SetBibleList(BibleList.Instance.BibleNames);
         
            this.View.SetBookList(BookNames.Default.BindableBookNames);

            //Wire the background worker events
            bwDidYouMean.DoWork += new DoWorkEventHandler(bwDidYouMean_DoWork);
            // These handlers must be attached before DoSearch starts the worker, or its result
            // never reaches the view.
            bwDidYouMean.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwDidYouMean_RunWorkerCompleted);
        }

        void bwDidYouMean_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Nothing is shown when the view is not a Control, since there is then no form to
            // marshal the update onto.
            var form = this.View as Control;
            if (form != null)
                if (!form.InvokeRequired)
                {
                    // Reading Result when Error is set throws, so a failed lookup is treated like
                    // an empty one and ends in the no-suggestion message.
                    var result = (e.Error == null) ? (string)e.Result : null;

                    // we got something!
                    if (!string.IsNullOrEmpty(result))
                    {
                        this.View.SetDidYouMean(result, result);
                    }
                    else
                    {
                        this.View.SetDidYouMean("No suggestions found.", "No suggestions found.");
                    }
                }
                else
                {
                    // Re-enters this handler on the form's thread with the same arguments, so the
                    // view is only updated from that thread.
                    form.Invoke(new DelegateRunWorkerCompletedEventArgs(bwDidYouMean_RunWorkerCompleted), new object[] { sender, e });
                }
        }

        void bwDidYouMean_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; the argument is the search text passed in by DoSearch.
            e.Result = Speller.GetSpelling((string)e.Argument);
        }
        public void DoSearch()
        {
            this.View.SetDidYouMean("Analyzing Your Search...", "Analyzing Your Search...");

            this.View.SetStatusMessage("Searching...");

            try
            {

                // Waits for an earlier lookup to finish while still pumping window messages, so
                // the form keeps responding during the wait.
                while (bwDidYouMean.IsBusy)
                {
                    Application.DoEvents();
                }
                if (!bwDidYouMean.IsBusy)
                {
                    bwDidYouMean.RunWorkerAsync(this.View.BibleSearchParameters.Text);

                    // Each search adds a fresh result work item instead of reusing an earlier one.
                    SearchResultWorkItem SearchResultWorkItem = BibleSearchWorkItem.WorkItems.AddNew<SearchResultWorkItem>();
                    SearchResultWorkItem.Show(this.View.SearchResultWorkSpace, this.View.BibleSearchParameters);
                }
            }
            catch (Exception ex)
            {
                ReportError.Show("Error in DoSearch", ex);
            }
            // Reached both on success and after an error has been reported.
            this.View.SetStatusMessage("Ready");
        }
        /// <summary>
        /// Set through ObjectBuilder dependency injection; DoSearch and SetSearch both use it, so
        /// it must be set before either runs.
        /// </summary>
        [Dependency]
        public BibleSearchWorkItem BibleSearchWorkItem
        {
            set { bibleSearchWorkItem = value; }
            get { return bibleSearchWorkItem; }
        }

        private readonly BackgroundWorker bwDidYouMean = new BackgroundWorker();

        public void SetSearch(BibleSearchParameters Parameters)
        {
            SetSearch(Parameters.Text, Parameters.BibleID, Parameters.BookFrom, Parameters.BookTo);
        }
        /// <summary>
        /// Each nullable argument must hold a value, because .Value throws
        /// InvalidOperationException otherwise.
        /// </summary>
        public void SetSearch(string SearchWord, int? ZeroBasedBibleID, int? ZeroBasedBookFROM, int? ZeroBasedBookTO)
        {
            this.View.SetStatusMessage("Searching...");

            SearchResultWorkItem SearchResultWorkItem = BibleSearchWorkItem.WorkItems.AddNew<SearchResultWorkItem>();

            BibleSearchParameters Parameters = new BibleSearchParameters();
            Parameters.BookFrom = ZeroBasedBookFROM.Value;
            Parameters.BookTo = ZeroBasedBookTO.Value;
            Parameters.BibleID = ZeroBasedBibleID.Value;
            Parameters.Text = SearchWord;

            SearchResultWorkItem.Show(View.SearchResultWorkSpace, Parameters);

            // Copies the passed search back into the view's inputs after the results are shown.
            this.View.SetInitialValuesFromPassedInSearch(Parameters);
            this.View.SetStatusMessage("Ready");
        }

        #endregion

        #region Fields

        private BibleSearchWorkItem bibleSearchWorkItem;

        #endregion
    }
}
