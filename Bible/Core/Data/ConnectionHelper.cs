/*
 * Builds Jet OLE DB connections from a file path. It also reports which Jet engine files are
 * present in the Windows system folder, for error reports. The connections are returned unopened,
 * and the caller owns and disposes them.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;

namespace Bible.Core.Data
{
    /// <summary>
    /// Opens the program's Access (.bix, .mdb) files through Jet
    /// </summary>
    public class ConnectionHelper
    {
        private const string JetConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=";

        public static OleDbConnection GetConnection(FileInfo File)
        {
            return GetConnection(File.FullName);
        }

        public static OleDbConnection GetConnection(string Path)
        {
            // The path is appended as the Data Source; the connection opens only when it is used.
            return new OleDbConnection(JetConnectionString + Path);
        }

        #region Jet versions, for error reports
        public static bool HasJet40()
        {
            return File.Exists(JetDll("msjet40.dll"));
        }

        public static bool HasJet351()
        {
            return File.Exists(JetDll("msjet35.dll"));
        }

        public static string Jet40ServicePack()
        {
            // Without msjet40.dll the version is an empty string.
            if (!HasJet40())
                return "";
            return FileVersionInfo.GetVersionInfo(JetDll("msjet40.dll")).FileVersion;
        }

        private static string JetDll(string Name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), Name);
        }
        #endregion
    }
}
