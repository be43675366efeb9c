// Stands in for Microsoft Jet's OLE DB provider (System.Data.OleDb), which Mono lacks, over SQLite:
// the Jet connection string's Data Source names an SQLite file at the same path.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private SqliteConnection sqlite;

        static OleDbConnection()
        {
            JetFunctions.Register();
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        /// <summary>
        /// The Data Source of the connection string: the database file, as the program spelled it
        /// </summary>
        public string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = ConnectionString ?? "";
                object path;
                return builder.TryGetValue("Data Source", out path) ? (string)path : "";
            }
        }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : sqlite.State; }
        }

        internal SqliteConnection Sqlite
        {
            get { return sqlite; }
        }

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");

            string path = DataSource;
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            if (!File.Exists(path))
                throw new FileNotFoundException(string.Format("Could not find file '{0}'.", DataSource), DataSource);

            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = path;
            builder.FailIfMissing = true;
            sqlite = new SqliteConnection(builder.ConnectionString);
            sqlite.Open();
        }

        public void Close()
        {
            if (sqlite == null)
                return;
            sqlite.Dispose();
            sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
