/*
 * Defines a bookmark grid bound to a typed bookmark table, with current-row access, first and last
 * moves, edit commits and a loading flag.
 */
using Bible.SmartParts.Core.Common;
namespace Bible.SmartParts.Controls.Bookmark
{
    public interface IBookmark
    {
        BibleReference SelectedBibleReference { get; }
        bool IsLoading { get; }
        void SetBindingSource(BookmarkDataSet.BookmarkDataTable Table);
        BookmarkDataSet.BookmarkRow GetCurrentRow();
        void MoveLast();
        void CommitEdits();
        void MoveFirst();
    }
}
