/*
 * Carries the book and chapter numbers of a chosen chapter to event handlers; the constructor
 * assigns through the public properties, which handlers may also change.
 */
using System;

namespace Bible.Core.Events
{
    public class ChapterSelectedArgs : EventArgs
    {
        #region Data
        private int book;
        private int chapter;
        #endregion

        #region Constructor
        public ChapterSelectedArgs(int Book, int Chapter)
        {
            this.Chapter = Chapter;
            this.Book = Book;
        }
        #endregion

        #region Properties
        public int Book
        {
            get { return book; }
            set { book = value; }
        }
        public int Chapter
        {
            get { return chapter; }
            set { chapter = value; }
        }
        #endregion

    }
}
