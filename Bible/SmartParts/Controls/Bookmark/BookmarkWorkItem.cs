/*
 * Work item that creates a bookmark view and shows it either in its own centered window or as a
 * tab in a given workspace. The CAB builder injects the parent work item and a new window
 * workspace through the attributed properties, so Show() relies on DisplayWindow having been set
 * by that build step. Each Show call adds a fresh BookmarkView to Items and keeps only the latest
 * one in the view field.
 */
using System;
using DevExpress.XtraTab;
using Microsoft.Practices.CompositeUI;
using CABDevExpress.Workspaces;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;
using CABDevExpress;
using Microsoft.Practices.CompositeUI.SmartParts;
using CABDevExpress.SmartPartInfos;
using System.Windows.Forms;

namespace Bible.SmartParts.Controls.Bookmark
{
    public class BookmarkWorkItem : WorkItem
    {
        #region Ctor
        public BookmarkWorkItem()
        {
        }
        #endregion

        #region Properties
        [ServiceDependency]
        public WorkItem ParentWorkItem
        {
            get { return parentWorkItem; }
            set { parentWorkItem = value; }
        }
         
        /// <summary>
        /// CreateNew makes the builder supply a fresh window workspace for this work item rather
        /// than looking up an existing one.
        /// </summary>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }
        #endregion

        #region Fields
        private WorkItem parentWorkItem;
        private XtraWindowWorkspace displayWindow;

        private BookmarkView view;
        #endregion

        #region Show
        public void Show()
        {
            view = Items.AddNew<BookmarkView>();

            XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();
            smartPartInfo.Dock = DockStyle.Fill;
            smartPartInfo.Name = "Bible Chapter Bookmarks";
            smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
            smartPartInfo.Title = "Bible Chapter Bookmarks";
            smartPartInfo.ControlBox = true;
            smartPartInfo.Icon = Bible.SmartParts.Properties.Resources.Info1;

            this.DisplayWindow.Show(view, smartPartInfo);
        }
        #endregion

        #region Show
        /// <summary>
        /// Shows the view as a tab titled Bookmarks. Unlike the parameterless overload, any failure
        /// is passed to ReportError.Show instead of propagating to the caller.
        /// </summary>
        public void Show(IWorkspace Workspace)
        {
            try
            {
                view = Items.AddNew<BookmarkView>();
                XtraTabSmartPartInfo xtraTabSmartPartInfo = new XtraTabSmartPartInfo("Bookmarks", "Bookmarks");
                xtraTabSmartPartInfo.Image = Bible.SmartParts.Properties.Resources.bookmark;
                Workspace.Show(view, xtraTabSmartPartInfo);
            }
            catch (Exception ex)
            {
                Bible.Core.Error.ReportError.Show("Error in Show(IWorkspace Workspace,Bible Bible)", ex);
            }
        }
        #endregion
    }
}
