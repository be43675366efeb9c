/*
 * Loads devotional databases and renders their readings as HTML. The domain's constructor scans
 * the devotionals folder for .bix files and wraps each in a DevotionalItem over an OleDb
 * connection. Each item reads its religion and titles from tblInfo when it is built. It then
 * queries tblMain by month and day to produce HTML for a single date or for a Monday-to-Sunday
 * week. If the folder does not exist, the item list stays empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

using Bible.Core.Data;
using Bible.Core.Common;
using Bible.Core.Enums;

namespace Bible.SmartParts.Controls.Devotionals
{
    public class DevotionalDomain
    {
        /// <summary>
        /// Filled once in the constructor. A file whose tblInfo query throws is still added,
        /// keeping the default religion and empty titles.
        /// </summary>
        public List<DevotionalItem> Items = new List<DevotionalItem>();

        public DevotionalDomain()
        {
            if (Directory.Exists(FolderHelper.DevotionalsFolder))
            {
                DirectoryInfo di = new DirectoryInfo(FolderHelper.DevotionalsFolder);
                foreach (FileInfo fi in di.GetFiles("*.bix"))
                {
                    Items.Add (new DevotionalItem(ConnectionHelper.GetConnection(fi)));
                }
            }
        }
    }

    public class DevotionalItem
    {
        public OleDbConnection Connection;
        public ReligionsEnum Religion = ReligionsEnum.Christianity;
        public string LongTitle = "";
        public string ShortTitle = "";

        public DevotionalItem(OleDbConnection Connection)
        {
            this.Connection = Connection;
            GetInformation();
        }

        public string GetSingleDate(DateTime Date)
        {
            // Matches on month and day only, so the same entry serves every year; for example, 29
            // February queries Month=2 and Day=29.
            string sql = string.Format("Select top 1 * from tblMain where Month={0} and Day={1}", Date.Month, Date.Day );
            DataSet ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, sql);

            string html = "Not Found";
            // The result is the literal "Not Found" unless exactly one row returns; the Devotion
            // column is placed into the HTML unchanged.
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count == 1)
            {
                DataRow row = ds.Tables[0].Rows[0];
                html = string.Format("<h2>{0}<br><span>({1}) {2}</span></h2>{3}", LongTitle, ReligionDisplayName(Religion), Date.ToString("ddd, MMM d"), row["Devotion"]);
            }

            return html;
        }

        public string GetWeek(DateTime Date)
        {
            // Steps back to the Monday of the date's week; for example, a Sunday on the 14th steps
            // back six days to Monday the 8th.
            while (Date.DayOfWeek != DayOfWeek.Monday)
                Date = Date.AddDays(-1);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("<h1>{0}</h1>{1}", LongTitle, ReligionDisplayName(Religion));
            // Runs one query per day for seven days; a day without exactly one matching row is
            // left out of the output.
            for (int i = 0; i < 7; i++)
            {
                string sql = string.Format("Select top 1 * from tblMain where Month={0} and Day={1}", Date.Month, Date.Day);
                DataSet ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, sql);
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count == 1)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    sb.AppendFormat("<h2>{0}</h2>{1}<p>", Date.ToString("ddd, MMM d"), row["Devotion"]);
                }
                Date = Date.AddDays(1);
            }

            return sb.ToString();
        }

        private void GetInformation()
        {
            string sql = string.Format("Select top 1 * from tblInfo");
            DataSet ds;
            try
            {
                ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, sql);
            }
            catch
            {
                ds = null; //bad bix type a file
            }

            // Without exactly one info row, the defaults remain: Christianity and empty titles.
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count == 1)
            {
                DataRow row = ds.Tables[0].Rows[0];
                Religion = EnumHelper.ConvertFromString<ReligionsEnum>(row["Religion"].ToString());
                LongTitle = row["LongName"].ToString();
                ShortTitle = row["ShortName"].ToString();
            }
        }

        /// <summary>
        /// Any enum value not listed maps to an empty string, so the heading shows no religion
        /// name.
        /// </summary>
        private string ReligionDisplayName(ReligionsEnum religionsEnum)
        {
            string returnValue = "";

            switch (religionsEnum)
            {
                case ReligionsEnum.Christianity: returnValue = "Christianity"; break;
                case ReligionsEnum.BahaiFaith: returnValue = "Baha'i Faith"; break;
                case ReligionsEnum.Buddhism: returnValue = "Buddhism"; break;
                case ReligionsEnum.Hinduism: returnValue = "Hinduism"; break;
                case ReligionsEnum.Judaism: returnValue = "Judaism"; break;
                case ReligionsEnum.Islam: returnValue = "Islam"; break;
            }

            return returnValue;
        }
    }
}
