/*
 * Defines the book reader view: it is filled from a domain object and exposes the selected item, a
 * selected row ID and a search query. It can show chapter HTML, highlight text and move by a click
 * command.
 */
using System;
using System.Windows.Forms;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Controls.BookReader
{
    public enum BookSearchEnum
    {
        InCurrentChapter,
        InCurrentBook,
    }
    public interface IBookReader
    {
        void PopulateForm(BookReaderDomain bookReaderDomain);
        BookReaderItem SelectedBookReaderItem { get; set; }
        /// <summary>
        /// Nullable, so it can report that no row is chosen.
        /// </summary>
        int? SelectedBookRowID { get;  }
        BookReaderQuery BookReaderSearch { get; }
        void PopulateChapterView(string html);
        void HighlightSearchResults(String SearchText);
        void MoveCurrent(CommandClickType type);
    }
}
