/*
 * Holds an OLE DB connection; it counts as valid whenever one is assigned, whether or not it is
 * open.
 */
using System.Data.OleDb;

namespace Bible.Core.Data
{
    public class ConnectionBase: IConnection
    {
        private OleDbConnection connection;
        public OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        public bool IsValidConnection
        {
            get { return !(Connection == null); }
        }

    }
}
