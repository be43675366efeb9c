/*
 * Folder-tree and search panel for the interfaith texts, driven by an injected presenter that
 * pushes the tree, page HTML and scroll target in and reads the chosen row, path and search text
 * back. User actions reach the presenter only as commands on the injected work item: focusing a
 * tree node invokes TextFileSelected and clicking Search invokes Search.
 */
using System;
using System.Data;
using System.IO;
using Bible.Core.CommonUI.BaseControls;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.Interfaith
{
    [SmartPart]
    public partial class InterfaithView : BibleUserControl, IInterfaith
    {
        #region Construction

        public InterfaithView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void InterfaithView_Load(object sender, EventArgs e)
        {
            // a page loads itself blank when its tab is first shown: show each tab once now, before any text
            tabMain.SelectedTabPage = tabSearch;
            tabMain.SelectedTabPage = tabText;
            VisibilityOfButtons();
            // The presenter fills the view before the commands are wired, so a node focus change
            // raised while the tree is being filled does not yet invoke TextFileSelected.
            presenter.OnViewReady();
            WireUpCommands();
        }

        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closes the form that holds this view only when the base reports its container as a
            // workspace; elsewhere the button is hidden at load.
            if (IsFormContainerAWorkSpace)
                FindForm().Close();
        }

        #endregion

        #region Methods

        private void VisibilityOfButtons()
        {
            if (!IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        private void WireUpCommands()
        {
            workItem.Commands["command://CommandInterfaith.TextFileSelected"].AddInvoker(treeFolders, "FocusedNodeChanged");
            workItem.Commands["command://CommandInterfaith.Search"].AddInvoker(btnSearch, "ItemClick");
        }

        #endregion

        #region IInterfaith Members

        public void SetTreeDataSource(DataTable table)
        {
            // The table gives top folders a ParentID of -1, which matches the tree's RootValue, so
            // those rows become roots; ForceInitialize makes the tree build its nodes from the new
            // table at once.
            bsTree.DataSource = table;
            treeFolders.ForceInitialize();
        }

        public DataRow SelectedRow()
        {
            if (treeFolders.FocusedNode == null)
                return null;
            // Null when nothing is focused or the node's record is not a row view of the bound
            // table.
            DataRowView Row = treeFolders.GetDataRecordByNode(treeFolders.FocusedNode) as DataRowView;
            if (Row != null)
                return Row.Row;
            else
                return null;
        }

        public void SetViewHTML(string HTML)
        {
            tabMain.SelectedTabPage = tabText;
            htmlText.LoadHtmlIntoBrowserViaLocalFile(HTML);
        }

        public void SetSearchHTML(string HTML)
        {
            tabMain.SelectedTabPage = tabSearch;
            htmlSearch.LoadHtmlIntoBrowserViaLocalFile(HTML);
        }

        public string SearchText
        {
            get { return txtSearch.EditValue as string; }
        }

        /// <summary>
        /// The chosen folder (book), or the folder of the chosen text
        /// </summary>
        public string SelectedPath
        {
            get
            {
                DataRow Row = SelectedRow();
                if (Row == null)
                    return null;
                // A text row gives its own folder, so a search from a chosen text covers its whole
                // book: a Path of ...\Book\Text.txt yields ...\Book.
                if ((bool)Row["IsFile"])
                    return Path.GetDirectoryName((string)Row["Path"]);
                return (string)Row["Path"];
            }
        }

        public void ScrollIntoView(string anchor)
        {
            // Both "#INTERFAITH" and "INTERFAITH" reach the same named anchor.
            htmlText.NamedLinkScrollIntoView(anchor.TrimStart('#'));
        }

        #endregion

        #region Injected Dependencies

        private InterfaithPresenter presenter;

        [Dependency]
        public InterfaithPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        private InterfaithWorkItem workItem;

        [Dependency]
        public InterfaithWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion
    }
}
