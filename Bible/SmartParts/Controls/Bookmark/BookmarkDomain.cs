/*
 * Serializes access to the bookmark table: loading and saving both go through BookmarkDataSet
 * under one shared static lock, so calls through this class never overlap.
 */
namespace Bible.SmartParts.Controls.Bookmark
{
    public class BookmarkDomain
    {
        static object lockme = new object();
        public static BookmarkDataSet.BookmarkDataTable GetBookmarkTable()
        {
            lock (lockme)
            {
                return BookmarkDataSet.GetBookmarkTable();
            }
        }
        public static void Save(BookmarkDataSet.BookmarkDataTable table)
        {
            lock (lockme)
            {
                BookmarkDataSet.Save(table);
            }
        }
    }
}
