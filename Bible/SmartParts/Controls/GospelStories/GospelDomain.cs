using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Bible.Core.Common;
using Bible.Core.Data;

namespace Bible.SmartParts.Controls.GospelStories
{
    /// <summary>
    /// The gospel stories of other\stories.bix: tblMain holds the tree (ID, ParentKey, Title; a heading has ParentKey -1)
    /// and, for each story, its passage in Matthew, Mark, Luke and John (empty where that gospel does not tell it)
    /// </summary>
    public class GospelDomain
    {
        public OleDbConnection Connection = null;

        /// <summary>
        /// Connection stays null when other\stories.bix is missing; the work item checks the same
        /// file before this view is shown.
        /// </summary>
        public GospelDomain()
        {
            string fileName = Path.Combine(FolderHelper.LocalApplicationData, @"other\stories.bix");
            if (File.Exists(fileName))
            {
                Connection = ConnectionHelper.GetConnection(fileName);
            }
        }

        #region Main Read Access

        /// <summary>
        /// The headings and their stories, for the story tree (KeyFieldName ID, ParentFieldName ParentKey, root -1)
        /// </summary>
        public DataTable GetTreeView()
        {
            return GetDataTable("Select ID, ParentKey, Title from tblMain Order by ID");
        }

        /// <summary>
        /// True for a story, false for a heading of the tree
        /// </summary>
        public bool IsAStory(int ID)
        {
            // A missing ID and a heading (ParentKey -1) both give false.
            DataTable dt = GetDataTable("Select top 1 ParentKey from tblMain where ID=" + ID);
            return dt != null && dt.Rows.Count == 1 && Convert.ToInt32(dt.Rows[0]["ParentKey"]) != -1;
        }

        public string Matthew(int ID)
        {
            return GetGospel(ID, "Matthew");
        }

        public string Mark(int ID)
        {
            return GetGospel(ID, "Mark");
        }

        public string Luke(int ID)
        {
            return GetGospel(ID, "Luke");
        }

        public string John(int ID)
        {
            return GetGospel(ID, "John");
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The story's title and its passage in the one gospel
        /// </summary>
        private string GetGospel(int ID, string Gospel)
        {
            // Gospel is used as a column name, so only the four names passed by Matthew, Mark,
            // Luke and John may reach here.
            string sql = string.Format("Select top 1 Title, {0} from tblMain where ID={1}", Gospel, ID);
            DataTable dt = GetDataTable(sql);
            // A missing story gives the text "Not Found" as the page instead of an exception.
            if (dt == null || dt.Rows.Count == 0)
                return "Not Found";

            string passage = dt.Rows[0][Gospel].ToString();
            // A passage of only whitespace counts as empty and is replaced by a notice naming the
            // gospel.
            if (passage.Trim().Length == 0)
                passage = string.Format("<div class=infobox>{0} does not tell this story.</div>", Gospel);

            // For Mark this gives "<h2>title<br><span>Mark</span></h2>" followed by the passage.
            return string.Format("<h2>{0}<br><span>{1}</span></h2>{2}", dt.Rows[0]["Title"], Gospel, passage);
        }

        private DataTable GetDataTable(string SQL)
        {
            try
            {
                DataSet ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, SQL);
                if (ds != null && ds.Tables.Count > 0)
                    return ds.Tables[0];
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetDataTable: Unable to execute \n'{0}'", SQL), ex);
            }
            finally
            {
                // The connection is closed after every query, whether it succeeded or failed.
                if (Connection != null)
                    Connection.Close();
            }
            // Null when the query returned no table; callers check for it.
            return null;
        }

        #endregion
    }
}
