using System;
using System.Diagnostics;
using System.Configuration;
using System.IO;
using System.Reflection;
using Bible.Core.Data;

namespace BibleMax.Tests
{
    /// <summary>
    /// Installs the sample data (data/install.sh) once per test run into a temporary folder and
    /// points XDG_DATA_HOME there, so the program's data folder (FolderHelper.LocalApplicationData)
    /// is that folder's BibleMax. Use it before anything reads the data folder.
    /// </summary>
    public class DataFixture
    {
        /// <summary>
        /// Guards dataHome so the install runs once even when xunit builds fixtures for several
        /// test classes at the same time.
        /// </summary>
        private static readonly object padlock = new object();
        /// <summary>
        /// Null until an install has fully succeeded, so a failed install is tried again by the
        /// next caller.
        /// </summary>
        private static string dataHome;

        public DataFixture()
        {
            // The constructor installs so that every class using IClassFixture has the data before
            // its first test runs.
            Install();
        }

        /// <summary>The program's data folder, with the sample data installed</summary>
        public static string DataFolder
        {
            get { return Path.Combine(Install(), "BibleMax"); }
        }

        /// <summary>A copy of an installed data file (its path under the data folder), alone in a folder, changed by the SQL given</summary>
        public static FileInfo ChangedCopy(string file, params string[] sql)
        {
            // A fresh folder on each call keeps copies from colliding and leaves the installed
            // file unchanged.
            string folder = Path.Combine(Path.GetTempPath(), "BibleMaxTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            FileInfo copy = new FileInfo(Path.Combine(folder, Path.GetFileName(file)));
            File.Copy(Path.Combine(DataFolder, file), copy.FullName);
            // The statements run in the order given on one connection. Passing none gives an
            // unchanged copy.
            using (var connection = ConnectionHelper.GetConnection(copy))
                foreach (string statement in sql)
                    SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, statement);
            return copy;
        }

        private static string Install()
        {
            lock (padlock)
            {
                if (dataHome != null)
                    return dataHome;

                string home = Path.Combine(Path.GetTempPath(), "BibleMaxTests-" + Guid.NewGuid().ToString("N"));
                string dataFolder = Path.Combine(home, "BibleMax");
                // Both paths are quoted so that spaces or quotes in them reach bash as two whole
                // arguments.
                Run("bash", Quote(Path.Combine(RepositoryRoot(), "data/install.sh")) + " " + Quote(dataFolder));

                // This must be set before the check below, because the check asks the runtime
                // where LocalApplicationData now is.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
                string seen = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // Trailing slashes are trimmed so "/tmp/x/" and "/tmp/x" count as equal. A runtime
                // that ignores the variable fails here rather than in a later test.
                if (Path.GetFullPath(seen).TrimEnd('/') != Path.GetFullPath(home).TrimEnd('/'))
                    throw new InvalidOperationException(string.Format(
                        "The runtime keeps LocalApplicationData at {0} though XDG_DATA_HOME is now {1}", seen, home));

                UseProgramSettings();
                // Set only after every step has passed, so the early return above never hands out
                // a half-made folder.
                dataHome = home;
                return dataHome;
            }
        }

        /// <summary>
        /// The tests run in the test host's own application domain (xunit.runner.json), whose settings are the
        /// host's: point Mono's configuration at BibleMax.exe.config, as the program reads it
        /// </summary>
        private static void UseProgramSettings()
        {
            string config = Path.Combine(Path.GetDirectoryName(typeof(DataFixture).Assembly.Location), "BibleMax.exe.config");
            BindingFlags hidden = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
            // These are non-public members: where a runtime lacks them, GetProperty or GetField
            // returns null and this line throws NullReferenceException.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", hidden).GetValue(AppDomain.CurrentDomain);
            setup.ConfigurationFile = config;
            object configSystem = typeof(ConfigurationManager).GetField("configSystem", hidden).GetValue(null);
            // Clearing cfg makes the next settings read load the file set above rather than the
            // host's settings.
            configSystem.GetType().GetField("cfg", hidden).SetValue(configSystem, null);
        }

        /// <summary>The folder holding data/install.sh, up from the test assembly</summary>
        private static string RepositoryRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(typeof(DataFixture).Assembly.Location));
            // Walks up one folder at a time. Parent becomes null past the file system root.
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "data/install.sh")))
                dir = dir.Parent;
            if (dir == null)
                throw new InvalidOperationException("data/install.sh not found above " + typeof(DataFixture).Assembly.Location);
            return dir.FullName;
        }

        private static void Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                // Standard error is read to the end before WaitForExit, so a child that writes a
                // lot cannot block on a full pipe while this waits. Standard output is not
                // redirected.
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(string.Format("{0} {1} failed: {2}", program, arguments, errors));
            }
        }

        private static string Quote(string path)
        {
            // POSIX single quoting: it's becomes 'it'\''s', which closes the quote, adds an
            // escaped quote and opens again.
            return "'" + path.Replace("'", "'\\''") + "'";
        }
    }
}
