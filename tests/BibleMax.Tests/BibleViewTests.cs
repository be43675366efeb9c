/*
 * Starts the whole program through StartTests.StartProgram and drives its Bible tabs the way a
 * user would: choosing a chapter through the event broker, clicking the NEXT and PREVIOUS command
 * links, copying a verse after a right-click, and seeing background failures come up as error
 * reports. The other tests call the engine without the user interface, covering verse layouts,
 * highlighting kept in the Bible file and LinkAnalyzer. Each user-interface test first installs a
 * WindowsFormsSynchronizationContext. It then polls the browser's text while pumping messages,
 * because the presenters do their work in the background and post the results back.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bible.Core.Enums;
using Bible.Core.Events;
using Bible.SmartParts.Controls.BibleView;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// Reading the Bible: the Bible tabs of the started program, and the rules under them
    /// </summary>
    public class BibleViewTests : IClassFixture<DataFixture>
    {
        /// <summary>
        /// Added to the root work item, so the event broker connects its event to every subscriber
        /// of the NewChapterSelected topic; Global scope reaches subscribers in any work item.
        /// </summary>
        public class Publisher
        {
            [EventPublication("event://Core.NewChapterSelected", PublicationScope.Global)]
            public event EventHandler<ChapterSelectedArgs> ChapterSelected;

            public void Choose(int book, int chapter)
            {
                // Raises the event directly; the book and chapter numbers are zero-based.
                ChapterSelected(this, new ChapterSelectedArgs(book, chapter));
            }
        }

        /// <summary>Shows the main window with the first Bible's tab active</summary>
        private static BibleView ShowFirstBible(ShellApplication app)
        {
            app.Shell.Show();
            // The workspace holds the program's BibleView tabs; the first one found is used.
            IWorkspace bibles = app.RootWorkItem.Workspaces["BibleWorkSpace"];
            BibleView view = bibles.SmartParts.OfType<BibleView>().First();
            // Activating the view matters because a chosen chapter is shown in the active tab.
            bibles.Activate(view);
            return view;
        }

        /// <summary>Lets the presenters' background work come back, until the view shows the text</summary>
        private static string Shown(BibleView view, string text)
        {
            // The wait ends after 15 seconds at most; the text is returned either way, so a
            // failing Assert shows what the page held.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!view.Browser.GetText(true).Contains(text) && DateTime.Now < end)
            {
                // DoEvents runs the work that the background tasks posted back through the
                // synchronization context onto this thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return view.Browser.GetText(true);
        }

        [Fact]
        public void ChosenChapterShowsInTheActiveTabAndNextCrossesBooks()
        {
            // Installed before the program starts, so that the background work posts its results
            // to this UI thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                app.Shell.Show();
                IWorkspace bibles = app.RootWorkItem.Workspaces["BibleWorkSpace"];
                BibleView[] views = bibles.SmartParts.OfType<BibleView>().ToArray();
                bibles.Activate(views[0]);
                Publisher publisher = app.RootWorkItem.Items.AddNew<Publisher>();

                // Book 42, chapter 2 is John 3.
                publisher.Choose(42, 2);
                Assert.Contains("For God so loved the world", Shown(views[0], "John 3"));

                // Malachi 4 is the last chapter of its book, so the NEXT link below has to cross
                // into Matthew 1.
                publisher.Choose(38, 3);
                Shown(views[0], "Malachi 4");
                views[0].Browser.Navigate("command:NEXT");
                Assert.Contains("Abraham", Shown(views[0], "Matthew 1"));
                views[0].Browser.Navigate("command:PREVIOUS");
                Assert.Contains("Elijah", Shown(views[0], "Malachi 4"));

                // The second tab shows the chapter chosen while the first was active, and the
                // saved preference now names Bible 1, the index of the active tab.
                bibles.Activate(views[1]);
                Assert.Contains("Malachi 4", Shown(views[1], "Malachi 4"));
                Assert.Equal(1, UserPrefs.Default.Bible);
            }
        }

        [Fact]
        public void FailedBackgroundWorkIsReportedNotThrown()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                BibleView view = ShowFirstBible(app);

                // a chapter index out of range makes the background work throw
                view.Presenter.OnChapterSelected(this, new ChapterSelectedArgs(0, -1));
                // Polls for up to 15 seconds until an ExceptionView opens, which shows that the
                // failure was reported rather than thrown.
                DateTime end = DateTime.Now.AddSeconds(15);
                while (!Application.OpenForms.OfType<Bible.Core.Error.ExceptionView>().Any() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                Bible.Core.Error.ExceptionView report = Application.OpenForms.OfType<Bible.Core.Error.ExceptionView>().FirstOrDefault();
                Assert.NotNull(report);
                // Closed so that the report does not stay open into later tests.
                report.Close();
            }
        }

        [Fact]
        public void CopySelectedVerseGivesOtherProgramsClipboardHtml()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                BibleView view = ShowFirstBible(app);
                // another chapter first, so that John 3 is the last page loaded
                Publisher publisher = app.RootWorkItem.Items.AddNew<Publisher>();
                publisher.Choose(38, 3);
                Shown(view, "Malachi 4");
                publisher.Choose(42, 2);
                Shown(view, "John 3");

                // the user right-clicks John 3:1, at the top of the page, and picks Copy Selected Verse
                TextBox page = view.Browser.Controls.OfType<TextBox>().First();
                // The point two characters into "a man of the Pharisees" falls inside John 3:1;
                // one pixel row of the line is skipped with +2 so the click lands within the
                // character rather than on its top edge.
                System.Drawing.Point at = page.GetPositionFromCharIndex(page.Text.IndexOf("a man of the Pharisees") + 2);
                // OnMouseDown is protected, so it is called through reflection to make a
                // right-click on the page without real mouse input.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y + 2, 0) });
                // Copies the verse under the last right-click.
                view.Presenter.OnCopySelectedVerse(this, EventArgs.Empty);

                // The clipboard HTML fragment gives the bold reference first and then the verse
                // text.
                Assert.Matches("<b>JOH 3:1</b> .*a man of the Pharisees", BookmarkVerseListCopyVerseTests.ClipboardHtmlFragment());
            }
        }

        private static ChapterBase Genesis1(string bible)
        {
            // Genesis 1 of the named Bible, taken from the shared list.
            return BibleList.Instance.GetByShortName(bible).Books[0].Chapters[0];
        }

        [Fact]
        public void EachVerseLayoutRendersItsOwnForm()
        {
            ChapterBase kjv = Genesis1("KJV");
            string hide = kjv.GetChapterHTML(VerseDisplayFormat.OneVersePerLineReferencesHide);
            string far = kjv.GetChapterHTML(VerseDisplayFormat.OneVersePerLineReferencesFar);
            string under = kjv.GetChapterHTML(VerseDisplayFormat.OneVersePerLineReferencesUnder);
            string paragraph = kjv.GetChapterHTML(VerseDisplayFormat.VersesInParagraph);

            Assert.Contains("In the beginning God created the heaven and the earth.", hide);
            Assert.DoesNotContain("<table>", hide);
            // The far layout puts each reference in a table cell 20% wide; the under layout breaks
            // the line with no such cell, and the paragraph layout writes verse numbers as
            // superscripts.
            Assert.Contains("<td width=20%>", far);
            Assert.Contains("<br>", under);
            Assert.DoesNotContain("<td width=20%>", under);
            Assert.Contains("<sup>", paragraph);

            // The Interlinear layout takes its second Bible from the user preferences, so setting
            // ASV makes both wordings appear: KJV's "heaven" and ASV's "heavens".
            UserPrefs.Default.CompareToBibleShortName = "ASV";
            string compare = kjv.GetChapterHTML(VerseDisplayFormat.Interlinear);
            Assert.Contains("the heaven and the earth", compare);
            Assert.Contains("the heavens and the earth", compare);
        }

        [Fact]
        public void HighlightIsKeptInTheBibleFileUntilCleared()
        {
            ChapterBase asv = Genesis1("ASV");
            // Plain "Go" gives NoTextHighlighted, while a whole phrase of the chapter is found and
            // highlighted.
            Assert.Equal(HighlightResult.NoTextHighlighted, asv.HighLightVerse("Go", "#FFFF00"));
            Assert.Equal(HighlightResult.FoundAndHighlighted, asv.HighLightVerse("God called the light Day", "#FFFF00"));
            // The chapter is fetched again before it is rendered, and the highlight shows as a
            // span with the chosen background color and black text.
            Assert.Contains("background-color:#FFFF00;color:black;'>God called the light Day</span>",
                Genesis1("ASV").GetChapterHTML(VerseDisplayFormat.OneVersePerLineReferencesHide));

            // Clearing removes every highlight in the chapter, so no background-color style is
            // left.
            asv.ClearChapterHighlightVerses();
            Assert.DoesNotContain("background-color", asv.GetChapterHTML(VerseDisplayFormat.OneVersePerLineReferencesHide));
        }

        [Theory]
        [InlineData("John+3:16", LinkType.Bible)]
        [InlineData("file:///tmp/page.html#Gen+2", LinkType.Bible)]
        [InlineData("COM|TSK-GE+1:1", LinkType.COM)]
        [InlineData("REF|EBD-LIGHT", LinkType.REF)]
        [InlineData("command:NEXT", LinkType.Command)]
        [InlineData("BOOK|Pilgrim|burden|5", LinkType.BookReader)]
        [InlineData("1254", LinkType.STRONG)]
        [InlineData("nothing here", LinkType.UnKnown)]
        public void LinkAnalyzerReadsEachLinkKind(string url, LinkType kind)
        {
            // Each kind of link, from a plain reference to a Strong's number, maps to its own
            // LinkType; text that fits none of them is UnKnown.
            Assert.Equal(kind, new LinkAnalyzer(url).LinkType);
        }

        [Fact]
        public void LinkAnalyzerGivesTheCommandTheStrongNumberAndTheChapter()
        {
            Assert.Equal(CommandClickType.PREVIOUS, new LinkAnalyzer("command:PREVIOUS").Command);
            Assert.Equal(1254, new LinkAnalyzer("1254").StrongID);
            // "#Gen+2" names chapter 2, which becomes ChapterID 1 because the ids are zero-based.
            Assert.Equal(1, new LinkAnalyzer("file:///tmp/page.html#Gen+2").BibleReference.ChapterID);
            Assert.EndsWith("+3:16", BibleReference.GetBibleReference("John 3:16").ClickableLink);
        }
    }
}
