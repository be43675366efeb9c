/*
 * Reads wood-engraving entries from Dore.bix, which sits in the "maps" folder under local
 * application data. The constructor opens a connection only when that file exists. GetList returns
 * the ID and title of each row sorted by title, and GetItem loads one row with its picture,
 * details and reference, adding the verse text for that reference. Both methods run their queries
 * through GetDataTable, which rethrows failures with the SQL text. DoreItem holds one entry and
 * can write its picture and reference text to the user's desktop.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Data;
using Bible.Core.Data;
using Bible.Core.Common;
using Microsoft.Practices.CompositeUI.EventBroker;
using Bible.Core.Events;
using Bible.SmartParts.Core.Events;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Bibles;

namespace Bible.SmartParts.Controls.DoreWoodCarving
{
    public class DoreDomain
    {
        /// <summary>
        /// Stays null when Dore.bix is missing, and the read methods then use it as it is.
        /// </summary>
        public OleDbConnection Connection = null;
        public DoreDomain()
        {
             string maps = Path.Combine(FolderHelper.LocalApplicationData, "maps");
             string dorebix =Path.Combine(maps,"Dore.bix");
            if (System.IO.File.Exists(dorebix))
            {
                Connection = ConnectionHelper.GetConnection(dorebix);
            }

        }


        #region Main Read Access

        public List<DoreItem> GetList()
        {
            // Reference is selected here, but the loop copies only Title and ID into each item.
            string SQL = "Select ID,Title, Reference from tblMain Order by Title";
            DataTable dt = GetDataTable(SQL);
            List<DoreItem> items = new List<DoreItem>();
            DoreItem item;
            foreach (DataRow dr in dt.Rows)
            {
                item = new DoreItem();
                item.Title = dr["Title"].ToString();
                // The cast needs the ID column to come back as an Int32 value.
                item.ID = (int)dr["ID"];
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Returns the first table of the result set, or null when the query produces no tables.
        /// Any exception is wrapped with the SQL text included.
        /// </summary>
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
            return null;
        }

        public DoreItem GetItem(int ID)
        {
            DoreItem thedore = new DoreItem();
            // ID is an int, so the concatenated filter is always numeric. "top 1" limits the
            // result to a single row.
            string sql = "Select top 1 ID,Title,Reference,Details,Picture from tblMain where ID=" + ID;
            DataTable dt = GetDataTable(sql);
            byte[] img = new byte[0];
            // Rows[0] needs the ID to match a row, and the Picture column must hold a byte array
            // for the cast to succeed.
            img = (byte[])dt.Rows[0]["Picture"];
            // The stream is left open because Image.FromStream needs its source stream for as long
            // as the image is used.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(img);
            thedore.Image = Image.FromStream(ms);
            thedore.Title = dt.Rows[0]["Title"].ToString();
            thedore.LinkHTML = dt.Rows[0]["Details"].ToString();
            LinkAnalyzer link = new LinkAnalyzer (dt.Rows[0]["Reference"].ToString());
            // Builds the raw reference text, then "<br>", then the verse range that the current
            // Bible returns for the reference parsed by LinkAnalyzer.
            thedore.Reference = string.Format("{0}<br>{1}",dt.Rows[0]["Reference"],BibleList.Current.GetVerseRange(link.BibleReference));
            return thedore;
        }

        #endregion Main Read Access

    }

    public class DoreItem
    {
        public string Title;
        public string LinkHTML;
        public Image Image;
        public string Reference;
        public int ID;
        /// <summary>
        /// Writes the picture and the Reference text as two files on the desktop that share one
        /// base name.
        /// </summary>
        public void SaveToDesktop()
        {
            try
            {
                string strDesktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Dots and colons are replaced first, then every invalid file-name character. For
                // example, "John 3:16" becomes "John 3_16".
                string strFilename = Title.Replace(".", "_").Replace(":", "_");
                foreach (char c in Path.GetInvalidFileNameChars())
                    strFilename = strFilename.Replace(c, '_');
                // The ".doc" file receives Reference as plain text, including any "<br>" markup
                // that GetItem put there.
                string strTxt = Path.Combine(strDesktop, strFilename + ".doc");
                string strJpg = Path.Combine(strDesktop, strFilename + ".jpg");
                
                Image.Save(strJpg);
                StreamWriter sw = File.CreateText(strTxt);
                sw.Write(this.Reference);
                sw.Close();
            }
            catch (Exception ex)
            {
                // Any failure, whether in the path, the image save or the text write, is rethrown
                // as "Unable to Save".
                throw new Exception("Unable to Save", ex);
            }
        }
        /// <summary>
        /// Returning the title makes lists bound to DoreItem objects display the title.
        /// </summary>
        public override string ToString()
        {
            return this.Title;
        }
    }
}
