/*
 * Holds the three inputs of a book reader search: where to look, the text to find and the item
 * being read. The constructor assigns them through the public properties. Each property reads and
 * writes its field with no checks, so null text or a null item is stored as given.
 */
using System;

namespace Bible.SmartParts.Controls.BookReader
{
    public class BookReaderQuery
    {
        /// <summary>
        /// Backing fields for the three properties below.
        /// </summary>
        private BookSearchEnum scope;
        private string searchText;
        private BookReaderItem bookReaderItem;

        #region Properties

        /// <summary>
        /// Get or Set the property Scope
        /// </summary>
        public BookSearchEnum Scope
        {
            get { return this.scope ; }
            set { this.scope = value; }
        }

        /// <summary>
        /// Get or Set the property SearchText
        /// </summary>
        public string SearchText
        {
            get { return this.searchText ; }
            set { this.searchText = value; }
        }

        /// <summary>
        /// Get or Set the property BookReader
        /// </summary>
        public BookReaderItem BookReader
        {
            get { return this.bookReaderItem ; }
            set { this.bookReaderItem = value; }
        }

        #endregion
        #region Constructors

        public BookReaderQuery(BookSearchEnum Scope,
                               string SearchText,
                               BookReaderItem BookReader)
        {
            this.Scope = Scope;
            this.SearchText = SearchText;
            this.BookReader = BookReader;
        }

        #endregion
    }
}
