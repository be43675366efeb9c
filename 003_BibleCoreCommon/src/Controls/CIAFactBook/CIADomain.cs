using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Bible.Core.Common;
using Bible.Core.Data;

namespace Bible.SmartParts.Controls.CIAFactBook
{
    public class CIADomain
    {
        public OleDbConnection Connection = null;

        public CIADomain()
        {
            string p = Path.Combine(FolderHelper.LocalApplicationData, "maps");
            string f = Path.Combine(p, "CIAFactBook.bix");
            if (File.Exists(f))
            {
                Connection = ConnectionHelper.GetConnection(f);
            }
        }

        public List<CIAItem> GetList()
        {
            string sql = "Select ID,Title from tblMain Order by Title";
            DataTable dt = GetDataTable(sql);
            List<CIAItem> ret = new List<CIAItem>();
            CIAItem item;
            foreach (DataRow r in dt.Rows)
            {
                item = new CIAItem();
                item.Title = r["Title"].ToString();
                item.ID = (int)r["ID"];
                ret.Add(item);
            }
            return ret;
        }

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

        public CIAItem GetItem(int ID)
        {
            CIAItem item = new CIAItem();
            string sql = "Select top 1 ID,Title,Details,Picture from tblMain where ID=" + ID;
            DataTable dt = GetDataTable(sql);
            byte[] img = (byte[])dt.Rows[0]["Picture"];
            MemoryStream ms = new MemoryStream(img);
            item.Image = System.Drawing.Image.FromStream(ms);
            item.ID = (int)dt.Rows[0]["ID"];
            item.Title = dt.Rows[0]["Title"].ToString();
            item.Details = dt.Rows[0]["Details"].ToString();
            return item;
        }
    }
}
