// Stands in for Microsoft Jet's OLE DB provider (System.Data.OleDb), which Mono lacks, over SQLite:
// runs the program's Jet SQL, translated by JetSql, and gives values typed as Jet gives them.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            CommandType = CommandType.Text;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public OleDbConnection Connection { get; set; }

        public int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// The first column of the first row; null when there is no row
        /// </summary>
        public object ExecuteScalar()
        {
            return Run(command =>
            {
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    return reader.FieldCount > 0 && reader.Read() ? JetSql.Value(reader.GetValue(0)) : null;
                }
            });
        }

        /// <summary>
        /// Runs the translated SQL on the open connection; a write that SQLite refuses
        /// fails with Jet's message for it, which the program looks for.
        /// </summary>
        internal T Run<T>(Func<SqliteCommand, T> run)
        {
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("Only CommandType.Text is supported: " + CommandType);
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command requires an open and available Connection.");

            using (SqliteCommand command = Connection.Sqlite.CreateCommand())
            {
                command.CommandText = JetSql.Translate(CommandText);
                try
                {
                    return run(command);
                }
                catch (SqliteException e) when (e.ErrorCode == SQLiteErrorCode.ReadOnly || e.ErrorCode == SQLiteErrorCode.CantOpen)
                {
                    throw new InvalidOperationException("Operation must use an Updateable Query.", e);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
