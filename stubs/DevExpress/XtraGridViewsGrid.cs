// Stand-in for DevExpress WinForms (DevExpress.XtraGrid.Views.Grid), written from the program's calls.
// A GridView describes how its GridControl (a DataGridView) shows the rows: its columns, the options
// below, and the events the grid raises through it. A row handle is the index of the row in the data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Where the row for adding a row is shown (the stand-in's grid shows it first); None: rows cannot be added.</summary>
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    /// <summary>Raised when the user starts a new row; RowHandle is that row.</summary>
    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public class GridOptionsView
    {
        public GridOptionsView()
        {
            ShowColumnHeaders = true;
            ShowIndicator = true;
            ShowGroupPanel = true;
            ShowDetailButtons = true;
        }

        public NewItemRowPosition NewItemRowPosition { get; set; }

        /// <summary>True: each row is as high as its text needs.</summary>
        public bool RowAutoHeight { get; set; }

        public bool ShowColumnHeaders { get; set; }

        /// <summary>True: the row headers are shown.</summary>
        public bool ShowIndicator { get; set; }

        public bool ShowGroupPanel { get; set; }

        public bool ShowDetailButtons { get; set; }
    }

    public class GridOptionsSelection
    {
        public GridOptionsSelection()
        {
            EnableAppearanceFocusedCell = true;
        }

        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class GridOptionsPrint
    {
        public GridOptionsPrint()
        {
            PrintHeader = true;
        }

        /// <summary>True: the exports write the column captions first.</summary>
        public bool PrintHeader { get; set; }
    }

    /// <summary>Looks of parts of the grid; kept, not painted.</summary>
    public class GridViewAppearances
    {
        private readonly AppearanceObject selectedRow = new AppearanceObject();
        private readonly AppearanceObject focusedRow = new AppearanceObject();

        public AppearanceObject SelectedRow
        {
            get { return selectedRow; }
        }

        public AppearanceObject FocusedRow
        {
            get { return focusedRow; }
        }
    }

    /// <summary>Shows the rows of its GridControl in columns; the focused row is the grid's current row.</summary>
    public class GridView : BaseView
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = -2147483648;

        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        private readonly GridOptionsPrint optionsPrint = new GridOptionsPrint();
        private readonly GridViewAppearances appearance = new GridViewAppearances();

        public GridView()
        {
            NewItemRowText = string.Empty;
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event InitNewRowEventHandler InitNewRow;

        public List<GridColumn> Columns
        {
            get { return columns; }
        }

        /// <summary>The text shown in the row for adding a row.</summary>
        public string NewItemRowText { get; set; }

        public GridOptionsView OptionsView
        {
            get { return optionsView; }
        }

        public GridOptionsSelection OptionsSelection
        {
            get { return optionsSelection; }
        }

        public GridOptionsPrint OptionsPrint
        {
            get { return optionsPrint; }
        }

        public GridViewAppearances Appearance
        {
            get { return appearance; }
        }

        /// <summary>The data source index of the current row, InvalidRowHandle for none.</summary>
        public int FocusedRowHandle
        {
            get { return GridControl != null ? GridControl.CurrentRowHandle : InvalidRowHandle; }
        }

        /// <summary>The DataRow at a row handle, or null.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            IList rows = GridControl != null ? GridControl.BoundRows : null;
            if (rows == null || rowHandle < 0 || rowHandle >= rows.Count)
            {
                return null;
            }
            DataRowView view = rows[rowHandle] as DataRowView;
            return view != null ? view.Row : rows[rowHandle] as DataRow;
        }

        /// <summary>Puts the value being edited in its row.</summary>
        public void CloseEditor()
        {
            if (GridControl != null)
            {
                GridControl.EndEdit();
            }
        }

        internal void RaiseFocusedRowChanged(int prevHandle, int handle)
        {
            if (FocusedRowChanged != null)
            {
                FocusedRowChanged(this, new FocusedRowChangedEventArgs(prevHandle, handle));
            }
        }

        internal void RaiseInitNewRow(int handle)
        {
            if (InitNewRow != null)
            {
                InitNewRow(this, new InitNewRowEventArgs(handle));
            }
        }
    }
}
