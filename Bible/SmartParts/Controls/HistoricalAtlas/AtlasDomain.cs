/*
 * Reads the historical atlas from a local database file. The constructor opens a connection only
 * if the maps file exists. GetList returns each entry's ID and title, sorted by title, and GetItem
 * loads one entry with its picture. Both queries go through GetDataTable, which wraps any
 * execution failure together with the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Bible.Core.Common;
using Bible.Core.Data;

namespace Bible.SmartParts.Controls.HistoricalAtlas
{
    public class AtlasDomain
    {
        /// <summary>
        /// Stays null when the atlas file is missing at construction.
        /// </summary>
        public OleDbConnection Connection = null;

        public AtlasDomain()
        {
            string folder = Path.Combine(FolderHelper.LocalApplicationData, "maps");
            string fileName = Path.Combine(folder, "HistoricalAtlas.bix");
            if (File.Exists(fileName))
            {
                Connection = ConnectionHelper.GetConnection(fileName);
            }
        }

        public List<AtlasItem> GetList()
        {
            string sql = "Select ID,Title, details from tblMain Order by Title";
            DataTable dt = GetDataTable(sql);
            List<AtlasItem> ret = new List<AtlasItem>();
            AtlasItem item;
            foreach (DataRow r in dt.Rows)
            {
                item = new AtlasItem();
                item.Title = r["Title"].ToString();
                item.ID = (int)r["ID"];
                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Returns the first table of the result set, or null if there is none; failures are
        /// rethrown with the statement text and the original exception inside.
        /// </summary>
        private DataTable GetDataTable(string SQL)
        {
            try
            {
                DataSet DSet = SqlHelper.ExecuteDataset(Connection, CommandType.Text, SQL);
                if ((DSet != null) && (DSet.Tables.Count > 0)) return DSet.Tables[0]; else return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetDataTable: Unable to execute \n'{0}'", SQL), ex);
            }
        }

        public AtlasItem GetItem(int ID)
        {
            AtlasItem item = new AtlasItem();
            string sql = "Select top 1 ID,Title,Details,Picture from tblMain where ID=" + ID;
            DataTable dt = GetDataTable(sql);
            byte[] img = new byte[0];
            // The Picture column holds image bytes, which are decoded through a memory stream;
            // only the first row is read.
            img = (byte[])dt.Rows[0]["Picture"];
            System.IO.MemoryStream ms = new System.IO.MemoryStream(img);
            item.Image = System.Drawing.Image.FromStream(ms);
            item.Title = dt.Rows[0]["Title"].ToString();
            item.Details = dt.Rows[0]["Details"].ToString();
            return item;
        }
    }
    
    
}
