/*
 * Tests the Book Library over the sample book PilgrimsProgress.bix. One test builds a minimal CAB
 * shell around an XtraTabWorkspace, then runs a search through BookReaderView's command and opens
 * a hit the way a user would. The other tests call BookReaderItem and BookReaderSearch directly to
 * check the contents tree, Next and Previous, section headings and search hits. Tests that need
 * different data work on a copy changed by SQL through DataFixture.ChangedCopy, so the installed
 * sample is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bible.Core.Common;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.BookReader;
using Bible.SmartParts.Core.Common;
using CABDevExpress.Workspaces;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The Book Library tab on the installed sample data (books/PilgrimsProgress.bix: an introduction and two chapters)
    /// </summary>
    public class BookLibraryTests : IClassFixture<DataFixture>
    {
        /// <summary>
        /// The book's long name, which search links carry after "BOOK|".
        /// </summary>
        private const string Pilgrim = "The Pilgrim's Progress";

        private static BookReaderItem Book()
        {
            // The installed sample, read from the books folder under the local application data
            // folder.
            return new BookReaderItem(new FileInfo(Path.Combine(Path.Combine(FolderHelper.LocalApplicationData, "books"), "PilgrimsProgress.bix")));
        }

        /// <summary>A copy of the sample book, changed by the SQL given</summary>
        private static BookReaderItem ChangedBook(params string[] sql)
        {
            return new BookReaderItem(DataFixture.ChangedCopy("books/PilgrimsProgress.bix", sql));
        }

        /// <summary>The BOOK| links of a search page</summary>
        private static string[] Hits(string html)
        {
            // Captures each href value that starts with BOOK|; the values are still HTML-encoded,
            // so callers decode them before use.
            return Regex.Matches(html, "href=\"(BOOK\\|[^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static string WaitForPage(HTMLBaseView page, string text)
        {
            // After 20 seconds the wait throws with the page's HTML, so a failure shows what was
            // on screen.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!page.GetHTML().Contains(text))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("the page never showed " + text + ": " + page.GetHTML());
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return page.GetHTML();
        }

        #region Job

        [Fact]
        public void TheBookLibraryTabSearchesTheBookAndAHitShowsItsSection()
        {
            WorkItem root = new WorkItem();
            // Registered as its own WorkItem service, for parts that ask the container for the
            // WorkItem.
            root.Services.Add<WorkItem>(root);
            XtraTabWorkspace bibleWorkSpace = new XtraTabWorkspace();
            bibleWorkSpace.Dock = DockStyle.Fill;
            using (Form shell = new Form())
            {
                shell.Size = new System.Drawing.Size(800, 600);
                shell.Controls.Add(bibleWorkSpace);
                // Registered as "BibleWorkSpace", the same name the program's main window uses.
                root.Workspaces.Add(bibleWorkSpace, "BibleWorkSpace");
                BookReaderWorkItem library = root.WorkItems.AddNew<BookReaderWorkItem>();
                library.Show(bibleWorkSpace);
                shell.Show();
                // Lets the window and the view finish loading before they are inspected.
                Application.DoEvents();

                // The library adds exactly one view, and the sample book is selected in it.
                BookReaderView view = Assert.IsType<BookReaderView>(Assert.Single(bibleWorkSpace.SmartParts));
                Assert.Equal(Pilgrim, view.SelectedBookReaderItem.LongName);
                // The page and the search box are private fields, so they are read through
                // reflection.
                HTMLBaseView page = (HTMLBaseView)typeof(BookReaderView).GetField("htmlView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);

                BarEditItem search = (BarEditItem)typeof(BookReaderView).GetField("txtSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                search.EditValue = "burden";
                library.Commands["event://CommandBookReader.Search"].Execute(); // as the search box does when the user changes it
                string[] hits = Hits(WaitForPage(page, "Found: 2"));
                // Substring(5) drops "BOOK|", leaving book|query|section; sections 2 and 3 are the
                // RowID values in the contents tree.
                Assert.Equal(new[] { Pilgrim + "|burden|2", Pilgrim + "|burden|3" }, hits.Select(h => System.Net.WebUtility.HtmlDecode(h).Substring(5)));

                // Opening the second hit shows section 3, The Slough of Despond.
                page.Navigate(System.Net.WebUtility.HtmlDecode(hits[1]));
                WaitForPage(page, "The Slough of Despond");
                Assert.Contains("began to sink in the mire", page.GetHTML());
            }
            // The work item is ended only after the window has been disposed.
            root.Terminate();
        }

        #endregion

        #region Rules

        [Fact]
        public void TheContentsTreeSplitsEachTitleIntoItsParts()
        {
            DataTable tree = Book().TreeItems();

            // Rows read ID|ParentID|RowID|Name. "The First Part, Ch. 1 The Dream" gives nodes 2, 3
            // and 4, each under the one before. Section 3 reuses node 2 for "The First Part", so
            // "Ch. 2" becomes node 5 under 2 and "The Slough of Despond" node 6 under 5.
            Assert.Equal(new[] { "1||1|Introduction", "2||2|The First Part", "3|2|2|Ch. 1", "4|3|2|The Dream", "5|2|3|Ch. 2", "6|5|3|The Slough of Despond" },
                tree.Rows.Cast<DataRow>().Select(r => string.Format("{0}|{1}|{2}|{3}", r["ID"], r["ParentID"], r["RowID"], r["Name"])));
        }

        [Fact]
        public void ATitlePatternGivesOnlyItsNamedPartsAsLevels()
        {
            // With the titles changed, only the parts named in the pattern ("Book 1, Chapter 1"
            // and "Chapter 2, Part 1") become levels; the words after them give no node, and
            // "Chapter 2" is a new top-level node 4.
            DataTable tree = ChangedBook(
                "update tblMain set Title='Book 1, Chapter 1 The Dream' where ID=2",
                "update tblMain set Title='Chapter 2, Part 1 The Slough of Despond' where ID=3").TreeItems();

            Assert.Equal(new[] { "1||1|Introduction", "2||2|Book 1", "3|2|2|Chapter 1", "4||3|Chapter 2", "5|4|3|Part 1" },
                tree.Rows.Cast<DataRow>().Select(r => string.Format("{0}|{1}|{2}|{3}", r["ID"], r["ParentID"], r["RowID"], r["Name"])));
        }

        [Fact]
        public void NextAndPreviousStepOverADeletedSection()
        {
            // With section 2 deleted, NEXT from 1 lands on 3 and PREVIOUS from 3 lands on 1.
            BookReaderItem book = ChangedBook("delete from tblMain where ID=2");

            Assert.Contains("<span>The First Part, Ch. 2 The Slough of Despond</span>", book.GetDisplayHTML(1, CommandClickType.NEXT));
            Assert.Contains("<span>Introduction</span>", book.GetDisplayHTML(3, CommandClickType.PREVIOUS));
        }

        [Fact]
        public void ASectionShowsUnderTheBooksNameAndNextStopsAtTheLast()
        {
            BookReaderItem book = Book();

            // The heading gives the book's name and, in a span, the section's full title.
            Assert.Contains("<h2>The Pilgrim's Progress<br><span>The First Part, Ch. 1 The Dream</span></h2>", book.GetDisplayHTML(2));
            Assert.Contains("The Slough of Despond", book.GetDisplayHTML(2, CommandClickType.NEXT));
            // NEXT from the last section stays on section 3, and PREVIOUS from the first stays on
            // the Introduction.
            Assert.Contains("The Slough of Despond", book.GetDisplayHTML(3, CommandClickType.NEXT));
            Assert.Contains("<span>Introduction</span>", book.GetDisplayHTML(1, CommandClickType.PREVIOUS));
        }

        [Fact]
        public void ASearchListsEachSectionHoldingTheWordsEvenWithAnApostrophe()
        {
            BookReaderItem book = Book();

            // A query holding an apostrophe still runs, and it finds the one section with that
            // word.
            string page = new BookReaderSearch(new BookReaderQuery(BookSearchEnum.InCurrentBook, "Bunyan's", book)).GetSearchResultHTML();
            Assert.Contains("<span>Search: Bunyan's Found: 1</span>", page);
            Assert.Equal(new[] { "BOOK|" + Pilgrim + "|Bunyan's|1" }, Hits(page));

            page = new BookReaderSearch(new BookReaderQuery(BookSearchEnum.InCurrentBook, "burden", book)).GetSearchResultHTML();
            Assert.Equal(new[] { "BOOK|" + Pilgrim + "|burden|2", "BOOK|" + Pilgrim + "|burden|3" }, Hits(page));
        }

        [Fact]
        public void ASearchListsASectionThatBeginsOrEndsWithTheWords()
        {
            BookReaderItem book = Book();

            string page = new BookReaderSearch(new BookReaderQuery(BookSearchEnum.InCurrentBook, "As I walked", book)).GetSearchResultHTML();
            Assert.Contains("Found: 1", page);
            Assert.Equal(new[] { "BOOK|" + Pilgrim + "|As I walked|2" }, Hits(page));

            page = new BookReaderSearch(new BookReaderQuery(BookSearchEnum.InCurrentBook, "sink in the mire.", book)).GetSearchResultHTML();
            Assert.Contains("Found: 1", page);
            Assert.Equal(new[] { "BOOK|" + Pilgrim + "|sink in the mire.|3" }, Hits(page));
        }

        #endregion
    }
}
