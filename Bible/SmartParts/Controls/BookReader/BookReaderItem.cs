/*
 * Reads one book's OleDb database: the tblInfo header for the book's long name, tblMain records by
 * ID for display as HTML, and a navigation table built from record titles. The constructor gets
 * the connection, reads the header, then closes it; later queries reuse the same connection
 * object. Moving through records finds the neighbouring ID first and then renders that record. The
 * tree splits each title into up to three levels with the first regex that matches and links each
 * level to the one before it by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.SmartParts.Core.Common;
using System.Windows.Forms;

namespace Bible.SmartParts.Controls.BookReader
{
    public class BookReaderItem
    {
        /// <summary>
        /// Contructor to instantiate a passage object using patterns and
        /// current file
        /// </summary>
        public BookReaderItem(FileInfo Book)
        {
            //These patterns are used to split apart the dataRow.Tiltle values to dynamically create a tree part of the tab
            patterns.Add("^(?<First>Book\\s+\\d+), (?<Second>Chapter\\s+\\d+)");
            // Only the first matching pattern is used, so order decides the split; e.g. "Book 3,
            // Chapter 7" matches the first pattern and gives "Book 3" then "Chapter 7".
            patterns.Add("^(?<First>Chapter \\d+)(, )?(?<Second>Part \\d)");
            patterns.Add("^(?<First>Vol.+?),(?<Second>.+)");
            patterns.Add("^(?<First>.+),(?<Second>.+),(?<Third>.+)");
            patterns.Add("^(?<First>.+?), (?<Second>Ch\\. \\d{1,2}) (?<Third>.+)");
            patterns.Add("^(?<First>Book \\d{1,2})\\..+(?<Second>Chapter \\d{1,2})$");
            patterns.Add("^(?<First>Book \\d{1,2})\\..+(?<Second>Argument)$");
            patterns.Add("^(?<First>Book \\d{1,2})\\..+(?<Second>Chapter \\d{1,2})\\.(?<Third>.+)$");
            patterns.Add("^(?<First>Book \\d{1,2}),.+(?<Second>ch\\. \\d{1,2})");

            // The header must be read before LongName or ToString are used.
            connection = ConnectionHelper.GetConnection(Book);

            PopulateHeaderInfo();
        
            connection.Close();
        }

        private OleDbConnection connection;
        private string longName;
        private List<string> patterns = new List<string>();

        private void PopulateHeaderInfo()
        {
            string sql = "Select top 1 * from tblInfo";

            DataTable dt = Data.GetDataTable(connection, sql);

            // Expects tblInfo to hold at least one row.
            DataRow dr = dt.Rows[0];

            this.LongName = dr["LongName"].ToString();
        }

        public string LongName
        {
            get { return longName; }
            set { longName = value; }
        }        

        public OleDbConnection Connection
        {
            get
            {
                return connection;
            }
        }

        public string GetDisplayHTML(int? RowID)
        {
            // Without an ID the first row the query returns is shown.
            string sql = "select Top 1 * from tblMain";

            if (RowID.HasValue)
                sql = "select Top 1 * from tblMain where ID=" + RowID;

            DataTable dt = Data.GetDataTable(connection, sql);

            DataRow dr = dt.Rows[0];

            StringBuilder sb = new StringBuilder();

            sb.Append(HTML.NavButtonsHTML());

            // The heading pairs the book's long name with the record title.
            sb.AppendFormat("<h2>{0}<br><span>{1}</span></h2>", longName, dr["Title"]);

            // The record's own h2 tags are stripped so they don't compete with the heading built
            // above.
            sb.AppendLine(CleanHTML(dr["Comments"].ToString()));

            return sb.ToString();
        }

        /// <summary>
        /// Any Direction other than NEXT or PREVIOUS leaves tmpRowID at 0, so ID 0 is looked up.
        /// </summary>
        public string GetDisplayHTML(int? CurrentRowID, CommandClickType Direction)
        {
            int? tmpRowID = 0;
           
            switch (Direction)
            {
                case CommandClickType.NEXT:
                    // Comparisons with a null ID are false, so a null CurrentRowID goes to the
                    // else branch and stays null, which renders the first row. With IDs 1, 2, 5:
                    // NEXT from 2 gives 5, NEXT from 5 stays at 5.
                    if (CurrentRowID >= this.TopRecordID && CurrentRowID != null)
                        tmpRowID = TopRecordID;
                    else
                        tmpRowID = CurrentRowID == null ? null : (int?)SqlHelper.ExecuteScalar(connection, CommandType.Text, "select top 1 ID from tblMain where ID>" + CurrentRowID + " order by ID");
                    break;
                case CommandClickType.PREVIOUS:
                    // PREVIOUS from 5 gives 2; from 1 or null it gives the lowest ID, 1.
                    if (CurrentRowID > this.LowestRecordID && CurrentRowID!=null)
                        tmpRowID = CurrentRowID == null ? null : (int?)SqlHelper.ExecuteScalar(connection, CommandType.Text, "select top 1 ID from tblMain where ID<" + CurrentRowID + " order by ID desc");
                    else
                        tmpRowID = this.LowestRecordID; ;
                    break;
            }

            return this.GetDisplayHTML(tmpRowID);
        }

        private string CleanHTML(string html)
        {
            return html.Replace("<h2>", "").Replace("</h2>", "");
        }

        /// <summary>
        /// Each title's levels are added in order, so a level's parent name is always the level
        /// just before it.
        /// </summary>
        public DataTable TreeItems()
        {
            string sql = "Select ID,Title from tblMain order by ID ";

            DataTable dt = Data.GetDataTable(connection, sql);

            DataTable dtTree = GetNavigationTable();

            foreach (DataRow dr in dt.Rows)
            {
                int RowID = (int)dr["ID"];

                List<string> treeItems=ParseTreeItems(dr["Title"].ToString());

                for (int i = 0; i < treeItems.Count; i++)
                {
                   string prevTitle =null;
               
                    if(i>0)
                        prevTitle=treeItems[i-1];

                    this.AssignNode( dtTree, RowID,prevTitle, treeItems[i]);                    
                }
            }

            return dtTree;
        }

        private void AssignNode(DataTable dtTree, int RowID, string ParentTitle, string Title)
        {
            // Top-level names are added once, so several records share one root node, which keeps
            // the RowID of the first record that created it. Child rows are added for every
            // record.
            if (String.IsNullOrEmpty(ParentTitle))
            {
                if (FindNode(dtTree, Title) == null)
                    dtTree.Rows.Add(dtTree.Rows.Count + 1, null, RowID, Title);
            }
            else
            {
                // The parent is the first row with that name, or null when none is found.
                int? ParentRowID = FindNode(dtTree, ParentTitle);
                dtTree.Rows.Add(dtTree.Rows.Count + 1, ParentRowID, RowID, Title);
            }
        }

        private int? FindNode(DataTable dtTree, string Title)
        {
            int? retVal=null;
            // Apostrophes are doubled so names like "Paul's" stay valid inside the quoted filter
            // expression.
            DataRow[] rows=dtTree.Select(string.Format("[Name]='{0}'",Title.Replace("'","''")));

            if (rows != null && rows.Length > 0)
                retVal = (int)rows[0]["ID"];

            return retVal;
        }

        private List<string> ParseTreeItems(string titlesString)
        {

            List<string> splits = new List<string>();
            // Two passes turn runs of up to four spaces into one, so patterns with single spaces
            // still match.
            titlesString=titlesString.Replace("  "," ");
            titlesString=titlesString.Replace("  "," ");

            foreach (string pattern in patterns)
            {
               // ExplicitCapture keeps only the named groups, so the groups are the whole match
               // plus First/Second/Third.
               Regex regex = new Regex(pattern, RegexOptions.ExplicitCapture);

                 if (regex.IsMatch(titlesString))
                {
                    Match match=regex.Match(titlesString);

                    GroupCollection groups=match.Groups;

                    if (groups.Count > 0)
                    { 
                        foreach (Group group in groups)
                        {
                            // Group 0 is the whole match and is skipped by reference, leaving only
                            // the named parts in order.
                            if (group != match)
                                splits.Add(group.Value);
                        }
                    }
                    else
                    {
                        splits.Add(titlesString);
                    }
                    break;
                }
            }

            // An unmatched title becomes a single top-level node.
            if (splits.Count == 0)
                splits.Add(titlesString);


            return splits;
        }

        private DataTable GetNavigationTable()
        {
            DataTable dtTree = new DataTable();

            // ParentID is null for top-level rows; RowID is the tblMain ID the node opens.
            dtTree.Columns.AddRange(new DataColumn[]{
                    new DataColumn("ID", typeof(int)),
                    new DataColumn("ParentID", typeof(int)),
                    new DataColumn("RowID", typeof(int)),
                    new DataColumn("Name", typeof(String))
                });

            return dtTree;
        }

        /// <summary>
        /// Each read queries the database for the highest ID.
        /// </summary>
        public int TopRecordID
        {
            get
            {
                return (int)SqlHelper.ExecuteScalar(connection, CommandType.Text, "select top 1 ID from tblMain order by ID desc");
            }
        }

        /// <summary>
        /// Each read queries the database for the lowest ID.
        /// </summary>
        public int LowestRecordID
        {
            get
            {
                return (int)SqlHelper.ExecuteScalar(connection, CommandType.Text, "select top 1 ID from tblMain order by ID");
            }
        }


        /// <summary>
        /// Returns the long name read from tblInfo.
        /// </summary>
        public override string ToString()
        {
            return this.longName;
        }

    }


}
