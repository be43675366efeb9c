// Stands in for Microsoft Jet's OLE DB provider (System.Data.OleDb), which Mono lacks, over SQLite:
// fills a DataSet with typed columns, as Jet's adapter does.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Adds the result as table "Table" of the DataSet, opening and closing the connection when it is closed
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool wasClosed = connection.State != ConnectionState.Open;
            if (wasClosed)
                connection.Open();
            try
            {
                DataTable table = SelectCommand.Run(command =>
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        return Load(reader);
                    }
                });
                dataSet.Tables.Add(table);
                return table.Rows.Count;
            }
            finally
            {
                if (wasClosed)
                    connection.Close();
            }
        }

        private static DataTable Load(SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            Type[] types = new Type[count];
            for (int i = 0; i < count; i++)
                types[i] = JetSql.ColumnType(reader.GetFieldType(i));

            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                for (int i = 0; i < count; i++)
                    row[i] = JetSql.Value(reader.GetValue(i));
                rows.Add(row);
            }

            DataTable table = new DataTable("Table");
            for (int i = 0; i < count; i++)
            {
                // a column of an expression has no declared type: its values tell it
                Type type = types[i];
                foreach (object[] row in rows)
                {
                    if (!(row[i] is DBNull))
                    {
                        type = row[i].GetType();
                        break;
                    }
                }
                string name = reader.GetName(i);
                for (int n = 1; table.Columns.Contains(name); n++)
                    name = reader.GetName(i) + n;
                table.Columns.Add(name, type);
            }
            table.BeginLoadData();
            foreach (object[] row in rows)
                table.LoadDataRow(row, true);
            table.EndLoadData();
            return table;
        }

        public void Dispose()
        {
        }
    }
}
