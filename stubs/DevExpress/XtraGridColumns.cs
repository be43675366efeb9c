// Stand-in for DevExpress WinForms (DevExpress.XtraGrid.Columns), written from the program's calls.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
        }

        /// <summary>False: the cells of the column are read-only.</summary>
        public bool AllowEdit { get; set; }
    }

    /// <summary>A field of the grid's rows shown as a column (the visible ones in VisibleIndex order, as wide as Width says in proportion).</summary>
    public class GridColumn
    {
        private readonly OptionsColumn optionsColumn = new OptionsColumn();

        public GridColumn()
        {
            VisibleIndex = -1;
            Width = 75;
        }

        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public int Width { get; set; }

        public int VisibleIndex { get; set; }

        /// <summary>The editor of the cells: a RepositoryItemMemoEdit makes them wrap.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public OptionsColumn OptionsColumn
        {
            get { return optionsColumn; }
        }

        /// <summary>True while VisibleIndex is 0 or more.</summary>
        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set { VisibleIndex = value ? Math.Max(0, VisibleIndex) : -1; }
        }
    }
}
