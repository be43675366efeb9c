// Stand-in for DevExpress WinForms (DevExpress.XtraTreeList), written from the program's calls.
// A TreeList is a TreeView of the rows of its DataSource (a DataTable, a list of objects, a BindingSource):
// each row is a node under the row whose KeyFieldName value equals its ParentFieldName value (at the top
// when there is none), showing the first visible column (else the first text field) and the image of its
// ImageIndexFieldName in SelectImageList. It is filled again when the DataSource or its list changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; private set; }

        public TreeListNode Node { get; private set; }
    }

    public class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior()
        {
            Editable = true;
        }

        /// <summary>Kept: the tree's cells are not edited.</summary>
        public bool Editable { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public TreeListOptionsSelection()
        {
            EnableAppearanceFocusedCell = true;
        }

        public bool EnableAppearanceFocusedCell { get; set; }
    }

    /// <summary>Kept: the tree shows one column and no lines between rows.</summary>
    public class TreeListOptionsView
    {
        public TreeListOptionsView()
        {
            ShowColumns = true;
            ShowHorzLines = true;
            ShowIndicator = true;
            ShowVertLines = true;
        }

        public bool ShowColumns { get; set; }

        public bool ShowHorzLines { get; set; }

        public bool ShowIndicator { get; set; }

        public bool ShowVertLines { get; set; }
    }

    /// <summary>Looks of parts of the tree; kept, not painted.</summary>
    public class TreeListAppearanceCollection
    {
        private readonly AppearanceObject focusedRow = new AppearanceObject();

        public AppearanceObject FocusedRow
        {
            get { return focusedRow; }
        }
    }

    /// <summary>The selected nodes: the focused one, or none.</summary>
    public class TreeListMultiSelection : List<TreeListNode>
    {
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        private readonly TreeListOptionsBehavior optionsBehavior = new TreeListOptionsBehavior();
        private readonly TreeListOptionsSelection optionsSelection = new TreeListOptionsSelection();
        private readonly TreeListOptionsView optionsView = new TreeListOptionsView();
        private readonly TreeListAppearanceCollection appearance = new TreeListAppearanceCollection();
        private readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        private readonly TreeListNodes nodes = new TreeListNodes();
        private readonly Dictionary<string, TreeListNode> nodesByKey = new Dictionary<string, TreeListNode>();
        private object dataSource;
        private IBindingList boundList;
        private TreeListNode focusedNode;
        private string keyFieldName = "ID";
        private string parentFieldName = "ParentID";
        private bool initializing;
        private bool filled;

        public TreeList()
        {
            HideSelection = false;
            ImageIndexFieldName = "ImageIndex";
        }

        /// <summary>Raised when another node (or none) becomes the focused one, by the user or the program.</summary>
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Fill();
            }
        }

        public string KeyFieldName
        {
            get { return keyFieldName; }
            set
            {
                keyFieldName = value;
                Fill();
            }
        }

        public string ParentFieldName
        {
            get { return parentFieldName; }
            set
            {
                parentFieldName = value;
                Fill();
            }
        }

        public string ImageIndexFieldName { get; set; }

        /// <summary>Kept: a row whose parent is not among the rows is a top node.</summary>
        public object RootValue { get; set; }

        public TreeListOptionsBehavior OptionsBehavior
        {
            get { return optionsBehavior; }
        }

        public TreeListOptionsSelection OptionsSelection
        {
            get { return optionsSelection; }
        }

        public TreeListOptionsView OptionsView
        {
            get { return optionsView; }
        }

        public TreeListAppearanceCollection Appearance
        {
            get { return appearance; }
        }

        /// <summary>The selected nodes: the focused node, or none.</summary>
        public TreeListMultiSelection Selection
        {
            get
            {
                TreeListMultiSelection selection = new TreeListMultiSelection();
                if (focusedNode != null)
                {
                    selection.Add(focusedNode);
                }
                return selection;
            }
        }

        /// <summary>The images of the nodes (an ImageList).</summary>
        public object SelectImageList
        {
            get { return ImageList; }
            // Anything but an ImageList, such as a DevExpress image collection, gives no images in
            // this stub, unlike DevExpress, which takes both.
            set { ImageList = value as ImageList; }
        }

        public List<TreeListColumn> Columns
        {
            get { return columns; }
        }

        /// <summary>The top nodes.</summary>
        public new TreeListNodes Nodes
        {
            get { return nodes; }
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set { SelectedNode = value != null ? value.View : null; }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Fill();
        }

        /// <summary>Fills the tree from the data source now if it has not been filled since the data changed (the focused node stays).</summary>
        public void ForceInitialize()
        {
            if (!filled)
            {
                bool wasInitializing = initializing;
                initializing = false;
                Fill();
                initializing = wasInitializing;
            }
        }

        /// <summary>The data source row of a node (a DataRowView for a DataTable).</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            return node != null ? node.Row : null;
        }

        /// <summary>Focuses the next node shown (the first when none is focused).</summary>
        public void MoveNext()
        {
            TreeNode next = SelectedNode != null ? SelectedNode.NextVisibleNode : (base.Nodes.Count > 0 ? base.Nodes[0] : null);
            if (next != null)
            {
                SelectedNode = next;
            }
        }

        /// <summary>Focuses the node shown before the focused one.</summary>
        public void MovePrev()
        {
            TreeNode prev = SelectedNode != null ? SelectedNode.PrevVisibleNode : null;
            if (prev != null)
            {
                SelectedNode = prev;
            }
        }

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            TreeListNode node;
            return keyID != null && nodesByKey.TryGetValue(keyID.ToString(), out node) ? node : null;
        }

        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            // Only rows with a key value are searched in this stub, so a row without one is never
            // found; DevExpress searches every node.
            foreach (TreeListNode node in nodesByKey.Values)
            {
                if (DataRows.SameValue(node.GetValue(fieldName), value))
                {
                    return node;
                }
            }
            return null;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SetFocusedNode(e.Node != null ? e.Node.Tag as TreeListNode : null);
        }

        private void SetFocusedNode(TreeListNode node)
        {
            if (node == focusedNode)
            {
                return;
            }
            TreeListNode oldNode = focusedNode;
            focusedNode = node;
            if (FocusedNodeChanged != null)
            {
                FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(oldNode, node));
            }
        }

        /// <summary>Builds the nodes from the rows; no node is focused afterwards, but on a reset of the same list the row focused before.</summary>
        private void Fill()
        {
            if (initializing)
            {
                filled = false;
                return;
            }
            filled = true;
            IBindingList list = dataSource != null ? ListBindingHelper.GetList(dataSource) as IBindingList : null;
            // a reset of the same list (a new sort, rows changed) keeps the focused row focused
            object keptKey = list != null && list == boundList && focusedNode != null ? DataRows.GetValue(focusedNode.Row, keyFieldName) : null;
            if (list != boundList)
            {
                if (boundList != null)
                {
                    boundList.ListChanged -= OnListChanged;
                }
                boundList = list;
                if (boundList != null)
                {
                    boundList.ListChanged += OnListChanged;
                }
            }
            IList rows = DataRows.GetRows(dataSource);
            string textField = TextField(rows);
            BeginUpdate();
            try
            {
                SelectedNode = null;
                base.Nodes.Clear();
                nodes.Clear();
                nodesByKey.Clear();
                List<TreeListNode> all = new List<TreeListNode>();
                for (int i = 0; i < rows.Count; i++)
                {
                    object text = DataRows.GetValue(rows[i], textField);
                    TreeListNode node = new TreeListNode(this, i, rows[i], new TreeNode(text != null ? text.ToString() : string.Empty));
                    object image = DataRows.GetValue(rows[i], ImageIndexFieldName);
                    if (image is int)
                    {
                        node.View.ImageIndex = (int)image;
                        node.View.SelectedImageIndex = (int)image;
                    }
                    object key = DataRows.GetValue(rows[i], keyFieldName);
                    if (key != null)
                    {
                        nodesByKey[key.ToString()] = node;
                    }
                    all.Add(node);
                }
                foreach (TreeListNode node in all)
                {
                    TreeListNode parent = FindNodeByKeyID(DataRows.GetValue(node.Row, parentFieldName));
                    if (parent != null && parent != node)
                    {
                        node.ParentNode = parent;
                        parent.Nodes.Add(node);
                        parent.View.Nodes.Add(node.View);
                    }
                    else
                    {
                        nodes.Add(node);
                        base.Nodes.Add(node.View);
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
            TreeListNode kept = FindNodeByKeyID(keptKey);
            if (kept != null)
            {
                focusedNode = kept; // the same row: the focus did not change
                SelectedNode = kept.View;
            }
            else
            {
                SetFocusedNode(null);
            }
        }

        /// <summary>The field shown: the first visible column, else the first column, else the first text field of the rows.</summary>
        private string TextField(IList rows)
        {
            TreeListColumn shown = null;
            foreach (TreeListColumn column in columns)
            {
                if (shown == null || (column.Visible && (!shown.Visible || column.VisibleIndex < shown.VisibleIndex)))
                {
                    shown = column;
                }
            }
            if (shown != null)
            {
                return shown.FieldName;
            }
            if (rows.Count > 0)
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(rows[0]))
                {
                    if (property.PropertyType == typeof(string))
                    {
                        return property.Name;
                    }
                }
            }
            return keyFieldName;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            Fill();
        }
    }
}
