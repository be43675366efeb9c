/*
 * Answers map questions for Bible references from a local OLE DB database of locations and the
 * chapters that mention them. It also turns query results into a map HTML page. Installation is
 * detected by the presence of biblemaps.bix under the maps folder. The IsInstalled check also sets
 * dbPath, which GetConnection needs before it opens the lazily created connection. Callers pass
 * zero-based book and chapter numbers, and the queries add one because Reference stores them
 * one-based. Rows become GeoEntry objects that GeoTemplate renders, and a shared static lock
 * guards construction and Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using Bible.Core.Common;
using Bible.SmartParts.Core.Common;
using Bible.Core.Binders;
using System.ComponentModel;
using System.Resources;
using Bible.Core.Data;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;

namespace Bible.SmartParts.Controls.GeoCodedMapsView
{
    /// <summary>
    /// Registered as a CAB service created on demand. Instance keeps its own static object, which
    /// can differ from the one the container creates through the public constructor.
    /// </summary>
    [Service(AddOnDemand=true)]
    public class GeoCoderDomain
    {
        private static GeoCoderDomain instance;
     
        /// <summary>
        /// Opened on first use by GetConnection and kept for the object's lifetime.
        /// </summary>
        public OleDbConnection Connection = null;
        public static object threadsafe = new object();
        public string dbPath = "";
        /// <summary>
        /// Caches only a positive result; while false, each IsInstalled read checks the file again.
        /// </summary>
        private bool _isinstalled = false;
        
        public GeoCoderDomain()
        {
            // IsInstalled must run first because it sets dbPath, which GetConnection uses. When
            // the file is missing a warning is shown, but only if Config.ValidateRequiredFields
            // passes, which the inline comment ties to design-time use.
            lock (threadsafe)
            {
                
                if (IsInstalled)
                {
                    GetConnection();
                }
                else
                {
                    if (Config.ValidateRequiredFields()) //avoid Design-time issue
                        XtraMessageBox.Show("Bible Maps are missing. Please re-install the software or use the Download menu to download it.", "Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }

        }

        /// <summary>
        /// Takes the same lock as the constructor so only one instance is built. C# locks are
        /// reentrant, so the nested lock inside the constructor does not deadlock.
        /// </summary>
        public static GeoCoderDomain Instance()
        {
            lock (threadsafe)
            {
                if (instance == null)
                    instance = new GeoCoderDomain();
                return instance;
            }
        }

    
 

        /// <summary>
        /// Returns false without touching the database when the maps file is absent. Example:
        /// BookID 0 and ChapterID 2 query bookid=1 and chapterid=3, and any matching row makes the
        /// result true.
        /// </summary>
        public bool IsChapterHasGeoCodedMap(BibleReference bibleReference)
        {
            bool ret = false;

            if (!IsInstalled)
                return false;

            string SQL =string.Format(@"
                select top 1 ID 
                from [Reference] 
                where bookid={0} and chapterid={1}",
                bibleReference.BookID + 1, bibleReference.ChapterID + 1);

            
            // GetDataScalarInt gives null when no row comes back or the value does not parse as an
            // int.
            object result = GetDataScalarInt(SQL);
            if (result != null) ret = true;
            return ret;

        }

        private OleDbConnection GetConnection()
        {
            if (Connection == null)
                Connection = ConnectionHelper.GetConnection(new FileInfo(dbPath));
            return Connection;
        }
    
        /// <summary>
        /// Wraps any database failure in a new exception whose message carries the SQL text,
        /// keeping the original as the inner exception.
        /// </summary>
        private int? GetDataScalarInt(string SQL)
        {
            try
            {
                object result= SqlHelper.ExecuteScalar(GetConnection(), CommandType.Text, SQL);
                int value;
                if (result != null && int.TryParse(result.ToString(), out value))
                        return value;


                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetDataScalar: Unable to execute \n'{0}'", SQL), ex);
            }
        }
        /// <summary>
        /// Returns the first table of the result, or null if there is none. Failures are rewrapped
        /// with the SQL text, as in GetDataScalarInt.
        /// </summary>
        private DataTable GetDataTable(string SQL)
        {
            try
            {
                DataSet ds = SqlHelper.ExecuteDataset(GetConnection(), CommandType.Text, SQL);
                if (ds != null && ds.Tables.Count > 0)
                    return ds.Tables[0];
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetDataTable: Unable to execute \n'{0}'", SQL), ex);
            }
        }
        public DataTable GetLocationNamePicker()
        {
            string SQL = @"
            select  LocationID,
                    LocationName,
                    LocationModernName
            from [Location] 
            order by LocationName";

            return GetDataTable(SQL);
        }
        /// <summary>
        /// Maps each one-based BookID found in Reference to its English long name and a zero-based
        /// value. Example: BookID 1 reads bookNames[0] and stores 0. The cast requires BookID to
        /// come back as an int.
        /// </summary>
        public List<StringIntDataItem> BindableGeoMapBooks()
        {
            var binders = new List<StringIntDataItem>();
            string SQL = @"
                select  distinct BookID 
                from [Reference] 
                order by BookID";

            DataTable dt = GetDataTable(SQL);
            string[] bookNames = Bible.SmartParts.Properties.BookNames.Default.LongBookNames(Bible.Core.Enums.LanguageType.English);
            foreach (DataRow row in dt.Rows)
            {
                int zeroIndex = (int)row["BookID"] - 1;
                string bookName = bookNames[zeroIndex];
                binders.Add(new StringIntDataItem(bookName, zeroIndex));
            }

            return binders;

        }

        /// <summary>
        /// Takes a zero-based book and queries with the one-based ID. Each chapter shows its
        /// one-based number as text and stores the zero-based value, so chapter 5 becomes text "5"
        /// with value 4.
        /// </summary>
        public List<StringIntDataItem> BindableGeoMapChapters(int ZeroBasedBookID)
        {
            var binders = new List<StringIntDataItem>();
            
            string SQL = String.Format(@"
                select  distinct ChapterID 
                from [Reference] where BookID={0} 
                order by ChapterID", ZeroBasedBookID+1);

            DataTable dt = GetDataTable(SQL);

            int chapterNumber; //1 based
            foreach (DataRow row in dt.Rows)
            {
                chapterNumber = (int)row["ChapterID"];
                binders.Add(new StringIntDataItem(chapterNumber.ToString(), chapterNumber - 1)); //Store as zero based
            }

            return binders;

        }

 

        /// <summary>
        /// Collects every location the chapter references, using one-based keys as above, and
        /// renders them with the reference's large display text as the page title.
        /// </summary>
        public string GetMapHTML(BibleReference reference)
        {

            string SQL = string.Format(@"
                SELECT  LocationName, Description, Latitude,Longitude
                FROM Location INNER JOIN Reference ON Location.LocationID = Reference.LocationID
                where BookID={0} and chapterID={1};
                ",
                reference.BookID + 1, reference.ChapterID + 1);

            List<GeoEntry> geoEntires = GetGeoEntries(SQL);


            return GeoTemplate.GetHTML(geoEntires, reference.TextBibleReferenceLargeForDisplay);
        }

        /// <summary>
        /// Index counts rows from 0 in query order; GeoEntry writes it into each marker's abbr
        /// field.
        /// </summary>
        private List<GeoEntry> GetGeoEntries(string sql)
        {
            DataTable dt = GetDataTable(sql);

            List<GeoEntry> geoEntires = new List<GeoEntry>();
            int index = 0;
            foreach (DataRow row in dt.Rows)
            {
                geoEntires.Add(new GeoEntry(row["LocationName"].ToString(), row["Description"].ToString(), row["Latitude"].ToString(), row["Longitude"].ToString(),index));
                index++;
            }
            return geoEntires;
        }
        /// <summary>
        /// Uses the first row's name as the title, so the ID must match a location; with no row,
        /// geoEntires[0] throws.
        /// </summary>
        public string GetMapHTML(int locationID)
        {
            string sql = string.Format(@"
                SELECT  LocationName, Description, Latitude, Longitude
                FROM Location 
                where LocationID={0};
                ",
                locationID);

            List<GeoEntry> geoEntires = GetGeoEntries(sql);
            return GeoTemplate.GetHTML(geoEntires, geoEntires[0].Name);
        }


        /// <summary>
        /// Reading this property also sets dbPath to the maps database path. Once the file is
        /// found, later reads return true without checking again.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if (_isinstalled)
                    return true;

                string folder = Path.Combine(FolderHelper.LocalApplicationData, "maps");
                dbPath = Path.Combine(folder, "biblemaps.bix");
                _isinstalled = File.Exists(dbPath);
                return _isinstalled;   
            }
        }



    }
}
