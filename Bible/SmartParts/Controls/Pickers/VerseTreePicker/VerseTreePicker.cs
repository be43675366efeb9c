/*
 * Lists the chapters of a reference's book as tree roots with their verses beneath, selects the
 * reference's first verse, and passes any verse the user then picks to the Verse Guide.
 * SetBibleReference fills the tree from the presenter's chapter-verse table, and each node keeps
 * its DataRow in Tag. SelectedBibleReference rebuilds a reference from that row. The select
 * handler ignores selections made in code, so filling the tree never calls back into the guide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Bible.Constants;
using Bible.SmartParts.Controls.VerseGuide;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Controls.Pickers.VerseTreePicker
{
    /// <summary>
    /// The chapters of the chosen book and their verses; picking a verse shows it in the Verse Guide
    /// </summary>
    [SmartPart]
    public class VerseTreePicker : DevExpress.XtraEditors.XtraUserControl, IVerseTreePicker
    {
        private readonly TreeView tree = new TreeView();
        private VerseTreePickerPresenter presenter;
        private VerseGuideWorkItem verseGuideWorkItem;

        public VerseTreePicker()
        {
            tree.Dock = DockStyle.Fill;
            // Keeps the chosen verse highlighted when the tree loses focus.
            tree.HideSelection = false;
            tree.AfterSelect += tree_AfterSelect;
            Controls.Add(tree);
        }

        [CreateNew]
        public VerseTreePickerPresenter Presenter
        {
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        [ServiceDependency]
        public VerseGuideWorkItem VerseGuideWorkItem
        {
            set { verseGuideWorkItem = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            presenter.OnViewReady();
        }

        #region IVerseTreePicker Members

        /// <summary>
        /// Fills the tree with the chapters and verses of the reference's book and selects the reference
        /// </summary>
        public void SetBibleReference(BibleReference bibleReference)
        {
            if (bibleReference == null)
                return;
            presenter.WorkItem.Reference = bibleReference;
            Dictionary<int, TreeNode> chapters = new Dictionary<int, TreeNode>();
            TreeNode chosen = null;
            // The first verse of the reference is selected, or verse 0 when the reference names
            // none. For chapter 3 with verses 16 and 17, the row with ChapterID 3 and VerseID 16
            // is chosen.
            int verse = bibleReference.Verses.Count > 0 ? bibleReference.Verses[0] : 0;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (DataRow row in presenter.GetTableOfChapterVerses().Rows)
            {
                TreeNode node = new TreeNode(row["Name"].ToString());
                node.Tag = row;
                int parentID = (int)row["ParentID"];
                // A negative ParentID marks a chapter row. Its ID keys it for the verse rows that
                // follow, so each chapter row must come before its verses.
                if (parentID < 0)
                {
                    chapters[(int)row["ID"]] = node;
                    tree.Nodes.Add(node);
                }
                else
                {
                    chapters[parentID].Nodes.Add(node);
                    if ((int)row["ChapterID"] == bibleReference.ChapterID && (int)row["VerseID"] == verse)
                        chosen = node;
                }
            }
            tree.EndUpdate();
            if (chosen != null)
            {
                // EnsureVisible expands the chapter. Setting SelectedNode here raises AfterSelect
                // with an Unknown action, which the handler skips.
                chosen.EnsureVisible();
                tree.SelectedNode = chosen;
            }
        }

        public BibleReference SelectedBibleReference
        {
            get
            {
                if (tree.SelectedNode == null)
                    return null;
                DataRow row = (DataRow)tree.SelectedNode.Tag;
                return BibleReference.GetBibleReference((int)row["BookID"], (int)row["ChapterID"], (int)row["VerseID"]);
            }
        }

        #endregion

        /// <summary>
        /// A verse the user picks becomes the guide's reference
        /// </summary>
        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Chapter nodes have no parent and are skipped, and so is the case of a missing guide.
            if (e.Action == TreeViewAction.Unknown || e.Node.Parent == null || verseGuideWorkItem == null)
                return;
            // The reference is set before the command executes, so it is already in place when the
            // command runs.
            verseGuideWorkItem.ChosenBibleReference = SelectedBibleReference;
            verseGuideWorkItem.Commands[CommandVerseGuide.TypedInReference].Execute();
        }
    }
}
