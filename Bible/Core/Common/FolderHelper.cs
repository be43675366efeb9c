using System;
using System.IO;

namespace Bible.Core.Common
{
    /// <summary>
    /// Where the program keeps its resources: the user's local application data folder
    /// </summary>
    public class FolderHelper
    {
        /// <summary>
        /// Built on each call. Reading it never creates the folder.
        /// </summary>
        public static string LocalApplicationData
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BibleMax"); }
        }

        public static string DevotionalsFolder
        {
            get { return Path.Combine(LocalApplicationData, "devotionals"); }
        }

        public static string RegoFileLocation
        {
            get { return Path.Combine(LocalApplicationData, "rego.txt"); }
        }

        /// <summary>
        /// Creates the folder under the data folder when it is not there
        /// </summary>
        public static void EnsureFolderExists(string Folder)
        {
            // Folder is taken as relative to the data folder. CreateDirectory also makes the data
            // folder itself when it is missing.
            string path = Path.Combine(LocalApplicationData, Folder);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        public static bool HasAtLeastOneFile(string Folder)
        {
            string path = Path.Combine(LocalApplicationData, Folder);
            // A missing folder gives false, not an exception. A folder that holds only subfolders
            // counts as empty.
            return Directory.Exists(path) && Directory.GetFiles(path).Length > 0;
        }

        public static bool HasFile(string Folder, string FileName)
        {
            return File.Exists(Path.Combine(Path.Combine(LocalApplicationData, Folder), FileName));
        }
    }
}
