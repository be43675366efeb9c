/*
 * Shows a search result view as a tab. Show stores the search parameters on this work item,
 * creates the view in its SmartParts collection, and shows it in the given tab workspace, with the
 * search text as caption and a search image. Null arguments throw to the caller; any later error
 * is reported through ReportError and not rethrown.
 */
using System;
using System.Drawing;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.Configuration;
using CABDevExpress;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using Bible.Core.Error;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Controls.BibleSearchView.SearchResult
{
    public class SearchResultWorkItem : WorkItem
    {
        #region Fields

        private WorkItem parentWorkItem;
        private BibleSearchParameters bibleSearchParameters;

        #endregion Fields        
        
        #region Properties

        /// <summary>
        /// The CAB builder fills this from a registered WorkItem service when this work item is
        /// built.
        /// </summary>
        [ServiceDependency]
        public WorkItem ParentWorkItem
        {
            get { return parentWorkItem; }
            set { parentWorkItem = value; }
        }

        public BibleSearchParameters BibleSearchParameters
        {
            get { return bibleSearchParameters; }
            set { bibleSearchParameters = value; }
        }

        #endregion Properties

        #region Builders

        public void Show(XtraTabWorkspace SearchTab, BibleSearchParameters Parameters)
        {
            // These checks sit outside the try block, so ArgumentNullException reaches the caller
            // instead of being reported and swallowed.
            if (SearchTab == null)
                throw new ArgumentNullException("SearchTab");
            if (Parameters == null)
                throw new ArgumentNullException("Parameters");

            try
            {
                // Set before AddNew so the parameters are already on the work item while the view
                // is being built.
                BibleSearchParameters = Parameters;
                SearchResultView view = SmartParts.AddNew<SearchResultView>();

                // The same search text serves as both the tab text and its description.
                XtraTabSmartPartInfo info = new XtraTabSmartPartInfo(Parameters.Text, Parameters.Text);
                info.Image = Resources.SearchLight;
                if (view != null && SearchTab != null)
                    SearchTab.Show(view, info);
            }
            catch (Exception E)
            {
                // The error is only displayed, so the caller cannot tell that no tab was shown.
                ReportError.Show("Error in Show(IWorkspace Workspace)", E);
            }
        }

        #endregion Builders      
    }
}
