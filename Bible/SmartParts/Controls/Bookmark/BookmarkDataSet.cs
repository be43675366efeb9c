/*
 * Holds the bookmark table in memory and moves it to and from the local Access database through
 * OleDb. GetBookmarkTable loads every saved row as unchanged; the caller edits the table, then
 * Save writes deleted, added and changed rows in that order and accepts the changes. Rows added in
 * memory get negative IDs from the table's auto-increment, and Save swaps each for the ID the
 * database assigns, repointing children to a new folder ID first. Deleting any row moves the rows
 * under it to the top.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Bible.Core.Common;
using Bible.Core.Data;

namespace Bible.SmartParts.Controls.Bookmark
{
    /// <summary>
    /// The reader's chapter bookmarks and their folders, kept in the Bookmark table of Data/personal.mdb.
    /// A folder (ItemType 0, Book and Chapter -1) holds the bookmarks (ItemType 1) whose ParentID is its ID;
    /// ParentID 0 is the top. Book and Chapter are zero based. BibleTLA, Verses and Link are kept as given
    /// (the program leaves them empty).
    /// </summary>
    public class BookmarkDataSet : DataSet
    {
        #region Fields
        /// <summary>
        /// The database columns in the order Values returns them; ID is left out so the database
        /// assigns it on insert, and the update loop pairs these names with Values by position.
        /// </summary>
        private const string ColumnList = "ParentID, Book, Chapter, Title, Comment, BibleTLA, Verses, Link, ItemType";
        private readonly BookmarkDataTable tableBookmark;
        #endregion

        #region Ctor
        public BookmarkDataSet()
        {
            DataSetName = "BookmarkDataSet";
            tableBookmark = new BookmarkDataTable();
            Tables.Add(tableBookmark);
        }
        #endregion

        #region Properties
        public BookmarkDataTable Bookmark
        {
            get { return tableBookmark; }
        }

        private static string DatabasePath
        {
            get { return Path.Combine(Path.Combine(FolderHelper.LocalApplicationData, "Data"), "personal.mdb"); }
        }
        #endregion

        #region Load and Save
        /// <summary>
        /// All bookmarks and folders, as saved
        /// </summary>
        public static BookmarkDataTable GetBookmarkTable()
        {
            BookmarkDataSet dataSet = new BookmarkDataSet();
            using (OleDbConnection connection = ConnectionHelper.GetConnection(DatabasePath))
            {
                DataSet read = SqlHelper.ExecuteDataset(connection, CommandType.Text,
                    "select ID, " + ColumnList + " from Bookmark order by ID");
                foreach (DataRow row in read.Tables[0].Rows)
                {
                    // The select lists ID first and then ColumnList, the same order as the table's
                    // columns, so ItemArray fits; passing true accepts each row so only later
                    // edits count as changes.
                    dataSet.Bookmark.LoadDataRow(row.ItemArray, true);
                }
            }
            return dataSet.Bookmark;
        }

        /// <summary>
        /// Writes the table's changes: deleted rows are deleted, added ones inserted (they get the ID
        /// the database gives, and the bookmarks in an added folder follow it), changed ones updated.
        /// </summary>
        public static void Save(BookmarkDataTable table)
        {
            if (table == null)
                return;

            using (OleDbConnection connection = ConnectionHelper.GetConnection(DatabasePath))
            {
                // A deleted row's current values can no longer be read, so its ID comes from the
                // original version.
                foreach (DataRow row in table.Select("", "", DataViewRowState.Deleted))
                {
                    SqlHelper.ExecuteNonQuery(connection, CommandType.Text,
                        "delete from Bookmark where ID=" + row["ID", DataRowVersion.Original]);
                }

                // new rows have IDs below zero, -1 the first added
                foreach (BookmarkRow row in table.Select("", "ID desc", DataViewRowState.Added))
                {
                    // Sorting by ID desc inserts rows in the order they were added (-1, -2, ...),
                    // so a folder added before its bookmarks gets its real ID before they are
                    // written.
                    SqlHelper.ExecuteNonQuery(connection, CommandType.Text,
                        "insert into Bookmark (" + ColumnList + ") values (" + string.Join(", ", Values(row)) + ")");
                    // The new row's ID is taken as the largest ID in the table after the insert.
                    int newID = Convert.ToInt32(SqlHelper.ExecuteScalar(connection, CommandType.Text, "select max(ID) from Bookmark"));

                    // Children still carry the folder's temporary ID, so they are repointed before
                    // that ID changes. With folder -1 holding bookmark -2, if the folder gets 12,
                    // the bookmark's ParentID becomes 12 and it is then inserted with that value.
                    foreach (BookmarkRow child in table.Select("ParentID=" + row.ID))
                        child.ParentID = newID;
                    row.ID = newID;
                }

                // Added rows are updated as well, because a child added before its folder was
                // inserted with the negative ParentID and only now gets the real one; their IDs
                // were already replaced above.
                foreach (BookmarkRow row in table.Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent))
                {
                    // Split leaves a leading space on every name after the first, hence the Trim
                    // below.
                    string[] names = ColumnList.Split(',');
                    string[] values = Values(row);
                    string[] sets = new string[names.Length];
                    for (int i = 0; i < names.Length; i++)
                        sets[i] = names[i].Trim() + "=" + values[i];

                    SqlHelper.ExecuteNonQuery(connection, CommandType.Text,
                        "update Bookmark set " + string.Join(", ", sets) + " where ID=" + row.ID);
                }
            }
            // Drops the deleted rows and marks the rest unchanged, so a later Save does not write
            // them again.
            table.AcceptChanges();
        }

        /// <summary>
        /// The row's values in the order of ColumnList, as SQL literals
        /// </summary>
        private static string[] Values(BookmarkRow row)
        {
            // ParentID, Book, Chapter and ItemType are read through the int casts of the typed
            // row, so they must hold values; the text columns go through Literal and may be null.
            return new string[] {
                row.ParentID.ToString(), row.Book.ToString(), row.Chapter.ToString(),
                Literal(row["Title"]), Literal(row["Comment"]), Literal(row["BibleTLA"]),
                Literal(row["Verses"]), Literal(row["Link"]), row.ItemType.ToString() };
        }

        private static string Literal(object value)
        {
            // A missing value is written as SQL null; text has its single quotes doubled so it
            // stays one quoted literal, so it's becomes 'it''s'.
            if (value == null || value is DBNull)
                return "null";
            return "'" + value.ToString().Replace("'", "''") + "'";
        }
        #endregion

        #region BookmarkDataTable
        public class BookmarkDataTable : DataTable
        {
            private DataColumn columnID;
            private DataColumn columnParentID;
            private DataColumn columnBook;
            private DataColumn columnChapter;
            private DataColumn columnTitle;
            private DataColumn columnComment;
            private DataColumn columnItemType;

            public BookmarkDataTable()
                : base("Bookmark")
            {
                columnID = Columns.Add("ID", typeof(int));
                // New rows get IDs -1, -2, -3 and so on, which Save replaces with database IDs.
                columnID.AutoIncrement = true;
                columnID.AutoIncrementSeed = -1;
                columnID.AutoIncrementStep = -1;
                columnID.AllowDBNull = false;
                columnID.Unique = true;
                PrimaryKey = new DataColumn[] { columnID };
                columnParentID = Columns.Add("ParentID", typeof(int));
                columnBook = Columns.Add("Book", typeof(int));
                columnChapter = Columns.Add("Chapter", typeof(int));
                columnTitle = Columns.Add("Title", typeof(string));
                columnComment = Columns.Add("Comment", typeof(string));
                Columns.Add("BibleTLA", typeof(string));
                Columns.Add("Verses", typeof(string));
                Columns.Add("Link", typeof(string));
                columnItemType = Columns.Add("ItemType", typeof(int));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public BookmarkRow this[int index]
            {
                get { return (BookmarkRow)Rows[index]; }
            }

            internal DataColumn IDColumn { get { return columnID; } }
            internal DataColumn ParentIDColumn { get { return columnParentID; } }
            internal DataColumn BookColumn { get { return columnBook; } }
            internal DataColumn ChapterColumn { get { return columnChapter; } }
            internal DataColumn TitleColumn { get { return columnTitle; } }
            internal DataColumn CommentColumn { get { return columnComment; } }
            internal DataColumn ItemTypeColumn { get { return columnItemType; } }

            public BookmarkRow AddBookmarkRow(int ParentID, int Book, int Chapter, string Title, string Comment,
                string BibleTLA, string Verses, string Link, int ItemType)
            {
                BookmarkRow row = (BookmarkRow)NewRow();
                // The null for ID leaves the auto-increment value in place.
                row.ItemArray = new object[] { null, ParentID, Book, Chapter, Title, Comment, BibleTLA, Verses, Link, ItemType };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// The bookmarks of a deleted folder go to the top
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                // Runs for every row deleted, folder or bookmark. Rows whose ParentID is this
                // row's ID move to the top (ParentID 0); the row itself is skipped should its
                // ParentID equal its own ID.
                base.OnRowDeleting(e);
                BookmarkRow folder = (BookmarkRow)e.Row;
                foreach (BookmarkRow child in Select("ParentID=" + folder.ID))
                {
                    if (child != folder)
                        child.ParentID = 0;
                }
            }

            /// <summary>
            /// Copies and clones of this table are made as BookmarkDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new BookmarkDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(BookmarkRow);
            }

            /// <summary>
            /// Makes NewRow, and rows loaded or added, BookmarkRow instances, which the casts in
            /// this file rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BookmarkRow(builder);
            }
        }
        #endregion

        #region BookmarkRow
        public class BookmarkRow : DataRow
        {
            private readonly BookmarkDataTable tableBookmark;

            internal BookmarkRow(DataRowBuilder builder)
                : base(builder)
            {
                // The typed table is kept so the properties can reach its columns.
                tableBookmark = (BookmarkDataTable)Table;
            }

            public int ID
            {
                get { return (int)this[tableBookmark.IDColumn]; }
                set { this[tableBookmark.IDColumn] = value; }
            }

            public int ParentID
            {
                get { return (int)this[tableBookmark.ParentIDColumn]; }
                set { this[tableBookmark.ParentIDColumn] = value; }
            }

            public int Book
            {
                get { return (int)this[tableBookmark.BookColumn]; }
                set { this[tableBookmark.BookColumn] = value; }
            }

            public int Chapter
            {
                get { return (int)this[tableBookmark.ChapterColumn]; }
                set { this[tableBookmark.ChapterColumn] = value; }
            }

            public string Title
            {
                // The as cast gives null for a DBNull title, where the int properties would throw.
                get { return this[tableBookmark.TitleColumn] as string; }
                set { this[tableBookmark.TitleColumn] = value; }
            }

            public string Comment
            {
                get { return this[tableBookmark.CommentColumn] as string; }
                set { this[tableBookmark.CommentColumn] = value; }
            }

            public int ItemType
            {
                get { return (int)this[tableBookmark.ItemTypeColumn]; }
                set { this[tableBookmark.ItemTypeColumn] = value; }
            }
        }
        #endregion
    }
}
