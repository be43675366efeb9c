using System;
using System.Diagnostics;
using System.IO;

namespace BibleMax.Tests
{
    /// <summary>
    /// Installs the sample data (data/install.sh) once per test run into a temporary folder and
    /// points XDG_DATA_HOME there, so the program's data folder (FolderHelper.LocalApplicationData)
    /// is that folder's BibleMax. Use it before anything reads the data folder.
    /// </summary>
    public class DataFixture
    {
        private static readonly object padlock = new object();
        private static string dataHome;

        public DataFixture()
        {
            Install();
        }

        /// <summary>The program's data folder, with the sample data installed</summary>
        public static string DataFolder
        {
            get { return Path.Combine(Install(), "BibleMax"); }
        }

        private static string Install()
        {
            lock (padlock)
            {
                if (dataHome != null)
                    return dataHome;

                string home = Path.Combine(Path.GetTempPath(), "BibleMaxTests-" + Guid.NewGuid().ToString("N"));
                string dataFolder = Path.Combine(home, "BibleMax");
                Run("bash", Quote(Path.Combine(RepositoryRoot(), "data/install.sh")) + " " + Quote(dataFolder));

                // The chapter page asks GeoCoderDomain about maps/biblemaps.bix, which warns in a modal box when the
                // file is missing: until the sample data has maps, give it an empty one (no chapter has a map).
                string maps = Path.Combine(dataFolder, "maps/biblemaps.bix");
                if (!File.Exists(maps))
                    Run("sqlite3", Quote(maps) + " \"CREATE TABLE Reference (ID INT PRIMARY KEY, BookID INT, ChapterID INT, LocationID INT);"
                        + " CREATE TABLE Location (LocationID INT PRIMARY KEY, LocationName TEXT, LocationModernName TEXT,"
                        + " Description TEXT, Latitude TEXT, Longitude TEXT);\"");

                Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
                string seen = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (Path.GetFullPath(seen).TrimEnd('/') != Path.GetFullPath(home).TrimEnd('/'))
                    throw new InvalidOperationException(string.Format(
                        "The runtime keeps LocalApplicationData at {0} though XDG_DATA_HOME is now {1}", seen, home));

                dataHome = home;
                return dataHome;
            }
        }

        /// <summary>The folder holding data/install.sh, up from the test assembly</summary>
        private static string RepositoryRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "data/install.sh")))
                dir = dir.Parent;
            if (dir == null)
                throw new InvalidOperationException("data/install.sh not found above " + AppDomain.CurrentDomain.BaseDirectory);
            return dir.FullName;
        }

        private static void Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(string.Format("{0} {1} failed: {2}", program, arguments, errors));
            }
        }

        private static string Quote(string path)
        {
            return "'" + path.Replace("'", "'\\''") + "'";
        }
    }
}
