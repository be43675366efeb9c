// Stand-in for DevExpress WinForms (DevExpress.XtraTreeList.Nodes), written from the program's calls.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : List<TreeListNode>
    {
    }

    /// <summary>A node of a TreeList: one row of its data source, shown by a TreeNode.</summary>
    public class TreeListNode
    {
        private readonly TreeListNodes nodes = new TreeListNodes();

        internal TreeListNode(TreeList treeList, int id, object row, TreeNode view)
        {
            TreeList = treeList;
            Id = id;
            Row = row;
            View = view;
            view.Tag = this;
        }

        public TreeList TreeList { get; private set; }

        /// <summary>The index of the node's row in the data source.</summary>
        public int Id { get; private set; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes
        {
            get { return nodes; }
        }

        public bool HasChildren
        {
            get { return nodes.Count > 0; }
        }

        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        public bool Expanded
        {
            get { return View.IsExpanded; }
            set
            {
                if (value)
                {
                    View.Expand();
                }
                else
                {
                    View.Collapse();
                }
            }
        }

        /// <summary>Any object the program keeps with the node.</summary>
        public object Tag { get; set; }

        /// <summary>True while the node is the tree's focused node; setting it focuses the node.</summary>
        public bool Selected
        {
            get { return TreeList.FocusedNode == this; }
            set
            {
                if (value)
                {
                    TreeList.FocusedNode = this;
                }
                else if (Selected)
                {
                    TreeList.FocusedNode = null;
                }
            }
        }

        internal object Row { get; private set; }

        internal TreeNode View { get; private set; }

        /// <summary>The value of a field (a field name or a TreeListColumn) of the node's row.</summary>
        public object GetValue(object column)
        {
            TreeListColumn treeColumn = column as TreeListColumn;
            return DataRows.GetValue(Row, treeColumn != null ? treeColumn.FieldName : column.ToString());
        }
    }
}
