/*
 * Turns a failed OleDb SQL operation into either a user warning or a wrapped exception. When the
 * message mentions an updateable query, it shows an access-denied box naming the data source and
 * returns normally. Otherwise it throws with the caller tag, connection string and SQL, keeping
 * the original as the inner exception.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace Bible.Core.Common
{
    public class ExceptionHelper
    {
        public static void UpdateErrorMessage(string fromWhere, string sql, Exception e1, System.Data.OleDb.OleDbConnection connection)
        {
            if (e1.Message.Contains("Updateable Query"))
            {
                XtraMessageBox.Show(string.Format("Error:\n\nYou do not have rights to make changes to:\n{0}\n\nPlease either run this program as an Admin or contact your local computer guru and ask them to grant you Read/Write access to that folder.", connection.DataSource), "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                throw new Exception(String.Format("{2}: {0} running SQL={1}",
                          connection.ConnectionString,
                          sql,
                          fromWhere),
                        e1
                    );
            }
        }
    }
}
