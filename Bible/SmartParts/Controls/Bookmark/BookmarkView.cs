using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using DevExpress.XtraTreeList.Nodes;

using Bible.Core.Binders;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Controls.Bookmark
{
    /// <summary>
    /// The bookmarks: a tree of folders and chapter bookmarks, and the chosen one's title, folder and comment.
    /// Choosing a bookmark in the tree shows its chapter.
    /// </summary>
    [SmartPart]
    public partial class BookmarkView : Bible.Core.CommonUI.BaseControls.BibleUserControl, IBookmark
    {
        private BookmarkPresenter presenter;
        private BookmarkWorkItem workItem;
        private bool isLoading;
        private BookmarkDataSet.BookmarkRow shownRow;

        #region Constructor and OnLoad
        public BookmarkView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            WireUpCommands();

            // The commands are wired before the presenter fills the tree, so focus changes made
            // during that fill already reach the navigate command; IsLoading lets its handler tell
            // them apart from the reader's choice.
            presenter.OnViewReady();

            ConnectFormClosingToSave();
        }

        private void WireUpCommands()
        {
            // Moving the focus in the tree fires the same command as the Go To button, so choosing
            // a bookmark shows its chapter.
            WorkItem.Commands["command://NavigateToSelectedBookmark"].AddInvoker(treeBookmarks, "FocusedNodeChanged");
            WorkItem.Commands["command://NavigateToSelectedBookmark"].AddInvoker(btnGoTo, "ItemClick");
            WorkItem.Commands["command://NavigateToSelectedBookmark.AddBookmark"].AddInvoker(btnAddBookmark, "ItemClick");
            WorkItem.Commands["command://NavigateToSelectedBookmark.AddFolder"].AddInvoker(btnAddFolder, "ItemClick");
            WorkItem.Commands["command://NavigateToSelectedBookmark.DeleteSelected"].AddInvoker(btnDelete, "ItemClick");
            WorkItem.Commands["command://NavigateToSelectedBookmark.Save"].AddInvoker(btnSave, "ItemClick");
        }

        /// <summary>
        /// The window's bookmarks are saved when it closes; its work item ends with the view
        /// </summary>
        private void ConnectFormClosingToSave()
        {
            // The save is hooked to the form's closing only when IsFormContainerAWorkSpace is
            // true; otherwise closing does not save.
            if (this.IsFormContainerAWorkSpace)
                this.FindForm().FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    WorkItem.Commands["command://NavigateToSelectedBookmark.Save"].Execute();
                };

            this.Disposed += delegate(object sender, EventArgs e)
            {
                // WorkItem is null if the dependency was never injected.
                if (WorkItem != null)
                    WorkItem.Terminate();
            };
        }
        #endregion

        #region Properties
        [Dependency]
        public BookmarkPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                //Connect the view to the presenter
                presenter.View = this;
            }
        }

        [Dependency]
        public BookmarkWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        /// <summary>
        /// The chapter of the bookmark chosen in the tree; null for a folder or nothing chosen
        /// </summary>
        public BibleReference SelectedBibleReference
        {
            get
            {
                BookmarkDataSet.BookmarkRow row = GetCurrentRow();
                // A folder, or a bookmark whose Book or Chapter is negative, has no chapter to
                // show.
                if (row == null || row.ItemType != (int)BookmarkPresenter.ItemType.Item || row.Book < 0 || row.Chapter < 0)
                    return null;

                return new BibleReference(row.Book, row.Chapter);
            }
        }

        /// <summary>
        /// True while the view fills the tree or chooses a row itself (not the reader choosing a bookmark)
        /// </summary>
        public bool IsLoading
        {
            get { return isLoading; }
        }
        #endregion

        #region Methods
        public void SetBindingSource(BookmarkDataSet.BookmarkDataTable Table)
        {
            // The flag is set before the data source changes, so the focus moves while the tree
            // rebuilds are not taken as the reader's choice; the finally clears it even if binding
            // throws.
            isLoading = true;
            try
            {
                // This is cleared so that no row from the old table is chosen again or written to
                // by the editors.
                shownRow = null;
                bsBookmarks.DataSource = Table;
                treeBookmarks.ForceInitialize();
                ShowRow(GetCurrentRow());
            }
            finally
            {
                isLoading = false;
            }
        }

        /// <summary>
        /// The row chosen in the tree, or null
        /// </summary>
        public BookmarkDataSet.BookmarkRow GetCurrentRow()
        {
            if (treeBookmarks.FocusedNode == null)
                return null;

            DataRowView record = treeBookmarks.GetDataRecordByNode(treeBookmarks.FocusedNode) as DataRowView;
            // A deleted or detached row counts as nothing chosen.
            return record == null ? null : Alive(record.Row as BookmarkDataSet.BookmarkRow);
        }

        public void MoveFirst()
        {
            isLoading = true;
            try
            {
                if (treeBookmarks.Nodes.Count > 0)
                    treeBookmarks.FocusedNode = treeBookmarks.Nodes[0];
            }
            finally
            {
                isLoading = false;
            }
        }

        /// <summary>
        /// Chooses the row added last, to type its title
        /// </summary>
        public void MoveLast()
        {
            BookmarkDataSet.BookmarkDataTable table = bsBookmarks.DataSource as BookmarkDataSet.BookmarkDataTable;
            if (table == null || table.Count == 0)
                return;

            isLoading = true;
            try
            {
                // The table's last row is taken as the one added last and is found in the tree by
                // its ID key.
                TreeListNode node = treeBookmarks.FindNodeByKeyID(table[table.Count - 1]["ID"]);
                if (node != null)
                    treeBookmarks.FocusedNode = node;
            }
            finally
            {
                isLoading = false;
            }
            // The title editor gets the focus after the flag is cleared, so typing writes to the
            // row.
            txtTitle.Focus();
        }

        /// <summary>
        /// The editors write to the row as the reader types: its edit is ended here
        /// </summary>
        public void CommitEdits()
        {
            bsBookmarks.EndEdit();
        }

        private static BookmarkDataSet.BookmarkRow Alive(BookmarkDataSet.BookmarkRow row)
        {
            // The values of a deleted row can't be read, so such rows are passed on as null.
            if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                return null;
            return row;
        }

        /// <summary>
        /// Shows a row's title, folder and comment in the editors (none: empty and disabled).
        /// A bookmark may go into a folder or to the top; folders stay at the top.
        /// </summary>
        private void ShowRow(BookmarkDataSet.BookmarkRow row)
        {
            List<StringIntDataItem> folders = new List<StringIntDataItem>();
            // ID 0 stands for the top level, so a row whose ParentID is 0 shows "(top)".
            folders.Add(new StringIntDataItem("(top)", 0));

            BookmarkDataSet.BookmarkDataTable table = bsBookmarks.DataSource as BookmarkDataSet.BookmarkDataTable;
            if (table != null)
            {
                // Only folders are offered, sorted by title, so a bookmark can never be put under
                // another bookmark.
                foreach (DataRow folderRow in table.Select("ItemType=" + (int)BookmarkPresenter.ItemType.Folder, "Title"))
                {
                    BookmarkDataSet.BookmarkRow folder = (BookmarkDataSet.BookmarkRow)folderRow;
                    folders.Add(new StringIntDataItem(folder.Title, folder.ID));
                }
            }

            // The flag is restored rather than cleared because SetBindingSource calls this while
            // it already holds the flag. Setting the editors fires their EditValueChanged
            // handlers, and the flag keeps those from writing back into the row.
            bool wasLoading = isLoading;
            isLoading = true;
            try
            {
                shownRow = row;
                txtTitle.EditValue = row == null ? null : row.Title;
                txtComment.EditValue = row == null ? null : row.Comment;
                cboFolder.Properties.DataSource = folders;
                cboFolder.Properties.ForceInitialize();
                cboFolder.EditValue = row == null ? 0 : row.ParentID;
            }
            finally
            {
                isLoading = wasLoading;
            }
            gcDetails.Enabled = row != null;
            // A folder's parent can't be changed here, so folders stay at the top.
            cboFolder.Enabled = row != null && row.ItemType == (int)BookmarkPresenter.ItemType.Item;
        }

        /// <summary>
        /// Chooses in the tree again the row the editors show, after the tree was filled again
        /// </summary>
        private void FocusShownRow()
        {
            // If a node was chosen in the meantime, it is kept.
            if (treeBookmarks.FocusedNode != null)
                return;

            // The shown row was deleted: the editors are cleared and the first node is chosen.
            if (Alive(shownRow) == null)
            {
                ShowRow(null);
                MoveFirst();
                return;
            }

            isLoading = true;
            try
            {
                TreeListNode node = treeBookmarks.FindNodeByKeyID(shownRow.ID);
                if (node != null)
                    treeBookmarks.FocusedNode = node;
            }
            finally
            {
                isLoading = false;
            }
        }
        #endregion

        #region Events & Delegates
        /// <summary>
        /// The editors show the row chosen in the tree. When the tree is filled again (its rows changed)
        /// no node is chosen: the row the editors show is chosen again once the change is done.
        /// </summary>
        private void treeBookmarks_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null)
            {
                // BeginInvoke waits until the tree's refill is done, and it needs a window handle,
                // so nothing is deferred before the handle exists.
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(FocusShownRow));
                return;
            }

            BookmarkDataSet.BookmarkRow row = GetCurrentRow();
            // Showing the same row again would reset the editors while the reader is typing.
            if (row != shownRow)
                ShowRow(row);
        }

        private void txtTitle_EditValueChanged(object sender, EventArgs e)
        {
            string title = txtTitle.EditValue as string;
            // The title is written only when it differs, which avoids a needless edit of the row.
            if (!isLoading && Alive(shownRow) != null && shownRow.Title != title)
                shownRow.Title = title;
        }

        private void txtComment_EditValueChanged(object sender, EventArgs e)
        {
            string comment = txtComment.EditValue as string;
            if (!isLoading && Alive(shownRow) != null && shownRow.Comment != comment)
                shownRow.Comment = comment;
        }

        /// <summary>
        /// The reader puts the chosen bookmark into another folder
        /// </summary>
        private void cboFolder_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue can be null or not an int while the lookup finds no match; such values are
            // ignored.
            if (isLoading || Alive(shownRow) == null || shownRow.ItemType != (int)BookmarkPresenter.ItemType.Item || !(cboFolder.EditValue is int))
                return;

            if (shownRow.ParentID != (int)cboFolder.EditValue)
                shownRow.ParentID = (int)cboFolder.EditValue;
        }
        #endregion
    }
}
