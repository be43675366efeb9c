/*
 * Hosts one lazily created BibleTree view inside a CompositeUI work item and places it either into
 * a workspace under a given title or into a DevExpress popup container. Both Show methods share
 * the view field, so whichever runs first creates the view and later calls reuse it. Errors are
 * reported through ReportError rather than thrown.
 */
using System;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

using Microsoft.Practices.CompositeUI.EventBroker;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Bible.Core.CommonUI.Interfaces;

namespace Bible.SmartParts.Controls.BibleTree
{
    public class BibleTreeWorkItem : WorkItem, ICommonWorkItem
    {
        Microsoft.Practices.CompositeUI.WorkItem parentWorkItem;
        /// <summary>
        /// The CompositeUI container fills this property through the ServiceDependency attribute.
        /// </summary>
        [ServiceDependency]
        public WorkItem ParentWorkItem
        {
            get
            {
                return parentWorkItem;
            }
            set
            {
                parentWorkItem = value;
            }
        }
           
        BibleTree view = null;
        public void Show(IWorkspace Workspace, String Title)
        {
            // A null workspace makes the call a silent no-op, and no view is created.
            if (Workspace == null)
                return;

            try
            {
                if (view == null)
                    view = Items.AddNew<BibleTree>();
                Workspace.Show(view, new SmartPartInfo(Title, ""));
            }
            catch (Exception e)
            {
                Bible.Core.Error.ReportError.Show("Error in Show(IWorkspace Workspace,string Title)", e);
            }
        }

        internal void Show(PopupContainerControl popupControl)
        {
            try
            {
                if (view == null)
                    view = Items.AddNew<BibleTree>();
                // Fill docking makes the tree take up the whole popup area.
                view.Dock = DockStyle.Fill;
                popupControl.Controls.Add(view);
            }
            catch (Exception e)
            {
                Bible.Core.Error.ReportError.Show("Error in Show(PopupContainerControl popupControl)", e);
            }
        }
    }
}
