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
         
        [CreateNew]
        public XtraWindowWorkspace SearchWindow
        {
            get { return searchWindow; }
            set { searchWindow = value; }
        }
        #endregion

        #region Fields
        private WorkItem parentWorkItem;
        private XtraWindowWorkspace searchWindow;

        private BookmarkView view;
        #endregion

        #region Show
        public void Show()
        {
            view = Items.AddNew<BookmarkView>();

            XtraWindowSmartPartInfo searchWindowInfo = new XtraWindowSmartPartInfo();
            searchWindowInfo.Dock = DockStyle.Fill;
            searchWindowInfo.Name = "Bible Chapter Bookmarks";
            searchWindowInfo.StartPosition = FormStartPosition.CenterScreen;
            searchWindowInfo.Title = "Bible Chapter Bookmarks";
            searchWindowInfo.ControlBox = true;
            searchWindowInfo.Icon = Bible.SmartParts.Properties.Resources.Info1;

            this.SearchWindow.Show(view, searchWindowInfo);
        }
        #endregion

        #region Show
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
