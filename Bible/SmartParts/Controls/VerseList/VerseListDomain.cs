/*
 * Service that opens the verse-list database file under the user's local application data folder
 * and loads or saves its dataset. The connection is made only in the constructor, and only when
 * the file exists. The one dataset instance is loaded on each request and saved on demand.
 */
using System.Data.OleDb;
using System.IO;

using Bible.Core;
using Bible.Core.Common;
using Bible.Core.Data;

using Microsoft.Practices.CompositeUI;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.EventBroker;


namespace Bible.SmartParts.Controls.VerseList
{
    /// <summary>
    /// This is a CAB Service that encapsulates data access logic for creating and reading:
    ///  a Verse List
    /// </summary>
    [Service(AddOnDemand = true)]
    public class VerseListDomain
    {
        #region class variables
        private VerseListDataset dataset = new VerseListDataset();
        public OleDbConnection Connection = null;
        public string dbPath = "";

        public static object threadsafe = new object();
        #endregion
        #region Constructor
        public VerseListDomain() 
        {
            string path = Path.Combine( FolderHelper.LocalApplicationData,"other");
            dbPath = Path.Combine(path,"MyVerseLists.bix");
            // When the file is missing, Connection stays null and is passed to LoadDataset as
            // null.
            if (File.Exists(dbPath))
            {
                Connection = ConnectionHelper.GetConnection(dbPath);
            }
        }
        #endregion
        #region Methods

        public VerseListDataset GetVerseListDataset(string TLA)
        {
            // Every call returns the same dataset instance after loading it for the given TLA.
            dataset.LoadDataset(Connection,TLA);
            return dataset;

        }

        public void Save()
        {
            dataset.Save();
        }
        #endregion
    }
}
