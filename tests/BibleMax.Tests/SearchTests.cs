/*
 * Drives the program's search both through the running UI and by calling the search directly. The
 * UI tests start the shell with StartTests.StartProgram and publish a quick-search or menu command
 * through the event broker from a Publisher added to the root work item. Results arrive later, so
 * the tests poll the embedded browser with Shown while pumping messages. Private controls and
 * fields are reached by reflection to stand in for context-menu clicks. The other tests call the
 * KJV Bible's GetSearch through Search and compare the verse links that Found pulls from the
 * result HTML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Bible.Constants.EventArgs;
using Bible.Core.Events;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.BibleSearchView;
using Bible.SmartParts.Controls.BibleSearchView.SearchResult;
using Bible.SmartParts.Controls.BibleView;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// Searching the Bible: the main window's quick search, the Advanced Search window, and the search's rules
    /// </summary>
    public class SearchTests : IClassFixture<DataFixture>
    {
        /// <summary>
        /// Publishes on the global ExternalBibleSearch and ShellCommand topics, so a test can start
        /// a search or a menu command without clicking. It reaches subscribers only when it is
        /// created through a work item's Items.AddNew, which registers its publications with the
        /// broker.
        /// </summary>
        public class Publisher
        {
            [EventPublication("event://Core.ExternalBibleSearch", PublicationScope.Global)]
            public event EventHandler<SimpleTextArgs> Search;

            [EventPublication("event://Core.ShellCommand", PublicationScope.Global)]
            public event EventHandler<CommandArgs> Command;

            /// <summary>
            /// Raises the event directly, so it relies on the broker having attached a handler when
            /// the object was added.
            /// </summary>
            public void QuickSearch(string text) { Search(this, new SimpleTextArgs(text)); }

            public void Menu(string command) { Command(this, new CommandArgs(command)); }
        }

        /// <summary>Lets the background work come back until the text shows (or the seconds pass); gives what shows</summary>
        private static string Shown(Func<string> showing, string text, int seconds = 15)
        {
            // Polls until the deadline: DoEvents lets queued UI work and timer callbacks run on
            // this thread, and the short sleep keeps the loop from spinning. On timeout it still
            // returns what is shown, so the caller's assertion reports the actual text.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!showing().Contains(text) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return showing();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth-first walk in which each child comes before its own descendants; the parent
            // itself is not included.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static ShellApplication Start(out BibleView tab)
        {
            // Installs a WinForms synchronization context on the test thread, so work the program
            // posts back runs here during DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ShellApplication app = StartTests.StartProgram();
            app.Shell.Show();
            // Takes the first Bible tab in the workspace and activates it, so a search aimed at
            // the active tab lands in this one.
            tab = app.RootWorkItem.Workspaces["BibleWorkSpace"].SmartParts.OfType<BibleView>().First();
            app.RootWorkItem.Workspaces["BibleWorkSpace"].Activate(tab);
            return app;
        }

        [Fact]
        public void QuickSearchShowsTheVersesFoundInTheActiveTabWithLinksBack()
        {
            BibleView tab;
            using (Start(out tab).Shell)
            using (new ModalCloser()) // the nag window
            {
                Publisher publisher = tab.WorkItem.RootWorkItem.Items.AddNew<Publisher>();
                publisher.QuickSearch("Nicodemus");
                string page = Shown(() => tab.Browser.GetText(true), "Found:");
                Assert.Contains("Found: 3 Verses", page);
                // The non-breaking space separates the reference link from the verse text in the
                // rendered page.
                Assert.Contains("JOH 3:9\u00a0Nicodemus answered", page); // the link, then the verse

                publisher.QuickSearch(""); // an empty box: nothing happens
                // Waits one second for text that never appears, then checks the page is unchanged,
                // which shows that an empty query left the earlier results in place.
                Assert.Equal(page, Shown(() => tab.Browser.GetText(true), "never shown", 1));

                // A result link's target has the form JOH+3:9, and navigating to it opens that
                // chapter in this same tab.
                tab.Browser.Navigate("JOH+3:9");
                Assert.Contains("For God so loved the world", Shown(() => tab.Browser.GetText(true), "John 3"));
            }
        }

        [Fact]
        public void AdvancedSearchShowsATabOfHitsSuggestsASpellingAndOpensAFoundChapter()
        {
            BibleView tab;
            using (Start(out tab).Shell)
            using (new ModalCloser()) // the nag window
            {
                tab.WorkItem.RootWorkItem.Items.AddNew<Publisher>().Menu("Command://ShellCommands.SEARCH.AdvancedSearchBible");
                // Takes the most recently created search work item, since the command just
                // published opens a new one.
                BibleSearchView window = (BibleSearchView)tab.WorkItem.RootWorkItem.WorkItems.OfType<BibleSearchWorkItem>().Last().Presenter.View;
                // Controls are found by type and caption because the view keeps them private.
                SimpleButton go = All(window).OfType<SimpleButton>().Single(b => b.Text == "Go");
                Assert.False(go.Enabled); // the search box is empty
                All(window).OfType<MRUEdit>().Single().Text = "darknes light";
                // Selects the item at index 1, whose caption is Any Words, so a verse needs only
                // one of the two words.
                All(window).OfType<RadioGroup>().Single(r => r.Properties.Items[1].Description == "Any Words").SelectedIndex = 1;
                go.PerformClick();

                SearchResultView result = window.SearchResultWorkSpace.SmartParts.OfType<SearchResultView>().Single();
                Assert.Contains("GE 1:3\u00a0And God said", Shown(() => result.Browser.GetText(true), "GE 1:3"));
                // Although darknes is misspelled, verses are still found through light, which is
                // wrapped in a highlight span; the pattern accepts any quote character, or none,
                // around the class name.
                Assert.Matches("<span class=.?highlight.?>light</span>", result.Browser.GetSource(true));
                Assert.Contains("Found: 15 Verses, 2 Words, ", Shown(() => Status(result), "Found"));
                // The hyperlink edit offers the corrected spelling of both words.
                Assert.Equal("darkness light", Shown(() => All(window).OfType<HyperLinkEdit>().Single().Text, "darkness light"));

                result.Browser.Navigate("JOH+1:5"); // a result link opens its chapter in the main Bible tab
                Assert.Contains("In the beginning was the Word", Shown(() => tab.Browser.GetText(true), "John 1"));

                // Search On > Full Bible on a word of the results (the Bible box never changed) opens a tab of its hits
                typeof(HTMLBaseView).GetField("m_wordunder", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(result.htmlBaseView, "firmament");
                ((BarButtonItem)Field(result, "btnSearchOnFullBible")).PerformClick();
                // The new tab is the last smart part added to the results workspace.
                SearchResultView firmament = window.SearchResultWorkSpace.SmartParts.OfType<SearchResultView>().Last();
                Assert.Contains("GE 1:6", Shown(() => firmament.Browser.GetText(true), "GE 1:6"));
                // Closes the search window's form before the shell is disposed.
                window.FindForm().Close();
            }
        }

        [Fact]
        public void AVerseCopiedFromTheResultsGoesOnTheClipboardAsHtmlWithItsOffsets()
        {
            BibleView tab;
            using (Start(out tab).Shell)
            using (new ModalCloser()) // the nag window
            {
                tab.WorkItem.RootWorkItem.Items.AddNew<Publisher>().Menu("Command://ShellCommands.SEARCH.AdvancedSearchBible");
                BibleSearchView window = (BibleSearchView)tab.WorkItem.RootWorkItem.WorkItems.OfType<BibleSearchWorkItem>().Last().Presenter.View;
                All(window).OfType<MRUEdit>().Single().Text = "loved";
                All(window).OfType<SimpleButton>().Single(b => b.Text == "Go").PerformClick();
                SearchResultView result = window.SearchResultWorkSpace.SmartParts.OfType<SearchResultView>().Single();
                // Waits for John 3:16 to show, so the results exist before the menu handlers run.
                Shown(() => result.Browser.GetText(true), "JOH 3:16");

                // the context menu on John 3:16 of the results: Copy [JOH 3:16], then Copy from [JOH 3:16] to chapter end
                typeof(HTMLBaseView).GetField("m_bibleReferenceUnderMouse", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(result.htmlBaseView, "John 3:16");
                foreach (string button in new[] { "btnCopySelectedVerse", "btnCopyFromVerseToEnd" })
                {
                    // Clearing first means the assertion sees only what this button copied.
                    Clipboard.Clear();
                    ((BarButtonItem)Field(result, button)).PerformClick();
                    Assert.Contains("For God so loved the world", BookmarkVerseListCopyVerseTests.ClipboardHtmlFragment());
                }
                window.FindForm().Close();
            }
        }

        private static object Field(object owner, string name)
        {
            // Reads a private instance field of the owner's runtime type; a wrong name makes
            // GetField return null, and the call then throws.
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static string Status(Control view)
        {
            // Joins the item texts of every tool strip with |, so a test can look for status text
            // without knowing which strip or item holds it.
            return string.Join("|", All(view).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Select(i => i.Text));
        }

        /// <summary>
        /// Books are indexed from zero, so 0 through 65 covers all 66. The tests show 42 as John
        /// and 38 as Malachi, and a reversed range such as 38 to 0 still returns hits between those
        /// books.
        /// </summary>
        private static SearchResultReport Search(string text, SearchContainingEnum containing, string exclude = null, bool partial = false, int from = 0, int to = 65)
        {
            BibleSearchParameters parameters = new BibleSearchParameters
            {
                Text = text, SearchContaining = containing, ExcludeText = exclude, IncludePartialMatch = partial, BookFrom = from, BookTo = to
            };
            // Searches only the KJV held in the global BibleList.
            return BibleList.Instance.GetByShortName("KJV").GetSearch(parameters);
        }

        /// <summary>The verses a result page links to, as GE+1:4</summary>
        private static string Found(SearchResultReport report)
        {
            // Collects each single-quoted href of an anchor in page order; a report without links
            // gives an empty string.
            return string.Join(" ", Regex.Matches(report.HTML, "<a href='([^']+)'>").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        /// <summary>
        /// Expected verses are listed in result order. The doubled space and the blank-only query
        /// check that extra whitespace is ignored and that a query of spaces finds nothing.
        /// </summary>
        [Theory]
        [InlineData("light  darkness", SearchContainingEnum.AllWords, "GE+1:4 GE+1:5 GE+1:18 JOH+1:5 JOH+3:19")]
        [InlineData("firmament lights", SearchContainingEnum.AnyWord, "GE+1:6 GE+1:7 GE+1:8 GE+1:14 GE+1:15 GE+1:16 GE+1:17 GE+1:20")]
        [InlineData("the light", SearchContainingEnum.Phrase, "GE+1:4 GE+1:5 GE+1:18 JOH+1:4 JOH+1:5 JOH+1:7 JOH+3:20 JOH+3:21")]
        [InlineData("name's", SearchContainingEnum.AllWords, "PS+23:3")]
        [InlineData("Nicodemus", SearchContainingEnum.AllWords, "JOH+3:1 JOH+3:4 JOH+3:9")]
        [InlineData("   ", SearchContainingEnum.Phrase, "")]
        public void EachKindOfSearchFindsItsVerses(string text, SearchContainingEnum containing, string verses)
        {
            Assert.Equal(verses, Found(Search(text, containing)));
        }

        [Fact]
        public void ExcludedWordsBookRangesAndPartialMatchesNarrowOrWidenEveryWord()
        {
            // Only book 42, and any verse with shineth or world drops out, so JOH 1:5 and JOH 3:19
            // are missing although they contain light or darkness.
            Assert.Equal("JOH+1:4 JOH+1:7 JOH+1:8 JOH+3:20 JOH+3:21", Found(Search("light darkness", SearchContainingEnum.AnyWord, "shineth  world", false, 42, 42)));
            // The reversed range 38 to 0 is still searched, and every verse containing God is
            // excluded.
            Assert.Equal("PS+23:1 PS+23:6 MAL+4:1 MAL+4:3 MAL+4:5", Found(Search("Lord", SearchContainingEnum.AllWords, "God", false, 38, 0)));
            // Without partial matching, ligh matches no whole word; with partial matching, GE 1:14
            // is found through lights.
            Assert.Equal("", Found(Search("ligh", SearchContainingEnum.AllWords)));
            Assert.Contains("GE+1:14", Found(Search("ligh", SearchContainingEnum.AllWords, null, true)));
        }

        [Fact]
        public void ResultsStopAtTheCapWithANote()
        {
            // The cap is a shared user setting, so it is put back to 500 in finally and later
            // tests are not cut to two results.
            UserPrefs.Default.MaxSearchResultSetLength = 2;
            try
            {
                SearchResultReport report = Search("light", SearchContainingEnum.AllWords);
                // With a cap of 2, only the first two hits in book order come back, and the note
                // follows them.
                Assert.Equal("GE+1:3 GE+1:4", Found(report));
                Assert.Contains("More than the 2 max results were found.", report.HTML);
            }
            finally
            {
                UserPrefs.Default.MaxSearchResultSetLength = 500;
            }
        }

        [Fact]
        public void HighlightingMarksTheTextButLeavesTagsAndAttributesWhole()
        {
            // The word class also occurs as an attribute name, and only the occurrence in the text
            // is wrapped.
            Assert.Equal("<p class='x'>one <span class='highlight'>class</span></p>",
                HighLightSearchResults.Process("class", "<p class='x'>one class</p>"));
            // A partial ge limited to book 0 matches inside GE references and markup, yet the
            // links must survive intact.
            string page = Search("ge", SearchContainingEnum.AllWords, null, true, 0, 0).HTML;
            Assert.Contains("<a href='GE+1:9'>", page);
            // A second < before a tag's closing > would mean a highlight span was inserted inside
            // a tag.
            Assert.DoesNotMatch("<[^>]*<", page); // no tag broken open
            Assert.DoesNotMatch("<[^>]*<", Search("light class", SearchContainingEnum.AnyWord).HTML);
        }
    }
}
