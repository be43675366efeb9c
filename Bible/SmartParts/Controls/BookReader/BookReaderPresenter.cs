using System;
using System.Configuration;
using Bible.Core.CommonUI.CAB;
using Bible.Core.Events;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Events;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.BookReader
{
    public class BookReaderPresenter : Presenter<IBookReader>
    {
        //injection
        private BookReaderDomain domain;

        public override void OnViewReady()
        {
            View.PopulateForm(Domain);
        }

        [Dependency]
        public BookReaderDomain Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        #region Methods

        /// <summary>
        /// The page shown when no book is installed: it offers the Book Library
        /// </summary>
        public string GetCDHTML()
        {
            // If the FreeLibraryCDURL setting is missing, AppSettings returns null and the link's
            // href is empty.
            return string.Format("<h2>Book Library<br><span>No books are installed</span></h2>" +
                                 "<div class=infobox>The Book Library shows classic Christian books here, each with its contents and a search.<br><br>" +
                                 "Download books from the Download Center, or <a href=\"{0}\">get the Book Library CD</a>.</div>",
                                 ConfigurationManager.AppSettings["FreeLibraryCDURL"]);
        }

        #endregion

        #region Commands and Events

        /// <summary>
        /// Searches the chosen book and lists the hits, each a link to its section; in the current chapter the hits are highlighted
        /// </summary>
        [CommandHandler("event://CommandBookReader.Search")]
        public void OnSearch(object sender, EventArgs e)
        {
            BookReaderQuery query = View.BookReaderSearch;
            // Nothing happens when there is no query, no book is chosen, or the text is blank or
            // only spaces.
            if (query == null || query.BookReader == null || query.SearchText.Trim().Length == 0)
                return;

            // In the current chapter the hits are only highlighted on the shown page. Any other
            // scope replaces the page with a list of hits.
            if (query.Scope == BookSearchEnum.InCurrentChapter)
            {
                View.HighlightSearchResults(query.SearchText);
            }
            else
            {
                View.PopulateChapterView(new BookReaderSearch(query).GetSearchResultHTML());
            }
        }

        /// <summary>
        /// A search hit link (BOOK|book|word|row ID) shows its section with the word highlighted
        /// </summary>
        [EventSubscription("event://Core.BookReaderClick", ThreadOption.UserInterface)]
        public void OnBookReaderClick(object sender, UrlArgs e)
        {
            BookReaderReference reference = new LinkAnalyzer(e.URL).BookReader;
            // The title arrives URL-escaped and is unescaped before the name lookup. An unknown
            // book or a negative row ID is ignored.
            BookReaderItem book = Domain[Uri.UnescapeDataString(reference.Title)];
            if (book == null || reference.RowID < 0)
                return;

            View.SelectedBookReaderItem = book;
            View.PopulateChapterView(book.GetDisplayHTML(reference.RowID));
            // Highlighting is applied after the new section has been loaded into the view.
            View.HighlightSearchResults(Uri.UnescapeDataString(reference.SearchWord));
        }

        /// <summary>
        /// The page's Back and Next buttons move to the section before or after in the contents
        /// </summary>
        [EventSubscription("event://Core.CommandHTMLClick", ThreadOption.UserInterface)]
        public void OnCommandClick(object sender, CommandHTMLClickArgs e)
        {
            // Other command types are ignored here.
            switch (e.CommandClickType)
            {
                case CommandClickType.NEXT:
                case CommandClickType.PREVIOUS:
                    View.MoveCurrent(e.CommandClickType);
                    break;
            }
        }

        #endregion
    }
}
