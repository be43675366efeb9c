namespace Bible.SmartParts.Core.Common
{
    /// <summary>
    /// A Book Library search hit link, BOOK|book title|search word|row ID: the book, the word to highlight and the section
    /// </summary>
    public class BookReaderReference
    {
        private string title;
        private string searchWord;
        private int rowID;

        /// <summary>
        /// Values are stored as given and never change. RowID is -1 when the link did not match the
        /// BOOK pattern, and Title and SearchWord are then empty.
        /// </summary>
        public BookReaderReference(string Title, string SearchWord, int RowID)
        {
            this.title = Title;
            this.searchWord = SearchWord;
            this.rowID = RowID;
        }

        /// <summary>
        /// The book's LongName
        /// </summary>
        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// The word the reader should highlight in the section. It is upper-cased when built from a
        /// link.
        /// </summary>
        public string SearchWord
        {
            get { return searchWord; }
        }

        /// <summary>
        /// The ID of the section (tblMain) the hit is in; -1 when the link has none
        /// </summary>
        public int RowID
        {
            get { return rowID; }
        }
    }
}
