// Stand-in for DevExpress WinForms (DevExpress.XtraGrid), written from the program's calls.
// A GridControl is a DataGridView over its DataSource, showing the visible columns of its MainView
// (all fields when the view has none). The exports write the rows of the data source, in the view's
// columns, to real files: ExportToText tab-separated text, ExportToXls an Excel XML spreadsheet,
// ExportToRtf an RTF table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>The navigator bar under a grid; not shown.</summary>
    public class GridControlNavigator
    {
        public string Name { get; set; }
    }

    public class GridControl : DataGridView
    {
        private readonly List<BaseView> viewCollection = new List<BaseView>();
        private readonly List<RepositoryItem> repositoryItems = new List<RepositoryItem>();
        private readonly GridControlNavigator embeddedNavigator = new GridControlNavigator();
        private BaseView mainView;
        private IBindingList boundList;
        private string boundFields;
        private int focusedHandle = GridView.InvalidRowHandle;
        private TextBox newItemRow;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
            }
        }

        public List<BaseView> ViewCollection
        {
            get { return viewCollection; }
        }

        public List<RepositoryItem> RepositoryItems
        {
            get { return repositoryItems; }
        }

        public GridControlNavigator EmbeddedNavigator
        {
            get { return embeddedNavigator; }
        }

        public bool ShowOnlyPredefinedDetails { get; set; }

        public new string DataMember
        {
            get { return base.DataMember; }
            set { base.DataMember = value ?? string.Empty; }
        }

        /// <summary>The rows of the data source (what a row handle indexes), or null.</summary>
        internal IList BoundRows
        {
            get { return DataSource != null ? ListBindingHelper.GetList(DataSource, DataMember) as IList : null; }
        }

        internal int CurrentRowHandle
        {
            get
            {
                int index = CurrentCellAddress.Y;
                if (index < 0 || index >= Rows.Count)
                {
                    return GridView.InvalidRowHandle;
                }
                return index;
            }
        }

        private GridView View
        {
            get { return mainView as GridView; }
        }

        /// <summary>Shows the main view's columns and options over the data source now.</summary>
        public void ForceInitialize()
        {
            GridView view = View;
            object dataSource = DataSource;
            string dataMember = DataMember;
            // Bound again after the columns are made, so that every runtime maps them to the fields.
            base.DataSource = null;
            Columns.Clear();
            List<GridColumn> shown = ShownColumns();
            AutoGenerateColumns = shown.Count == 0;
            if (view != null)
            {
                ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
                RowHeadersVisible = view.OptionsView.ShowIndicator;
                AllowUserToAddRows = false;
                AutoSizeRowsMode = view.OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
                ShowNewItemRow(view);
            }
            // (Mono lacks GetListItemProperties with a data member: the list is taken first.)
            object list = dataSource != null ? ListBindingHelper.GetList(dataSource, dataMember) : null;
            PropertyDescriptorCollection fields = list != null ? ListBindingHelper.GetListItemProperties(list) : null;
            foreach (GridColumn column in shown)
            {
                PropertyDescriptor field = fields != null ? fields.Find(column.FieldName ?? string.Empty, true) : null;
                DataGridViewColumn gridColumn = field != null && (field.PropertyType == typeof(bool) || field.PropertyType == typeof(bool?))
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                gridColumn.Name = column.Name ?? column.FieldName;
                gridColumn.DataPropertyName = column.FieldName;
                gridColumn.HeaderText = column.Caption ?? column.FieldName;
                gridColumn.FillWeight = Math.Max(1, column.Width);
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
                if (column.ColumnEdit is RepositoryItemMemoEdit)
                {
                    gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                Columns.Add(gridColumn);
            }
            base.DataSource = dataSource;
            base.DataMember = dataMember ?? string.Empty;
            HookList();
            boundFields = FieldsOf(boundList);
            // The binding sources that follow this one's current row read their rows again (Mono's keep
            // the rows of the row that was current when the list was filled anew).
            BindingSource source = dataSource as BindingSource;
            if (source != null)
            {
                source.ResetBindings(false);
                // Controls bound to an empty list show nothing, as on .NET (Mono's bindings keep their last value).
                if (source.Count == 0)
                {
                    foreach (Binding binding in source.CurrencyManager.Bindings)
                    {
                        PropertyDescriptor property = TypeDescriptor.GetProperties(binding.Control)[binding.PropertyName];
                        if (!string.IsNullOrEmpty(Convert.ToString(property.GetValue(binding.Control))))
                        {
                            property.SetValue(binding.Control, null);
                        }
                    }
                }
            }
        }

        /// <summary>Writes the rows as tab-separated text, one line a row (the captions first when the view prints headers).</summary>
        public void ExportToText(string filePath)
        {
            StringBuilder text = new StringBuilder();
            foreach (string[] line in ExportLines())
            {
                for (int i = 0; i < line.Length; i++)
                {
                    line[i] = line[i].Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ');
                }
                text.Append(string.Join("\t", line)).Append("\r\n");
            }
            File.WriteAllText(filePath, text.ToString(), Encoding.UTF8);
        }

        /// <summary>Writes the rows as an Excel XML spreadsheet (one worksheet, a row per row, text cells).</summary>
        public void ExportToXls(string filePath)
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            xml.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            xml.Append(" <Worksheet ss:Name=\"Sheet1\">\r\n  <Table>\r\n");
            foreach (string[] line in ExportLines())
            {
                xml.Append("   <Row>");
                foreach (string cell in line)
                {
                    xml.Append("<Cell><Data ss:Type=\"String\">").Append(SecurityElement.Escape(cell)).Append("</Data></Cell>");
                }
                xml.Append("</Row>\r\n");
            }
            xml.Append("  </Table>\r\n </Worksheet>\r\n</Workbook>\r\n");
            File.WriteAllText(filePath, xml.ToString(), new UTF8Encoding(false));
        }

        /// <summary>Writes the rows as an RTF document holding one table, the columns as wide as the view's.</summary>
        public void ExportToRtf(string filePath)
        {
            List<GridColumn> shown = ShownColumns();
            int total = 0;
            foreach (GridColumn column in shown)
            {
                total += Math.Max(1, column.Width);
            }
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20\r\n");
            foreach (string[] line in ExportLines())
            {
                rtf.Append("\\trowd\\trgaph108");
                int right = 0;
                for (int i = 0; i < line.Length; i++)
                {
                    // A page is 9000 twips wide; the cells share it as the columns share the grid.
                    right += i < shown.Count && total > 0 ? 9000 * Math.Max(1, shown[i].Width) / total : 9000 / line.Length;
                    rtf.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append(right);
                }
                rtf.Append("\r\n");
                foreach (string cell in line)
                {
                    rtf.Append("\\pard\\intbl ").Append(RtfText(cell)).Append("\\cell\r\n");
                }
                rtf.Append("\\row\r\n");
            }
            rtf.Append("\\pard\r\n}");
            File.WriteAllText(filePath, rtf.ToString(), Encoding.ASCII);
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            HookList();
        }

        protected override void OnDataMemberChanged(EventArgs e)
        {
            base.OnDataMemberChanged(e);
            HookList();
        }

        /// <summary>
        /// Mono's CurrencyManager reads its old position while a binding source changes its list, and throws
        /// (IndexOutOfRangeException, "list position") when the grid moves its current cell then; that move is dropped.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            try
            {
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            int handle = CurrentRowHandle;
            if (handle == focusedHandle)
            {
                return;
            }
            int prev = focusedHandle;
            focusedHandle = handle;
            if (View != null)
            {
                View.RaiseFocusedRowChanged(prev, handle);
            }
        }

        /// <summary>
        /// The row for adding a row (the view's NewItemRowPosition), a text box in the column headers' place showing the
        /// view's NewItemRowText: the text typed there, on Enter or on leaving it, starts a row of the data source
        /// (InitNewRow), is put in the first shown column's field, and the row is ended. (Mono's own row for adding
        /// throws when the current cell leaves it.)
        /// </summary>
        private void ShowNewItemRow(GridView view)
        {
            bool shown = view.OptionsView.NewItemRowPosition != NewItemRowPosition.None;
            if (shown && newItemRow == null)
            {
                newItemRow = new TextBox { Width = ClientSize.Width, BorderStyle = BorderStyle.FixedSingle };
                newItemRow.Enter += delegate { if (newItemRow.ForeColor == SystemColors.GrayText) ShowNewItemRowText(false); };
                newItemRow.Leave += delegate { AddNewItemRow(); };
                Controls.Add(newItemRow);
            }
            if (newItemRow == null)
            {
                return;
            }
            newItemRow.Visible = shown;
            if (shown)
            {
                ColumnHeadersVisible = true;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                ColumnHeadersHeight = newItemRow.PreferredHeight;
                ShowNewItemRowText(!newItemRow.Focused);
            }
        }

        /// <summary>Enter in the row for adding a row adds the row (the grid would take it to move to the next row).</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && newItemRow != null && newItemRow.Focused)
            {
                AddNewItemRow();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (newItemRow != null)
            {
                newItemRow.Width = ClientSize.Width;
            }
        }

        private void ShowNewItemRowText(bool show)
        {
            newItemRow.ForeColor = show ? SystemColors.GrayText : SystemColors.WindowText;
            newItemRow.Text = show ? View.NewItemRowText : string.Empty;
        }

        private void AddNewItemRow()
        {
            List<GridColumn> shown = ShownColumns();
            string text = newItemRow.ForeColor == SystemColors.GrayText ? string.Empty : newItemRow.Text.Trim();
            if (text.Length == 0 || shown.Count == 0 || DataSource == null)
            {
                return;
            }
            ShowNewItemRowText(!newItemRow.Focused);
            CurrencyManager manager = (CurrencyManager)BindingContext[DataSource, DataMember];
            manager.AddNew();
            TypeDescriptor.GetProperties(manager.Current).Find(shown[0].FieldName, true).SetValue(manager.Current, text);
            int position = manager.Position;
            manager.EndCurrentEdit();
            // Mono's DataView tells of the row again as it is ended, and the grid shows it twice: the rows are bound again.
            if (Rows.Count != manager.Count)
            {
                ForceInitialize();
                if (position >= 0 && position < Rows.Count && Columns.Count > 0)
                {
                    CurrentCell = Rows[position].Cells[0];
                }
            }
        }

        /// <summary>The view's visible columns in VisibleIndex order.</summary>
        private List<GridColumn> ShownColumns()
        {
            List<GridColumn> shown = View != null ? View.Columns.FindAll(delegate(GridColumn column) { return column.Visible; }) : new List<GridColumn>();
            // A stable sort: columns of one VisibleIndex keep their order.
            List<GridColumn> sorted = new List<GridColumn>(shown);
            sorted.Sort(delegate(GridColumn a, GridColumn b)
            {
                int order = a.VisibleIndex.CompareTo(b.VisibleIndex);
                return order != 0 ? order : shown.IndexOf(a).CompareTo(shown.IndexOf(b));
            });
            return sorted;
        }

        /// <summary>The lines the exports write: the captions (when the view prints headers), then each row's field texts.</summary>
        private List<string[]> ExportLines()
        {
            List<string> fields = new List<string>();
            List<string> captions = new List<string>();
            foreach (GridColumn column in ShownColumns())
            {
                fields.Add(column.FieldName);
                captions.Add(column.Caption ?? column.FieldName);
            }
            if (fields.Count == 0)
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    fields.Add(column.DataPropertyName);
                    captions.Add(column.HeaderText);
                }
            }
            List<string[]> lines = new List<string[]>();
            if (View == null || View.OptionsPrint.PrintHeader)
            {
                lines.Add(captions.ToArray());
            }
            IList rows = BoundRows;
            if (rows == null)
            {
                return lines;
            }
            foreach (object row in rows)
            {
                DataRowView view = row as DataRowView;
                if (view != null && view.IsNew)
                {
                    continue;
                }
                string[] line = new string[fields.Count];
                for (int i = 0; i < fields.Count; i++)
                {
                    object value = DataRows.GetValue(row, fields[i]);
                    line[i] = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
                }
                lines.Add(line);
            }
            return lines;
        }

        private static string RtfText(string text)
        {
            StringBuilder rtf = new StringBuilder();
            foreach (char c in text.Replace("\r\n", "\n"))
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    rtf.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    rtf.Append("\\line ");
                }
                else if (c > 127)
                {
                    rtf.Append("\\u").Append((int)(short)c).Append('?');
                }
                else
                {
                    rtf.Append(c);
                }
            }
            return rtf.ToString();
        }

        /// <summary>The names of the fields of the rows of a list, or null.</summary>
        private static string FieldsOf(IList list)
        {
            if (list == null)
            {
                return null;
            }
            StringBuilder names = new StringBuilder();
            foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(list))
            {
                names.Append(field.Name).Append('|');
            }
            return names.ToString();
        }

        /// <summary>Follows the rows of the data source, to raise InitNewRow for a row the user starts.</summary>
        private void HookList()
        {
            IBindingList list = BoundRows as IBindingList;
            if (list == boundList)
            {
                return;
            }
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

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Rows of another kind (a binding source given its data at last): the columns are bound to their fields again,
            // which Mono's DataGridView does not do itself.
            if ((e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                && boundFields != null && FieldsOf(boundList) != boundFields)
            {
                ForceInitialize();
                return;
            }
            if (e.ListChangedType != ListChangedType.ItemAdded || View == null || e.NewIndex < 0 || e.NewIndex >= boundList.Count)
            {
                return;
            }
            DataRowView row = boundList[e.NewIndex] as DataRowView;
            if (row != null && row.IsNew)
            {
                View.RaiseInitNewRow(e.NewIndex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundList != null)
            {
                boundList.ListChanged -= OnListChanged;
                boundList = null;
            }
            base.Dispose(disposing);
        }
    }
}
