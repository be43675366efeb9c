/*
 * Keeps a reader's verse lists in memory as a typed DataSet and moves them to and from an OLE DB
 * file, using SQL text built here and run through SqlHelper. LoadDataset must come first. It
 * empties both tables, remembers the connection and loads the lists of one Bible and then their
 * verses, turning the text keys into Guids, so every loaded row starts Unchanged. Save later
 * writes the rows' states back over that same connection: deletes first, then inserts, then
 * updates. It then accepts the written rows one by one while the accepting flag keeps a nested
 * Save from running. The nested table and row classes give typed access to the columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

using Bible.Core.Data;

namespace Bible.SmartParts.Controls.VerseList
{
    /// <summary>
    /// The reader's verse lists of one Bible (other/MyVerseLists.bix): VerseList holds the lists,
    /// VerseListDetail their verses (Book, Chapter and Verse zero based, with the reference and text shown),
    /// joined by the relation VerseListDetail (ListPK - ListFK). Deleting a list deletes its verses.
    /// </summary>
    public class VerseListDataset : DataSet
    {
        #region Fields
        /// <summary>
        /// The order must match the columns of VerseListDataTable. LoadDataRow takes the selected
        /// values by position, and insert and update pair names and values in this order.
        /// </summary>
        private const string ListColumns = "ListPK, BibleTLA, ListName, Description";
        /// <summary>
        /// The same rule holds for VerseListDetailDataTable; the first two entries are the keys
        /// that ToGuid converts on load.
        /// </summary>
        private const string DetailColumns = "ListDetailPK, ListFK, Book, Chapter, Verse, DisplayReference, DisplayText";
        private readonly VerseListDataTable tableVerseList;
        private readonly VerseListDetailDataTable tableVerseListDetail;
        /// <summary>
        /// Set by LoadDataset and reused by Save. It stays null when the dataset was loaded without
        /// a file, and Save then refuses to write changes.
        /// </summary>
        private OleDbConnection connection;
        /// <summary>
        /// True only while Save accepts rows, so a Save raised by that accepting returns at once.
        /// </summary>
        private bool accepting;
        #endregion

        #region Ctor
        public VerseListDataset()
        {
            DataSetName = "VerseListDataset";
            tableVerseList = new VerseListDataTable();
            tableVerseListDetail = new VerseListDetailDataTable();
            Tables.Add(tableVerseList);
            Tables.Add(tableVerseListDetail);
            // The relation also adds its default constraints, a unique ListPK and a foreign key on
            // ListFK, so a detail row must name a list already present. GetVerseListDetailRows
            // finds the verses by this relation's name.
            Relations.Add(new DataRelation("VerseListDetail", tableVerseList.ListPKColumn, tableVerseListDetail.ListFKColumn));
        }
        #endregion

        #region Properties
        public VerseListDataTable VerseList
        {
            get { return tableVerseList; }
        }

        public VerseListDetailDataTable VerseListDetail
        {
            get { return tableVerseListDetail; }
        }
        #endregion

        #region Load and Save
        /// <summary>
        /// Fills the dataset with the lists of the Bible TLA and their verses; Save writes to the same connection.
        /// </summary>
        public void LoadDataset(OleDbConnection Connection, string TLA)
        {
            connection = Connection;
            // Emptied even when no connection is given, so a missing file leaves both tables empty
            // rather than keeping earlier lists.
            Clear();
            if (connection == null)
                return;

            try
            {
                // Quoted by Literal, e.g. ABC gives 'ABC'. A null TLA gives BibleTLA=null, which
                // in SQL matches no row.
                string bible = Literal(TLA);
                DataSet lists = SqlHelper.ExecuteDataset(connection, CommandType.Text,
                    "select " + ListColumns + " from VerseList where BibleTLA=" + bible + " order by ListName");
                // The subquery limits the verses to the lists of the same Bible.
                DataSet details = SqlHelper.ExecuteDataset(connection, CommandType.Text,
                    "select " + DetailColumns + " from VerseListDetail where ListFK in (select ListPK from VerseList where BibleTLA=" + bible + ")");

                // Lists are loaded before their verses so that every detail row finds its parent
                // for the foreign key.
                foreach (DataRow row in lists.Tables[0].Rows)
                {
                    object[] values = row.ItemArray;
                    values[0] = ToGuid(values[0]);
                    // With acceptChanges true the row is Unchanged, so HasChanges is false right
                    // after loading. A row whose key is already present is updated, not
                    // duplicated.
                    tableVerseList.LoadDataRow(values, true);
                }
                foreach (DataRow row in details.Tables[0].Rows)
                {
                    object[] values = row.ItemArray;
                    // These are ListDetailPK and ListFK, in the DetailColumns order.
                    values[0] = ToGuid(values[0]);
                    values[1] = ToGuid(values[1]);
                    tableVerseListDetail.LoadDataRow(values, true);
                }
            }
            finally
            {
                // Closed even when a query or a key conversion throws; rows loaded before the
                // failure stay in the tables.
                connection.Close();
            }
        }

        /// <summary>
        /// Writes the changes to the file the dataset was loaded from.
        /// </summary>
        public void Save()
        {
            // (The view saves on a change of its current row, which accepting the changes can raise: they are written.)
            if (accepting || !HasChanges())
                return;
            // Only reached when there are changes, so a dataset without a file can still call Save
            // while unchanged.
            if (connection == null)
                throw new InvalidOperationException("My Verse Lists: other/MyVerseLists.bix is missing, the lists cannot be saved.");

            try
            {
                // Deleted rows only expose their Original values. Verses go before their lists so
                // the file keeps no verse of a removed list.
                foreach (DataRow row in RowsIn(tableVerseListDetail, DataRowState.Deleted))
                    Execute("delete from VerseListDetail where ListDetailPK=" + Literal(row["ListDetailPK", DataRowVersion.Original]));
                foreach (DataRow row in RowsIn(tableVerseList, DataRowState.Deleted))
                    Execute("delete from VerseList where ListPK=" + Literal(row["ListPK", DataRowVersion.Original]));

                // Lists are inserted before verses so a new verse's ListFK already names a stored
                // list.
                foreach (DataRow row in RowsIn(tableVerseList, DataRowState.Added))
                    Execute("insert into VerseList (" + ListColumns + ") values (" + string.Join(", ", Literals(row, ListColumns)) + ")");
                foreach (DataRow row in RowsIn(tableVerseListDetail, DataRowState.Added))
                    Execute("insert into VerseListDetail (" + DetailColumns + ") values (" + string.Join(", ", Literals(row, DetailColumns)) + ")");

                // Updates find the stored row by its original key; Sets writes every column, the
                // key included.
                foreach (DataRow row in RowsIn(tableVerseList, DataRowState.Modified))
                    Execute("update VerseList set " + Sets(row, ListColumns) + " where ListPK=" + Literal(row["ListPK", DataRowVersion.Original]));
                foreach (DataRow row in RowsIn(tableVerseListDetail, DataRowState.Modified))
                    Execute("update VerseListDetail set " + Sets(row, DetailColumns) + " where ListDetailPK=" + Literal(row["ListDetailPK", DataRowVersion.Original]));
            }
            finally
            {
                // If a statement throws, Save leaves here before accepting any row, so every row
                // keeps its state.
                connection.Close();
            }
            // Row by row: Mono's AcceptChanges of a table resets the views over it while the view saving may be
            // still answering a row's change (a grid then drops a deleted row twice).
            accepting = true;
            try
            {
                // RowsIn returns a separate list, so accepting a deleted row, which removes it
                // from table.Rows, does not disturb this loop. VerseList is accepted before
                // VerseListDetail, in the order the tables were added.
                foreach (DataTable table in Tables)
                    foreach (DataRow row in RowsIn(table, DataRowState.Deleted | DataRowState.Added | DataRowState.Modified))
                        row.AcceptChanges();
            }
            finally
            {
                // Reset even when accepting throws, so later Saves are not skipped.
                accepting = false;
            }
        }

        /// <summary>
        /// The rows of a table in one of the states (Mono's Select by DataViewRowState can still give a row added before AcceptChanges).
        /// </summary>
        private static List<DataRow> RowsIn(DataTable table, DataRowState state)
        {
            // The states are flags, and a row matches when its state shares any of them. For
            // example, Deleted | Added | Modified takes every changed row and no Unchanged one.
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in table.Rows)
                if ((row.RowState & state) != 0)
                    rows.Add(row);
            return rows;
        }

        private void Execute(string SQL)
        {
            // Each statement is sent separately on the connection remembered by LoadDataset.
            SqlHelper.ExecuteNonQuery(connection, CommandType.Text, SQL);
        }

        private static string Sets(DataRow row, string columns)
        {
            // For example, a list named Psalms with no description gives, after its quoted key,
            // BibleTLA='ABC', ListName='Psalms', Description=null.
            string[] names = Names(columns);
            string[] values = Literals(row, columns);
            for (int i = 0; i < names.Length; i++)
                values[i] = names[i] + "=" + values[i];
            return string.Join(", ", values);
        }

        private static string[] Literals(DataRow row, string columns)
        {
            // Reads each column's current value, in the order of the columns string.
            List<string> values = new List<string>();
            foreach (string name in Names(columns))
                values.Add(Literal(row[name]));
            return values.ToArray();
        }

        private static string[] Names(string columns)
        {
            // Splits on exactly comma-space, so the column constants must keep that separator.
            return columns.Split(new string[] { ", " }, StringSplitOptions.None);
        }

        private static string Literal(object value)
        {
            // Null and DBNull become the SQL word null, and an int stays bare, e.g. 3. Anything
            // else, Guids included, is quoted with inner quotes doubled, e.g. it's gives 'it''s'.
            if (value == null || value is DBNull)
                return "null";
            if (value is int)
                return value.ToString();
            return "'" + value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// The file keeps the keys as text
        /// </summary>
        private static object ToGuid(object value)
        {
            // Values that are already Guids or null pass through. Text not in a Guid format makes
            // the Guid constructor throw a FormatException, which ends LoadDataset.
            if (value == null || value is DBNull || value is Guid)
                return value;
            return new Guid(value.ToString());
        }
        #endregion

        #region VerseListDataTable
        /// <summary>
        /// Columns are added in ListColumns order, which LoadDataset relies on. The ListPK key lets
        /// LoadDataRow match rows by key.
        /// </summary>
        public class VerseListDataTable : DataTable
        {
            private DataColumn columnListPK;
            private DataColumn columnBibleTLA;
            private DataColumn columnListName;
            private DataColumn columnDescription;

            public VerseListDataTable()
                : base("VerseList")
            {
                columnListPK = Columns.Add("ListPK", typeof(Guid));
                columnBibleTLA = Columns.Add("BibleTLA", typeof(string));
                columnListName = Columns.Add("ListName", typeof(string));
                columnDescription = Columns.Add("Description", typeof(string));
                PrimaryKey = new DataColumn[] { columnListPK };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row a VerseListRow.
            /// </summary>
            public VerseListRow this[int index]
            {
                get { return (VerseListRow)Rows[index]; }
            }

            internal DataColumn ListPKColumn { get { return columnListPK; } }
            internal DataColumn BibleTLAColumn { get { return columnBibleTLA; } }
            internal DataColumn ListNameColumn { get { return columnListName; } }
            internal DataColumn DescriptionColumn { get { return columnDescription; } }

            /// <summary>
            /// Lets copies and clones of the table keep this typed class.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new VerseListDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(VerseListRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VerseListRow(builder);
            }
        }
        #endregion

        #region VerseListDetailDataTable
        /// <summary>
        /// Columns are added in DetailColumns order. ListDetailPK is the key, and ListFK points at
        /// a list through the dataset's relation.
        /// </summary>
        public class VerseListDetailDataTable : DataTable
        {
            private DataColumn columnListDetailPK;
            private DataColumn columnListFK;
            private DataColumn columnBook;
            private DataColumn columnChapter;
            private DataColumn columnVerse;
            private DataColumn columnDisplayReference;
            private DataColumn columnDisplayText;

            public VerseListDetailDataTable()
                : base("VerseListDetail")
            {
                columnListDetailPK = Columns.Add("ListDetailPK", typeof(Guid));
                columnListFK = Columns.Add("ListFK", typeof(Guid));
                columnBook = Columns.Add("Book", typeof(int));
                columnChapter = Columns.Add("Chapter", typeof(int));
                columnVerse = Columns.Add("Verse", typeof(int));
                columnDisplayReference = Columns.Add("DisplayReference", typeof(string));
                columnDisplayText = Columns.Add("DisplayText", typeof(string));
                PrimaryKey = new DataColumn[] { columnListDetailPK };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public VerseListDetailRow this[int index]
            {
                get { return (VerseListDetailRow)Rows[index]; }
            }

            internal DataColumn ListDetailPKColumn { get { return columnListDetailPK; } }
            internal DataColumn ListFKColumn { get { return columnListFK; } }
            internal DataColumn BookColumn { get { return columnBook; } }
            internal DataColumn ChapterColumn { get { return columnChapter; } }
            internal DataColumn VerseColumn { get { return columnVerse; } }
            internal DataColumn DisplayReferenceColumn { get { return columnDisplayReference; } }
            internal DataColumn DisplayTextColumn { get { return columnDisplayText; } }

            /// <summary>
            /// The new row is detached until AddVerseListDetailRow. It needs a ListDetailPK, since
            /// a key column allows no null once added, and a ListFK naming a list already in
            /// VerseList.
            /// </summary>
            public VerseListDetailRow NewVerseListDetailRow()
            {
                return (VerseListDetailRow)NewRow();
            }

            public void AddVerseListDetailRow(VerseListDetailRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new VerseListDetailDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(VerseListDetailRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VerseListDetailRow(builder);
            }
        }
        #endregion

        #region VerseListRow
        public class VerseListRow : DataRow
        {
            private readonly VerseListDataTable tableVerseList;

            internal VerseListRow(DataRowBuilder builder)
                : base(builder)
            {
                // Caches the typed table so each property reaches its column without a lookup by
                // name.
                tableVerseList = (VerseListDataTable)Table;
            }

            public Guid ListPK
            {
                // A DBNull here would fail the cast, but a key column cannot hold null once the
                // row is in the table.
                get { return (Guid)this[tableVerseList.ListPKColumn]; }
                set { this[tableVerseList.ListPKColumn] = value; }
            }

            public string BibleTLA
            {
                // A DBNull description reads as null here; IsDescriptionNull tests for it
                // directly.
                get { return this[tableVerseList.BibleTLAColumn] as string; }
                set { this[tableVerseList.BibleTLAColumn] = value; }
            }

            public string ListName
            {
                get { return this[tableVerseList.ListNameColumn] as string; }
                set { this[tableVerseList.ListNameColumn] = value; }
            }

            public string Description
            {
                get { return this[tableVerseList.DescriptionColumn] as string; }
                set { this[tableVerseList.DescriptionColumn] = value; }
            }

            public bool IsDescriptionNull()
            {
                return IsNull(tableVerseList.DescriptionColumn);
            }

            /// <summary>
            /// The verses of the list
            /// </summary>
            public VerseListDetailRow[] GetVerseListDetailRows()
            {
                // Follows the relation by name. Array.Copy casts each child into the typed array,
                // which holds because the detail table makes only VerseListDetailRow rows.
                DataRow[] rows = GetChildRows("VerseListDetail");
                VerseListDetailRow[] details = new VerseListDetailRow[rows.Length];
                Array.Copy(rows, details, rows.Length);
                return details;
            }
        }
        #endregion

        #region VerseListDetailRow
        public class VerseListDetailRow : DataRow
        {
            private readonly VerseListDetailDataTable tableVerseListDetail;

            internal VerseListDetailRow(DataRowBuilder builder)
                : base(builder)
            {
                tableVerseListDetail = (VerseListDetailDataTable)Table;
            }

            public Guid ListDetailPK
            {
                get { return (Guid)this[tableVerseListDetail.ListDetailPKColumn]; }
                set { this[tableVerseListDetail.ListDetailPKColumn] = value; }
            }

            public Guid ListFK
            {
                get { return (Guid)this[tableVerseListDetail.ListFKColumn]; }
                set { this[tableVerseListDetail.ListFKColumn] = value; }
            }

            public int Book
            {
                // The int casts fail on a DBNull value, so Book, Chapter and Verse must be set
                // before they are read.
                get { return (int)this[tableVerseListDetail.BookColumn]; }
                set { this[tableVerseListDetail.BookColumn] = value; }
            }

            public int Chapter
            {
                get { return (int)this[tableVerseListDetail.ChapterColumn]; }
                set { this[tableVerseListDetail.ChapterColumn] = value; }
            }

            public int Verse
            {
                get { return (int)this[tableVerseListDetail.VerseColumn]; }
                set { this[tableVerseListDetail.VerseColumn] = value; }
            }

            public string DisplayReference
            {
                // The display columns read as null when they hold DBNull; IsDisplayReferenceNull
                // and IsDisplayTextNull test that directly.
                get { return this[tableVerseListDetail.DisplayReferenceColumn] as string; }
                set { this[tableVerseListDetail.DisplayReferenceColumn] = value; }
            }

            public string DisplayText
            {
                get { return this[tableVerseListDetail.DisplayTextColumn] as string; }
                set { this[tableVerseListDetail.DisplayTextColumn] = value; }
            }

            public bool IsDisplayReferenceNull()
            {
                return IsNull(tableVerseListDetail.DisplayReferenceColumn);
            }

            public bool IsDisplayTextNull()
            {
                return IsNull(tableVerseListDetail.DisplayTextColumn);
            }
        }
        #endregion
    }
}
