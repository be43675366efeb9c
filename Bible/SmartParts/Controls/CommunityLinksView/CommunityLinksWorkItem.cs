/*
 * Shows the community links view. Show creates a new CommunityLinksView in this WorkItem's Items
 * collection and displays it in the given workspace under the title "Bible Community". Failures
 * are reported through ReportError rather than thrown.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.Core.Error;

namespace Bible.SmartParts.Controls.CommunityLinksView
{
    public class CommunityLinksWorkItem : WorkItem
    {
        private WorkItem parentWorkItem;
        [ServiceDependency]
        public WorkItem ParentWorkItem
        {
            get { return parentWorkItem; }
            set { parentWorkItem = value; }
        }

        public void Show(IWorkspace Workspace)
        {
            // A null workspace is ignored without any report.
            if (Workspace == null)
                return;

            try
            {
                // Each call adds another view instance to Items; none is reused.
                CommunityLinksView v = Items.AddNew<CommunityLinksView>();
                SmartPartInfo spi = new SmartPartInfo("Bible Community","");
                Workspace.Show(v, spi);
            }
             catch (Exception ex)
            {
                ReportError.Show("Error in Show(IWorkspace Workspace)", ex);
            }
        }
    }
}
