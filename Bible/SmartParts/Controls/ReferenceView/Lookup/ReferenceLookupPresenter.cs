/*
 * Drives a reference lookup view, loading its list of entries and its search results on two
 * background workers. Each completion handler re-invokes itself on the view's UI thread before
 * touching the view. Broker events for tab selection, chapter selection, HTML command clicks and
 * reference link clicks act only when this view is the active smart part of the "RefWorkSpace"
 * workspace, or when a link's TLA matches this reference. The injected ReferenceLookupBase
 * supplies the list, search HTML, topic entries and blank page. The list is loaded lazily, the
 * first time SetInitalViewState runs while hasDisplayedAtLeastOnce is false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.Events;
using Bible.Core.Error;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Bible.SmartParts.Core.Delgates;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.References.Base;
using System.Data;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Core.Events;
using Bible.SmartParts.Controls.TopicGuide;

namespace Bible.SmartParts.Controls.ReferenceView.Lookup
{
    public class ReferenceLookupPresenter : DisplayPresenter<IReferenceLookup>
    {
        #region BackGroundWorkers
        //POPULATE SEARCH
        private BackgroundWorker bwLoadSearchPicker = new BackgroundWorker();
        /// <summary>
        /// Runs on a worker thread. The completion handler casts the result to DataTable, so any
        /// other result type binds null.
        /// </summary>
        private void bwLoadSearchPicker_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving List of References");
            e.Result = item.GetLookupList();
        }
        private void bwLoadSearchPicker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the view is not a Control, nothing is bound and the status message is not reset
            // to "Ready".
            if (base.View is Control)
            {
                // On the UI thread it either reports the error or binds the table. From any other
                // thread it calls itself again through Invoke with the same arguments, so that
                // branch runs only on the UI thread.
                if (!((Control)base.View).InvokeRequired)
                {
                    if (e.Error != null)
                        ReportError.Show("Retrieving List of References", e.Error);
                    else
                        View.SearchPickerBindingSource.DataSource = e.Result as DataTable;
                    FireOnStatusMessage("Ready");
                }
                else
                {
                    //my fix to the problem of things still happening when form is closed
                    Application.DoEvents();
                    ((Control)base.View).Invoke(new DelegateRunWorkerCompletedEventArgs(bwLoadSearchPicker_RunWorkerCompleted), sender, e);
                }
            }
        }

        //GET SEARCH HTML
        private BackgroundWorker bwGetSearchHTML = new BackgroundWorker();
        private void bwGetSearchHTML_DoWork(object sender, DoWorkEventArgs e)
        {
            FireOnStatusMessage("Retrieving Search Results");
            // Clears the current reference and marks the display as a search before the query
            // runs. Both are set on the worker thread.
            CurrentBibleReference = null;
            CurrentDisplaySource = DisplaySource.Search;
            // The search text is read when the worker runs, not when the command was raised.
            e.Result = item.GetSearch(View.SearchText);
        }
        private void bwGetSearchHTML_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (base.View is Control)
            {
                if (!((Control)base.View).InvokeRequired)
                {
                    if (e.Error != null)
                        ReportError.Show("Retrieving Search Results", e.Error);
                    else
                        base.View.LoadHtmlIntoBrowserViaLocalFile(e.Result as string);
                    FireOnStatusMessage("Ready");
                }
                else
                {
                    //my fix to the problem of things still happening when form is closed
                    Application.DoEvents();
                    ((Control)base.View).Invoke(new DelegateRunWorkerCompletedEventArgs(bwGetSearchHTML_RunWorkerCompleted), sender, e);
                }
            }
        }
        #endregion BackGroundWorkers

        //PICKUP DEPENDENT ITEM
        private ReferenceLookupBase item;
        /// <summary>
        /// Once this is true, SetInitalViewState no longer starts the list load. It is set by
        /// SetInitalViewState itself and also by showing a topic entry from a link.
        /// </summary>
        private bool hasDisplayedAtLeastOnce = false;

        [Dependency]
        public ReferenceLookupBase Reference
        {
            // Write-only. Every handler dereferences item, so it must be injected before any event
            // arrives.
            set { item = value; }
        }

        #region WORKSPACE
        private IWorkspace workspace = null;
        public IWorkspace Workspace
        {
            get
            {
                if (null == workspace)
                {
                    // Looked up by name on the root work item the first time it is needed, then
                    // cached.
                    workspace = base.WorkItem.RootWorkItem.Workspaces["RefWorkSpace"];
                }

                return workspace;
            }
        }
        #endregion


        /// <summary>
        /// Constructor.  Wires up backgroundworkers.
        /// </summary>
        public ReferenceLookupPresenter()
        {
            bwLoadSearchPicker.DoWork += new DoWorkEventHandler(bwLoadSearchPicker_DoWork);
            bwLoadSearchPicker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwLoadSearchPicker_RunWorkerCompleted);

            bwGetSearchHTML.DoWork += new DoWorkEventHandler(bwGetSearchHTML_DoWork);
            bwGetSearchHTML.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetSearchHTML_RunWorkerCompleted);
        }

        #region Presenter Events
        [EventSubscription("event://Core.ForceBookChapterSelected", ThreadOption.UserInterface)]
        public void OnChapterSelected(object sender, ChapterSelectedArgs e)
        {
            // Only the active view reacts, so other reference views receiving the same broadcast
            // do nothing.
            if (base.View == Workspace.ActiveSmartPart)
            {
                SetInitalViewState();
            }
        }

        [EventSubscription("event://Core.CommandHTMLClick", ThreadOption.UserInterface)]
        public void OnCommandClick(object sender, CommandHTMLClickArgs e)
        {
            if (base.View == Workspace.ActiveSmartPart)
            {
                switch (e.CommandClickType)
                {
                    case CommandClickType.CLOSE:
                        // CLOSE resets the current reference to the user's saved book and chapter
                        // and blanks the browser.
                        CurrentBibleReference = BibleReference.GetBibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter);
                        View.LoadHtmlIntoBrowserViaLocalFile(item.GetBlank());
                        break;
                }
            }
        }

        [EventSubscription("event://Core.RefURLClick", ThreadOption.UserInterface)]
        public void OnRefURLClick(object sender, UrlArgs e)
        {
            if (base.View is Control)
            {
                //in the UI Thread
                if (!((Control)base.View).InvokeRequired)
                {
                    XtraUserControl smartPart = Workspace.ActiveSmartPart as XtraUserControl;

                    //process Internal link
                    LinkAnalyzer linkAnalyzer = new LinkAnalyzer(e.URL);
                    // Links whose TLA differs belong to another reference and are ignored. Of the
                    // matching links, only REF links are handled.
                    if (item.ReferenceInfo.TLA == linkAnalyzer.TLA)
                    {
                        if (linkAnalyzer.LinkType == LinkType.REF)
                        {
                            if (base.View != smartPart)
                            {
                                // Brings this view forward if another smart part is active.
                                Workspace.Activate(base.View);
                            }

                            base.View.LoadHtmlIntoBrowserViaLocalFile(item.GetTopicEntry(linkAnalyzer.ReferenceID));
                            // After this, a later tab selection skips SetInitalViewState, because
                            // it checks this flag.
                            hasDisplayedAtLeastOnce = true;
                        }
                    }

                }
                else
                {
                    //not in the UI Thread
                    //my fix to the problem of things still happening when form is closed
                    Application.DoEvents();
                    ((Control)base.View).Invoke(new DelegateURLArgs(OnRefURLClick), sender, e);
                }
            }

        }

        [EventSubscription("event://Core.REFTabSelected", ThreadOption.UserInterface)]
        public void OnREFTabChanged(object sender, SimpleIDArgs e)
        {
            if (base.View is Control)
            {
                //in the UI Thread
                if (!((Control)base.View).InvokeRequired)
                {
                    //make sure we are the View being requested
                    if (base.View == Workspace.ActiveSmartPart)
                    {
                        // Stores this reference's TLA in user preferences each time it becomes the
                        // active tab.
                        UserPrefs.Default.ReferenceTLA = item.ReferenceInfo.TLA;

                        //initial call to view, lazy load initial view items
                        if (!hasDisplayedAtLeastOnce)
                        {
                            SetInitalViewState();
                        } 
                    }

                }
                else
                {

                    //not in the UI Thread
                    //my fix to the problem of things still happening when form is closed
                    Application.DoEvents();
                    ((Control)base.View).Invoke(new DelegateSimpleIDArgs(OnREFTabChanged), sender, e);
                }
            }
        }

        private void SetInitalViewState()
        {
            //load the reference model only the first time it is created, or when a change occurs
            while (bwLoadSearchPicker.IsBusy) Application.DoEvents();

                if (!hasDisplayedAtLeastOnce)
                {

                    // The list arrives later through bwLoadSearchPicker_RunWorkerCompleted, while
                    // the blank page is shown straight away.
                    bwLoadSearchPicker.RunWorkerAsync();

                    //blank the view
                    View.LoadHtmlIntoBrowserViaLocalFile(item.GetBlank());
                }

            // Set synchronously, before the list has arrived, so repeat calls do not start another
            // load.
            hasDisplayedAtLeastOnce = true;
        }
        #endregion Presenter Events

        #region Presenter Handlers
        [CommandHandler("event://CommandsReference.QuickSearch")]
        public void OnQuickSearch(object sender, EventArgs e)
        {
            // An empty or whitespace-only entry starts no search.
            if (string.IsNullOrEmpty(View.SearchText)) return;

            //my fixfor running BW Async at times it is busy...wait a bit.
            while (bwGetSearchHTML.IsBusy) Application.DoEvents();

            // The HTML is shown by bwGetSearchHTML_RunWorkerCompleted, or an error is reported
            // there.
            bwGetSearchHTML.RunWorkerAsync();
        }

        /// <summary>
        /// No thread option is given, so this runs on the publisher's thread. It shows this view
        /// only when the requested TLA matches this reference.
        /// </summary>
        [EventSubscription("event://Core.ForceREFSelected")]
        public void ForceREFSelected(object sender, TLAArgs e)
        {
            if (item.ReferenceInfo.TLA == e.TLA) Workspace.Show(base.View);
        }

        [CommandHandler("event://CommandsReference.TopicGuide")]
        public void OnTopicGuide(object sender, EventArgs e)
        {
            // Each invocation adds a new TopicGuideWorkItem child and opens it in its own window.
            TopicGuideWorkItem tw = base.WorkItem.WorkItems.AddNew<TopicGuideWorkItem>();
            tw.ShowInWindow();
        }
        #endregion Presenter Handlers

    }
}
