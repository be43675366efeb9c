/*
 * Shows the books and their chapters as a two-level tree built from a data table, and publishes
 * the book and chapter of a chapter the user picks as a global event. The injected presenter is
 * given this control as its view. The defaults passed to SetChapterChoiceDefaults are used only by
 * the next SetBindingSource, which selects the matching chapter after building the tree. That
 * selection is made in code, so tree_AfterSelect does not publish it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.BibleTree
{
    /// <summary>
    /// The navigator: the books of the Bible and their chapters; picking a chapter shows it
    /// </summary>
    [SmartPart]
    public class BibleTree : DevExpress.XtraEditors.XtraUserControl, IBibleTree
    {
        [EventPublication("event://Core.NewChapterSelected", PublicationScope.Global)]
        public event EventHandler<ChapterSelectedArgs> ChapterSelected;

        private readonly TreeView tree = new TreeView();
        private BibleTreePresenter presenter;
        private int defaultBook;
        private int defaultChapter;

        public BibleTree()
        {
            tree.Dock = DockStyle.Fill;
            // Keeps the chosen chapter highlighted after the tree loses focus.
            tree.HideSelection = false;
            tree.AfterSelect += tree_AfterSelect;
            Controls.Add(tree);
        }

        [CreateNew]
        public BibleTreePresenter Presenter
        {
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        #region IBibleTree Members

        public DataRow SelectedRow
        {
            // Each node's Tag holds the row it was built from, so the selected node gives back its
            // row; with nothing selected this is null.
            get { return tree.SelectedNode == null ? null : (DataRow)tree.SelectedNode.Tag; }
        }

        public void SetChapterChoiceDefaults(int BookID, int ChapterID)
        {
            defaultBook = BookID;
            defaultChapter = ChapterID;
        }

        /// <summary>
        /// Builds the tree from the rows (ID, ParentID, Name, Type, BookID, ChapterID) and selects the default chapter
        /// </summary>
        public void SetBindingSource(DataTable Source)
        {
            Dictionary<int, TreeNode> books = new Dictionary<int, TreeNode>();
            TreeNode chosen = null;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (DataRow row in Source.Rows)
            {
                TreeNode node = new TreeNode(row["Name"].ToString());
                node.Tag = row;
                int parentID = (int)row["ParentID"];
                // A negative ParentID marks a book row; its node is kept by ID so that later
                // chapter rows can find it.
                if (parentID < 0)
                {
                    books[(int)row["ID"]] = node;
                    tree.Nodes.Add(node);
                }
                else
                {
                    // A book row must come before its chapters in the table, or this lookup
                    // throws. Only chapter rows are compared with the defaults: with defaults 0
                    // and 3, the row whose BookID is 0 and ChapterID is 3 is chosen.
                    books[parentID].Nodes.Add(node);
                    if ((int)row["BookID"] == defaultBook && (int)row["ChapterID"] == defaultChapter)
                        chosen = node;
                }
            }
            tree.EndUpdate();
            if (chosen != null)
            {
                chosen.EnsureVisible();
                tree.SelectedNode = chosen;
            }
        }

        #endregion

        /// <summary>
        /// A chapter the user picks is shown in the Bible tabs
        /// </summary>
        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selections made in code, such as the default at the end of SetBindingSource, arrive
            // with Action Unknown and are ignored; rows whose Type is not C publish nothing
            // either.
            if (e.Action == TreeViewAction.Unknown || SelectedRow == null || (string)SelectedRow["Type"] != "C")
                return;
            if (ChapterSelected != null)
                ChapterSelected(this, new ChapterSelectedArgs((int)SelectedRow["BookID"], (int)SelectedRow["ChapterID"]));
        }
    }
}
