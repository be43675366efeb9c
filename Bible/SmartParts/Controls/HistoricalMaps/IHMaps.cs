/*
 * Defines a view that lists files and shows a picture by name.
 */
using System.Collections.Generic;
using System.IO;
namespace Bible.SmartParts.Controls.HistoricalMaps
{
    public interface IHMaps
    {
        /// <summary>
        /// Files are keyed by a string, so duplicate keys cannot occur within one call.
        /// </summary>
        void AddFileRecord(Dictionary<string, FileInfo> Files);
        void ShowPicture(string name);
    }
}
