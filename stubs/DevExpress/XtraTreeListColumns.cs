// Stand-in for DevExpress WinForms (DevExpress.XtraTreeList.Columns), written from the program's calls.
using System;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Kept: the tree's one column is not moved, sized or sorted by the user.</summary>
    public class TreeListOptionsColumn
    {
        public TreeListOptionsColumn()
        {
            AllowEdit = true;
            AllowMove = true;
            AllowMoveToCustomizationForm = true;
            AllowSize = true;
            AllowSort = true;
        }

        public bool AllowEdit { get; set; }

        public bool AllowMove { get; set; }

        public bool AllowMoveToCustomizationForm { get; set; }

        public bool AllowSize { get; set; }

        public bool AllowSort { get; set; }
    }

    /// <summary>A field of the tree's rows; the tree shows the first visible one as the node text.</summary>
    public class TreeListColumn
    {
        private readonly TreeListOptionsColumn optionsColumn = new TreeListOptionsColumn();

        public TreeListColumn()
        {
            VisibleIndex = -1;
        }

        public TreeListOptionsColumn OptionsColumn
        {
            get { return optionsColumn; }
        }

        public int MinWidth { get; set; }

        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public int Width { get; set; }

        public int VisibleIndex { get; set; }

        /// <summary>True while VisibleIndex is 0 or more.</summary>
        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set { VisibleIndex = value ? Math.Max(0, VisibleIndex) : -1; }
        }
    }
}
