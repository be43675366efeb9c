/*
 * Runs a query on an OleDb connection and returns the first result table, or null when the dataset
 * has none. Failures are rethrown wrapped with the SQL text, and the connection is closed
 * afterwards whether or not the query succeeded.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bible.Core.Data;

namespace Bible.SmartParts.Controls.BookReader
{
    public class Data
    {
        public static DataTable GetDataTable(OleDbConnection Connection, string SQL)
        {
            try
            {
                DataSet ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, SQL);

                if (ds != null && ds.Tables.Count > 0)
                    return ds.Tables[0];
                else
                    return null;
            }
            catch (Exception ex)
            {
                string errMesage = string.Format("GetDataTable: Unable to execute \n'{0}'", SQL);

                throw new Exception(errMesage, ex);
            }
            finally
            {
                Connection.Close();
            }
        }


    }
}
