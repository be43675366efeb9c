/*
 * Reads titled pictures from the tblMain table of a resource file in the maps folder under local
 * application data; a subclass names the file. ReadList returns the ID and title of every row,
 * ordered by title, and ReadItem returns one full row with its decoded picture. Both run SQL text
 * through GetDataTable over the connection opened in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Bible.Core.Common;
using Bible.Core.Data;

namespace Bible.SmartParts.Controls
{
    /// <summary>
    /// A maps/ resource whose tblMain holds titled pictures with their text (AtlasDomain is its pattern)
    /// </summary>
    public class PictureListDomain<TItem> where TItem : PictureItem, new()
    {
        private readonly OleDbConnection connection = null;

        protected PictureListDomain(string FileName)
        {
            string path = Path.Combine(Path.Combine(FolderHelper.LocalApplicationData, "maps"), FileName);
            // The connection is opened only when the file exists; otherwise it stays null.
            if (File.Exists(path))
            {
                connection = ConnectionHelper.GetConnection(path);
            }
        }

        protected List<TItem> ReadList()
        {
            DataTable dt = GetDataTable("Select ID,Title from tblMain Order by Title");
            List<TItem> ret = new List<TItem>();
            foreach (DataRow r in dt.Rows)
            {
                // List items carry only Title and ID; ReadItem fills Image and Details.
                TItem item = new TItem();
                item.Title = r["Title"].ToString();
                item.ID = (int)r["ID"];
                ret.Add(item);
            }
            return ret;
        }

        protected TItem ReadItem(int ID)
        {
            DataTable dt = GetDataTable("Select top 1 ID,Title,Details,Picture from tblMain where ID=" + ID);
            TItem item = new TItem();
            // The bytes of the Picture column are decoded into an Image through a MemoryStream. If
            // no row matches ID, Rows[0] throws.
            item.Image = System.Drawing.Image.FromStream(new MemoryStream((byte[])dt.Rows[0]["Picture"]));
            item.ID = (int)dt.Rows[0]["ID"];
            item.Title = dt.Rows[0]["Title"].ToString();
            item.Details = dt.Rows[0]["Details"].ToString();
            return item;
        }

        private DataTable GetDataTable(string SQL)
        {
            try
            {
                DataSet DSet = SqlHelper.ExecuteDataset(connection, CommandType.Text, SQL);
                if ((DSet != null) && (DSet.Tables.Count > 0)) return DSet.Tables[0]; else return null;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the SQL text in the message and the original
                // exception as the inner exception.
                throw new Exception(string.Format("GetDataTable: Unable to execute \n'{0}'", SQL), ex);
            }
        }
    }
}
