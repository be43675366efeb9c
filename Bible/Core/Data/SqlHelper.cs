using System;
using System.Data;
using System.Data.OleDb;

namespace Bible.Core.Data
{
    /// <summary>
    /// Runs SQL on the program's Access (.bix, .mdb) files through Jet, opening the connection when it is closed
    /// </summary>
    public class SqlHelper
    {
        public static DataSet ExecuteDataset(OleDbConnection Connection, CommandType CommandType, string CommandText)
        {
            DataSet ds = new DataSet();
            using (OleDbCommand cmd = PrepareCommand(Connection, CommandType, CommandText))
            {
                // Fill closes the connection only when it opened it. Here the connection is
                // already open, so it stays open.
                new OleDbDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }

        public static object ExecuteScalar(OleDbConnection Connection, CommandType CommandType, string CommandText)
        {
            using (OleDbCommand cmd = PrepareCommand(Connection, CommandType, CommandText))
            {
                // Gives null when there are no rows and DBNull when the first value is null.
                return cmd.ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(OleDbConnection Connection, CommandType CommandType, string CommandText)
        {
            using (OleDbCommand cmd = PrepareCommand(Connection, CommandType, CommandText))
            {
                // Gives the rows affected, or -1 for statements that report none.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The callers close the connection between calls; it stays open after the call
        /// </summary>
        private static OleDbCommand PrepareCommand(OleDbConnection Connection, CommandType CommandType, string CommandText)
        {
            if (Connection == null)
                throw new ArgumentNullException("Connection");
            // Any state but Open goes to Open(), which throws when the file cannot be opened.
            if (Connection.State != ConnectionState.Open)
                Connection.Open();

            // CommandText runs as given, with no parameters, so any value placed in it must
            // already be escaped by the caller.
            OleDbCommand cmd = new OleDbCommand(CommandText, Connection);
            cmd.CommandType = CommandType;
            return cmd;
        }
    }
}
