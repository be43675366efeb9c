/*
 * Defines a view that shows one text column for each of four gospels, with a tree of stories
 * supplied as a DataTable.
 */
using System.Data;
using Bible.SmartParts.Core;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Delgates;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.GospelStories
{ 
    /// <summary>
    /// Internal, so only this assembly can use it.
    /// </summary>
    internal enum Direction
    {
        Forward,
        Backwards
    }

    public interface IGospelStories
    {
        void SetTree(DataTable Tree);
        void SetDisplay(string Matthew, string Mark, string Luke, string John);
        /// <summary>
        /// Nullable, so it can report that no story is selected.
        /// </summary>
        int? SelectedStoryID { get; }
    }
}
