/*
 * Holds a book's short and long names and a chapter list, which StringIntDataItem.Fill builds once
 * from the chapter count; all three are fixed at construction. Chapters hands out that same list
 * object, so a caller that changes it changes what every later reader sees.
 */
using System.Collections.Generic;
using Bible.Core.Binders;

namespace Bible.Core.Common
{
    /// <summary>
    /// One book as the book and chapter pickers bind it
    /// </summary>
    public class BookPickerInfo
    {
        #region Data
        private readonly string shortBookName;
        private readonly string longBookName;
        private readonly List<StringIntDataItem> chapters;
        #endregion

        #region Constructor
        public BookPickerInfo(string ShortBookName, string LongBookName, int ChapterCount)
        {
            shortBookName = ShortBookName;
            longBookName = LongBookName;
            chapters = StringIntDataItem.Fill(ChapterCount);
        }
        #endregion

        #region Properties
        public string ShortBookName
        {
            get { return shortBookName; }
        }

        public string LongBookName
        {
            get { return longBookName; }
        }

        public List<StringIntDataItem> Chapters
        {
            get { return chapters; }
        }
        #endregion
    }
}
