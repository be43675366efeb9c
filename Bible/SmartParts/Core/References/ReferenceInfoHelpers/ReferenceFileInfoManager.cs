/*
 * Builds ReferenceFileInfo objects that describe a reference database file. GetReferenceFileInfo
 * reads the single row of tblInfo over an OleDb connection and maps its columns, including
 * language and three flags, into the object. The overload that takes only a FileInfo opens the
 * connection through ConnectionHelper and delegates. GetNormalReferenceFileInfo reads nothing and
 * fills in fixed literal texts, English, and the chapter-based flag alone.
 */
using System;
using Bible.SmartParts.Core.References;
using System.IO;
using System.Data.OleDb;
using System.Data;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.Core.Common;
using Bible.Core.Error;

namespace Bible.SmartParts.Core.References.ReferenceInfoHelpers
{
    /// <summary>
    /// Manages the acquisition of ReferenceInfos
    /// </summary>
    public static class ReferenceFileInfoManager
    {

        public static ReferenceFileInfo GetNormalReferenceFileInfo(FileInfo fileInfo, OleDbConnection Connection)
        {
            return new ReferenceFileInfo(
                "LongName",
                "ShortName",
                LanguageType.English,
                "Description",
                true,
                false,
                false,
                fileInfo,
                Connection);
        }

        public static ReferenceFileInfo GetReferenceFileInfo(FileInfo fileInfo)
        {
            OleDbConnection oConDir = ConnectionHelper.GetConnection(fileInfo);
            return GetReferenceFileInfo(fileInfo, oConDir);
        }

        /// <summary>
        /// Gets the reference info.
        /// </summary>
        /// <param name="fileInfo">The file info.</param>
        /// <param name="Connection">The connection.</param>
        public static ReferenceFileInfo GetReferenceFileInfo(FileInfo fileInfo, OleDbConnection Connection)
        {
            ReferenceFileInfo refInfo = null;
            DataSet ds = null;
            string strQueryInfo = "Select top 1 * from tblInfo";

            //Attempt to load the tblInfo values
            try
            {
                // A failing query, such as when the file has no tblInfo, is swallowed and treated
                // as no info.
                ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, strQueryInfo);
            }
            catch
            {
                ds = null;
            }

            //***************************
            //If we have info then load it
            //***************************
            try
            {
                // Only a result with exactly one row is used; otherwise null is returned.
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count == 1)
                {
                    // Language text is converted to LanguageType, and the three flags are cast
                    // straight to bool, so a null or non-bool value throws and is reported below.
                    DataRow row = ds.Tables[0].Rows[0];

                    //construct the refInfo
                    refInfo = new ReferenceFileInfo(
                        row["LongName"].ToString(),
                        row["ShortName"].ToString(),
                        EnumHelper.ConvertFromString<LanguageType>(row["Language"].ToString()),
                        row["Description"].ToString(),
                        (bool)row["IsChapterBase"],
                        (bool)row["IsLookupBase"],
                        (bool)row["IsPremiumContent"],
                        fileInfo, 
                        Connection);

                }
            }
            catch (System.Exception ex)
            {
                // The error is shown with the file name, and refInfo stays null.
                ReportError.Show("GetReferenceFileInfo: " + fileInfo.Name, ex); 
            }

            // Closed after both load attempts, including when the returned info was built with
            // this same connection.
            Connection.Close();
            return refInfo;
        }
    }
}
