/*
 * Runs the Commentaries panel as the program builds it. The real main window shell is started, one
 * CommentaryWorkItem per commentary in CommentaryList is shown in the ComWorkSpace tab control,
 * and a Publisher on the root work item raises the global chapter, tab and note events. Panel
 * installs a Windows Forms synchronization context for its lifetime, so the background workers'
 * results come back on the test thread. Pump runs the message loop until a view's text or state
 * shows the expected result, and HeldReports delays those results to recreate a close that happens
 * before a loaded note is shown. The Rules tests call the commentaries and the personal note
 * directly and check tblMain, whose book and chapter are one-based while events and views use
 * zero-based numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Bible.BibleMax;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.Core.Events;
using Bible.SmartParts.BaseControls.HTMLEditors;
using Bible.SmartParts.Controls.CommentaryView;
using Bible.SmartParts.Controls.CommentaryView.Chapter;
using Bible.SmartParts.Controls.CommentaryView.Notes;
using Bible.SmartParts.Core.Commentaries;
using Bible.SmartParts.Core.Commentaries.Base;
using Bible.SmartParts.Core.Commentaries.CommentaryInfoHelpers;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The panel's tests run alone: the event broker calls presenters on the UI thread of the last main window made
    /// </summary>
    [CollectionDefinition("Commentaries panel", DisableParallelization = true)]
    public class CommentariesPanelCollection
    {
    }

    /// <summary>
    /// The Commentaries panel on the installed sample data (Commentaries/*.bix and Data/personal.mdb): one CommentaryWorkItem
    /// a commentary in the main window's ComWorkSpace, as ModuleInitiator makes them, driven by published events, the
    /// tabs' tool bars and their links
    /// </summary>
    [Collection("Commentaries panel")]
    public class CommentaryTests : IClassFixture<DataFixture>
    {
        /// <summary>The events the Bible tab, the navigator and ModuleInitiator publish</summary>
        public class Publisher
        {
            /// <summary>
            /// Global scope lets every CommentaryWorkItem under the shell receive these events.
            /// </summary>
            [EventPublication("event://Core.NewChapterSelected", PublicationScope.Global)]
            public event EventHandler<ChapterSelectedArgs> NewChapterSelected;

            [EventPublication("event://Core.ForceBookChapterSelected", PublicationScope.Global)]
            public event EventHandler<ChapterSelectedArgs> ForceBookChapterSelected;

            [EventPublication("event://Core.COMTabSelected", PublicationScope.Global)]
            public event EventHandler<SimpleIDArgs> ComTabSelected;

            [EventPublication("event://Core.ForceCOMSelected", PublicationScope.Global)]
            public event EventHandler<TLAArgs> ForceComSelected;

            [EventPublication("event://Core.AddCopyVerseToNote", PublicationScope.Global)]
            public event EventHandler<SimpleTextArgs> AddCopyVerseToNote;

            /// <summary>A chapter picked in the Bible tab (zero-based book and chapter), as the Bible tab keeps it</summary>
            public void Chapter(int book, int chapter)
            {
                // UserPrefs is updated before the event; Sync later returns to the chapter stored
                // here.
                UserPrefs.Default.Book = book;
                UserPrefs.Default.Chapter = chapter;
                NewChapterSelected(this, new ChapterSelectedArgs(book, chapter));
            }

            public void ForceChapter(int book, int chapter)
            {
                UserPrefs.Default.Book = book;
                UserPrefs.Default.Chapter = chapter;
                // Forced selection stores the chapter the same way; the tab test shows that the
                // active tab follows it.
                ForceBookChapterSelected(this, new ChapterSelectedArgs(book, chapter));
            }

            /// <summary>ModuleInitiator restoring the saved tab: ForceCOMSelected, then COMTabSelected as the tab changes</summary>
            public void Tab(string tla)
            {
                // The two events are raised in this order, and Open relies on the tab of that TLA
                // being the active one afterwards.
                ForceComSelected(this, new TLAArgs(tla));
                ComTabSelected(this, new SimpleIDArgs(0));
            }

            public void CopyVerseToNote(string html)
            {
                AddCopyVerseToNote(this, new SimpleTextArgs(html));
            }
        }

        /// <summary>The program's main window in its root work item, without the rest of the module</summary>
        private sealed class MainWindow : FormShellApplication<ShellWorkItem, MenuShellForm>
        {
        }

        /// <summary>
        /// The main window with one commentary work item a commentary in its ComWorkSpace, made as ModuleInitiator makes
        /// them on start (its Load brings in every other part of the program too), shown
        /// </summary>
        private sealed class Panel : IDisposable
        {
            /// <summary>
            /// The thread's context from before the panel is made, put back by Dispose.
            /// </summary>
            private readonly SynchronizationContext context = SynchronizationContext.Current;
            public readonly MainWindow App = new MainWindow();
            public readonly Publisher Publisher;
            public readonly IWorkspace Workspace;

            public Panel()
            {
                // The presenters' background workers report back on the thread that started them, as on the program's UI thread
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Start loads the shell; the ComWorkSpace tab control is then looked up by name.
                App.Start();
                Workspace = App.RootWorkItem.Workspaces["ComWorkSpace"];
                // Each commentary gets its own work item and tab, in CommentaryList order.
                foreach (CommentaryBase commentary in CommentaryList.Instance)
                    App.RootWorkItem.WorkItems.AddNew<CommentaryWorkItem>().Show(Workspace, commentary);
                // Adding the Publisher through AddNew registers its publications with the event
                // broker.
                Publisher = App.RootWorkItem.Items.AddNew<Publisher>();
                App.Shell.Show();
                // The condition never holds, so this pumps for the full 200 ms to let the shown
                // window and first pages settle.
                Pump(() => false, 200);
            }

            /// <summary>
            /// Brings the commentary's tab to the front with the Bible at that chapter (zero-based), as the saved settings
            /// are restored on start, and gives its view
            /// </summary>
            public Control Open(string tla, int book, int chapter)
            {
                // The chapter is set before the tab is forced, so the commentary opens at it.
                UserPrefs.Default.Book = book;
                UserPrefs.Default.Chapter = chapter;
                Publisher.Tab(tla);
                return View(tla);
            }

            public Control View(string tla)
            {
                // Single throws unless exactly one view shows that commentary.
                return Workspace.SmartParts.Cast<Control>().Single(v => TLAOf(v) == tla);
            }

            /// <summary>The commentary a tab shows (its work item's service)</summary>
            public static string TLAOf(Control view)
            {
                // Only NoteView and CommentaryChapter are expected; any other control fails the
                // cast.
                WorkItem workItem = view is NoteView ? (WorkItem)((NoteView)view).WorkItem : ((CommentaryChapter)view).WorkItem;
                return workItem.Services.Get<CommentaryBase>().CommentaryInfo.TLA;
            }

            public void Dispose()
            {
                // The shell is disposed before the context is restored, so its shutdown still runs
                // under the Windows Forms context.
                App.Shell.Dispose();
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        #region Helpers

        /// <summary>Runs the message loop until the condition holds (or the time is up); gives the condition</summary>
        private static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before each pass and once more at the end, so a caller can
            // assert on the return value. Each pass sleeps 10 ms, for at most the given time (10 s
            // by default).
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        private static string Text(CommentaryChapter view)
        {
            return view.Browser.GetText(true);
        }

        private static string Text(NoteView view)
        {
            return view.browser.GetText(true);
        }

        /// <summary>Waits until the view has a page of its own (an empty note shows no text)</summary>
        private static void Loaded(Control browser)
        {
            // An empty note has no text to wait for, so readiness is the browser's location
            // becoming a file: URL.
            Assert.True(Pump(() => ((csExWB.cEXWB)browser).LocationUrl.StartsWith("file:")));
        }

        private static void ShowsSoon(Func<string> text, string expected)
        {
            // Pumps until the phrase appears or time runs out, then asserts, so a failure reports
            // the text actually shown.
            Pump(() => text().Contains(expected));
            Assert.Contains(expected, text());
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                // a view's own tool bars, not those of an editor nested in it
                if (!(child is HTMLEditor))
                    foreach (Control grandChild in AllControls(child))
                        yield return grandChild;
            }
        }

        /// <summary>The tool bar button of the view with that caption</summary>
        private static ToolStripItem Button(Control view, string caption)
        {
            // Takes the first match among all tool strip items of the view; throws if no item has
            // that caption.
            return AllControls(view).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == caption);
        }

        /// <summary>Types into the view's search box (the first box of its tool bars) and presses Enter</summary>
        private static void Search(Control view, string text)
        {
            ComboBox box = AllControls(view).OfType<ComboBox>().First();
            box.Text = text;
            // OnKeyDown is protected, so reflection raises it with Enter, which starts the search.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>The view's chapter picker (the box after the search box)</summary>
        private static ComboBox ChapterPicker(Control view)
        {
            // The second ComboBox in the same depth-first walk that Search uses.
            return AllControls(view).OfType<ComboBox>().ElementAt(1);
        }

        /// <summary>The text box the browser stand-in shows (and edits) the page in</summary>
        private static TextBox Page(Control browser)
        {
            return browser.Controls.OfType<TextBox>().Single();
        }

        /// <summary>The control whose window the display shows at the middle of a control (the windows as stacked on the screen)</summary>
        private static Control SeenAtTheMiddleOf(Control control)
        {
            // Pending layout and painting are handled first so the window positions are current.
            Application.DoEvents();
            System.Drawing.Point middle = control.PointToScreen(new System.Drawing.Point(control.Width / 2, control.Height / 2));
            IntPtr display = XOpenDisplay(IntPtr.Zero), root = XDefaultRootWindow(display), window = root, child;
            int x, y;
            // XTranslateCoordinates reports the child of the current window that contains the
            // point. Descending until no child is left ends at the topmost window at that point.
            while (XTranslateCoordinates(display, root, window, middle.X, middle.Y, out x, out y, out child) && child != IntPtr.Zero)
                window = child;
            XCloseDisplay(display);
            // FromChildHandle maps that X window back to the control owning it, or to null if none
            // does.
            return Control.FromChildHandle(window);
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);

        [DllImport("libX11")]
        private static extern bool XTranslateCoordinates(IntPtr display, IntPtr from, IntPtr to, int x, int y, out int toX, out int toY, out IntPtr child);

        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        private static PersonalNote Notes
        {
            // The personal notes entry of CommentaryList, cast for its connection, Save and
            // GetSearch.
            get { return (PersonalNote)CommentaryList.Instance["NOTES"]; }
        }

        /// <summary>The saved note of a chapter (one-based book and chapter), or null</summary>
        private static string SavedNote(int book, int chapter)
        {
            // tblMain keys notes by one-based book and chapter; for example, Malachi 4 is 39, 4.
            object body = SqlHelper.ExecuteScalar(Notes.Connection, CommandType.Text,
                string.Format("select Body from tblMain where Book={0} and Chapter={1}", book, chapter));
            // The connection is closed after the query so the test does not leave it open.
            Notes.Connection.Close();
            // No row gives null from ExecuteScalar and a null body gives DBNull; 'as string' turns
            // both into null.
            return body as string;
        }

        private static int SavedNoteCount(int book, int chapter)
        {
            object count = SqlHelper.ExecuteScalar(Notes.Connection, CommandType.Text,
                string.Format("select count(*) from tblMain where Book={0} and Chapter={1}", book, chapter));
            Notes.Connection.Close();
            return Convert.ToInt32(count);
        }

        /// <summary>The hrefs of the COM| links of a page</summary>
        private static string[] ComLinks(string html)
        {
            // Captures an href value in single or double quotes when it starts with COM|; for
            // example, href="COM|RWP-JOH+3:1" gives COM|RWP-JOH+3:1.
            return Regex.Matches(html, "href=[\"'](COM\\|[^\"']+)[\"']").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>
        /// Keeps what the background workers started under it report back until Release, which queues it to the UI
        /// thread, as a report waits there for the message loop
        /// </summary>
        private sealed class HeldReports : SynchronizationContext
        {
            /// <summary>
            /// Captured when the object is made, on the UI thread, before the test installs this
            /// context.
            /// </summary>
            public readonly SynchronizationContext UserInterface = SynchronizationContext.Current;
            private readonly List<KeyValuePair<SendOrPostCallback, object>> reports = new List<KeyValuePair<SendOrPostCallback, object>>();

            public int Count
            {
                // Locked because worker threads post while the test thread reads.
                get { lock (reports) return reports.Count; }
            }

            /// <summary>
            /// Post stores the callback without running it, so a worker's completion waits here.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                lock (reports)
                    reports.Add(new KeyValuePair<SendOrPostCallback, object>(d, state));
            }

            /// <summary>
            /// Hands every held report to the UI context in arrival order; they still run only when
            /// that thread's message loop is pumped.
            /// </summary>
            public void Release()
            {
                lock (reports)
                    foreach (KeyValuePair<SendOrPostCallback, object> report in reports)
                        UserInterface.Post(report.Key, report.Value);
            }
        }

        #endregion

        #region Jobs

        [Fact]
        public void OnStartEachCommentaryGetsItsKindAndATabBesideTheNotes()
        {
            // Maps each commentary's TLA to its runtime class, showing which kind each sample file
            // was loaded as.
            Dictionary<string, Type> kinds = CommentaryList.Instance.ToDictionary(c => c.CommentaryInfo.TLA, c => c.GetType());
            Assert.Equal(typeof(PersonalNote), kinds["NOTES"]);
            Assert.Equal(typeof(CommentaryBase), kinds["SUM"]);
            Assert.Equal(typeof(CommentaryOverviewVerseBase), kinds["VRN"]);
            Assert.Equal(typeof(CommentaryBookBase), kinds["INT"]);
            Assert.Equal(typeof(TreasuryOfDavid), kinds["TOD"]);
            Assert.Equal(typeof(RobertsonWordPicture), kinds["RWP"]);
            Assert.Equal(typeof(TreasuryOfScripture), kinds["TSK"]);

            using (Panel panel = new Panel())
            {
                TabControl tabs = (TabControl)panel.Workspace;
                // Tab captions are the TLAs; both sides are sorted, so tab order is not checked.
                Assert.Equal(kinds.Keys.OrderBy(t => t), tabs.TabPages.Cast<TabPage>().Select(p => p.Text).OrderBy(t => t));
                Assert.IsType<NoteView>(panel.View("NOTES"));
                Assert.Equal(6, panel.Workspace.SmartParts.OfType<CommentaryChapter>().Count());
            }
        }

        [Fact]
        public void TheActiveTabFollowsTheChosenChapterAndAnotherTabShowsItWhenChosen()
        {
            using (Panel panel = new Panel())
            {
                // Genesis 1 (0, 0). Opening also stores the TLA as the saved commentary choice.
                CommentaryChapter summaries = (CommentaryChapter)panel.Open("SUM", 0, 0);
                Assert.Same(summaries, panel.Workspace.ActiveSmartPart);
                Assert.Equal("SUM", UserPrefs.Default.CommentaryTLA);
                ShowsSoon(() => Text(summaries), "The creation in six days");

                // John 3 reaches the active tab.
                panel.Publisher.Chapter(42, 2);
                ShowsSoon(() => Text(summaries), "Nicodemus comes by night");

                // A forced selection of Genesis 2 (0, 1) reaches the active tab too.
                panel.Publisher.ForceChapter(0, 1);
                ShowsSoon(() => Text(summaries), "The seventh day is blessed");

                CommentaryChapter david = (CommentaryChapter)panel.View("TOD");
                // Psalm 23 updates the active Summaries tab while the hidden TOD tab is left
                // unloaded.
                panel.Publisher.Chapter(18, 22);
                ShowsSoon(() => Text(summaries), "The Lord as shepherd and as host");
                Assert.DoesNotContain("shepherd", Text(david));

                // Bringing that tab forward loads the chapter it missed.
                panel.Publisher.Tab("TOD");
                Assert.Same(david, panel.Workspace.ActiveSmartPart);
                Assert.Equal("TOD", UserPrefs.Default.CommentaryTLA);
                ShowsSoon(() => Text(david), "The pearl of psalms");
            }
        }

        [Fact]
        public void NextAndPreviousLinksCrossFromOneBookToTheNext()
        {
            using (Panel panel = new Panel())
            {
                // Malachi 4 (38, 3) is the last chapter of the Old Testament. NEXT must cross into
                // Matthew 1 in the next book, and PREVIOUS must come back.
                CommentaryChapter summaries = (CommentaryChapter)panel.Open("SUM", 38, 3);
                ShowsSoon(() => Text(summaries), "The last chapter of the Old Testament");

                summaries.Browser.Navigate("command:NEXT");
                ShowsSoon(() => Text(summaries), "The genealogy of Jesus Christ");

                summaries.Browser.Navigate("command:PREVIOUS");
                ShowsSoon(() => Text(summaries), "The last chapter of the Old Testament");
            }
        }

        [Fact]
        public void TheChapterPickerListsTheCommentarysChaptersAndShowsThePickedOne()
        {
            using (Panel panel = new Panel())
            {
                CommentaryChapter words = (CommentaryChapter)panel.Open("RWP", 42, 0);
                ShowsSoon(() => Text(words), "In the beginning was the Word");

                ComboBox picker = ChapterPicker(words);
                Pump(() => picker.Items.Count > 0);
                // The picker lists only the chapters that the sample RWP file covers, with short
                // book names.
                Assert.Equal(new[] { "MT 1", "JOH 1", "JOH 3" }, picker.Items.Cast<object>().Select(i => i.ToString()));

                // Index 2 is John 3.
                picker.SelectedIndex = 2;
                ShowsSoon(() => Text(words), "A man of the Pharisees");
            }
        }

        [Fact]
        public void ALinkToACommentaryNotShownYetOpensItsEntryAndItsChapterPickerAndSyncThenWork()
        {
            using (Panel panel = new Panel())
            {
                CommentaryChapter summaries = (CommentaryChapter)panel.Open("SUM", 42, 2);
                ShowsSoon(() => Text(summaries), "Nicodemus comes by night");
                CommentaryChapter words = (CommentaryChapter)panel.View("RWP");

                // The link is the first thing the Word Pictures tab shows
                summaries.Browser.Navigate("COM|RWP-JOH+3:1");
                // Following a COM| link to another commentary makes that tab active and shows the
                // linked verse's entry.
                Assert.Same(words, panel.Workspace.ActiveSmartPart);
                ShowsSoon(() => Text(words), "a member of the Sanhedrin");

                ComboBox picker = ChapterPicker(words);
                Assert.True(Pump(() => picker.Items.Count > 0));
                // Index 1 is John 1.
                picker.SelectedIndex = 1;
                ShowsSoon(() => Text(words), "In the beginning was the Word");

                // Sync goes back to the Bible's chapter, John 3, which Open set.
                words.WorkItem.Commands["Command://Core.CONSTANTS.SyncWithChapter"].Execute();
                ShowsSoon(() => Text(words), "A man of the Pharisees");
            }
        }

        [Fact]
        public void SyncShowsTheBibleChapterAgain()
        {
            using (Panel panel = new Panel())
            {
                CommentaryChapter summaries = (CommentaryChapter)panel.Open("SUM", 0, 0);
                ShowsSoon(() => Text(summaries), "The creation in six days");
                Pump(() => ChapterPicker(summaries).Items.Count > 0);
                summaries.Browser.Navigate("command:NEXT");
                ShowsSoon(() => Text(summaries), "The seventh day is blessed");

                // Sync returns to the Bible's chapter, Genesis 1, and not to the chapter that NEXT
                // moved to.
                summaries.WorkItem.Commands["Command://Core.CONSTANTS.SyncWithChapter"].Execute();
                ShowsSoon(() => Text(summaries), "The creation in six days");
            }
        }

        [Fact]
        public void QuickSearchListsTheEntriesFoundAndTheirLinksOpenThem()
        {
            using (Panel panel = new Panel())
            {
                // Matthew 1 (39, 0) is shown first, so the results replace an unrelated page.
                CommentaryChapter words = (CommentaryChapter)panel.Open("RWP", 39, 0);
                ShowsSoon(() => Text(words), "A heading for the genealogy");

                Search(words, "Nicodemus");
                ShowsSoon(() => Text(words), "Found: 2");
                // Results are links of the form COM|TLA-BOOK+chapter:verse, one per entry found.
                Assert.Equal(new[] { "COM|RWP-JOH+3:1", "COM|RWP-JOH+3:3" }, ComLinks(words.Browser.DocumentSource));
                string link = "COM|RWP-JOH+3:1";

                words.Browser.Navigate(link);
                ShowsSoon(() => Text(words), "a member of the Sanhedrin");
            }
        }

        [Fact]
        public void CopyPutsTheSelectedTextOnTheClipboard()
        {
            using (Panel panel = new Panel())
            {
                CommentaryChapter summaries = (CommentaryChapter)panel.Open("SUM", 42, 2);
                ShowsSoon(() => Text(summaries), "Nicodemus comes by night");

                // The selection made in the page box is what Copy puts on the clipboard.
                TextBox page = Page(summaries.Browser);
                int at = page.Text.IndexOf("Nicodemus comes by night");
                page.Select(at, "Nicodemus comes by night".Length);
                // Clearing first keeps earlier clipboard contents from satisfying the assert.
                Clipboard.Clear();
                summaries.WorkItem.Commands["Command://Core.CONSTANTS.Copy"].Execute();
                Assert.Equal("Nicodemus comes by night", Clipboard.GetText());
            }
        }

        [Fact]
        public void TheNoteOfTheChapterIsEditableSavedWhenTheChapterChangesAndShownAgain()
        {
            using (Panel panel = new Panel())
            {
                // Psalm 23 (18, 22) has a sample note. Design mode On means the note is editable.
                NoteView notes = (NoteView)panel.Open("NOTES", 18, 22);
                ShowsSoon(() => Text(notes), "I am the good shepherd");
                Assert.Equal("On", notes.browser.GetDesignMode());
                // The page box must be the topmost window at the browser's centre, so the user
                // sees it and can type in it.
                Assert.Same(Page(notes.browser), SeenAtTheMiddleOf(notes.browser));

                // Malachi 4 has no note: the page is empty but still editable.
                panel.Publisher.Chapter(38, 3);
                Pump(() => !Text(notes).Contains("good shepherd"));
                Assert.Equal("", Text(notes).Trim());
                Assert.Equal("On", notes.browser.GetDesignMode());

                TextBox page = Page(notes.browser);
                // The text typed into the empty note is saved under Malachi 4, one-based (39, 4),
                // when the chapter changes.
                page.SelectedText = "The sun of righteousness.";
                panel.Publisher.Chapter(42, 2);
                ShowsSoon(() => Text(notes), "Nicodemus comes by night");
                Assert.Contains("The sun of righteousness.", SavedNote(39, 4));

                // Coming back reads the saved note.
                panel.Publisher.Chapter(38, 3);
                ShowsSoon(() => Text(notes), "The sun of righteousness.");
            }
        }

        [Fact]
        public void TheNoteIsSavedWhenTheProgramCloses()
        {
            // No using block here: Shell.Close runs inside the test, and Dispose still follows in
            // finally.
            Panel panel = new Panel();
            try
            {
                NoteView notes = (NoteView)panel.Open("NOTES", 0, 0);
                ShowsSoon(() => Text(notes), "Each day of creation closes");

                TextBox page = Page(notes.browser);
                // The caret goes to the end so the text is appended to the existing note.
                page.Select(page.TextLength, 0);
                page.SelectedText = " Compare John 1:1.";
                panel.App.Shell.Close();
                Assert.Contains("Compare John 1:1.", SavedNote(1, 1));
                // Closing updated the existing Genesis 1 row and did not insert a second one.
                Assert.Equal(1, SavedNoteCount(1, 1));
            }
            finally
            {
                panel.Dispose();
            }
        }

        [Fact]
        public void ClosingWhileTheNextChaptersNoteIsStillLoadingKeepsEachNoteToItsChapter()
        {
            Panel panel = new Panel();
            try
            {
                // Genesis 3 (0, 2).
                NoteView notes = (NoteView)panel.Open("NOTES", 0, 2);
                Loaded(notes.browser);
                Page(notes.browser).SelectedText = "The serpent beguiled Eve.";

                // The next chapter's note is read (the worker is done) but not shown yet when the program closes
                HeldReports held = new HeldReports();
                // The held context is current while the chapter changes, so the worker started for
                // Genesis 4 reports to it. The UI context is restored straight after.
                SynchronizationContext.SetSynchronizationContext(held);
                panel.Publisher.Chapter(0, 3);
                SynchronizationContext.SetSynchronizationContext(held.UserInterface);
                // Waits until the worker's completion is held: the note has been read but not
                // shown.
                Assert.True(Pump(() => held.Count == 1));
                // Released reports run only when the message loop is pumped, and Close follows
                // without pumping, so the program closes with Genesis 3 still on the page.
                held.Release();
                panel.App.Shell.Close();

                // The typed text is saved to Genesis 3 (1, 3) and not to Genesis 4 (1, 4); a
                // missing Genesis 4 note counts as empty.
                Assert.Contains("The serpent beguiled Eve.", SavedNote(1, 3));
                Assert.DoesNotContain("serpent", SavedNote(1, 4) ?? "");
            }
            finally
            {
                panel.Dispose();
            }
        }

        [Fact]
        public void CopyVerseToNoteAddsTheVerseToTheNoteAndSavesIt()
        {
            using (Panel panel = new Panel())
            {
                // Genesis 2 (0, 1) is opened, then another tab is brought forward, so the copy has
                // to bring the notes back.
                NoteView notes = (NoteView)panel.Open("NOTES", 0, 1);
                Loaded(notes.browser);
                panel.Publisher.Tab("SUM");
                Assert.NotSame(notes, panel.Workspace.ActiveSmartPart);

                panel.Publisher.CopyVerseToNote("<b>Genesis 2:1</b> Thus the heavens and the earth were finished");
                // The copied verse brings the notes tab to the front, is added to the page and is
                // saved at once under Genesis 2 (1, 2).
                Assert.Same(notes, panel.Workspace.ActiveSmartPart);
                Assert.Contains("Thus the heavens and the earth were finished", Text(notes));
                Assert.Contains("<b>Genesis 2:1</b> Thus the heavens", SavedNote(1, 2));
            }
        }

        [Fact]
        public void TheNotesSearchFindsTheNotesAndItsLinksOpenThem()
        {
            using (Panel panel = new Panel())
            {
                // John 1 (42, 0).
                NoteView notes = (NoteView)panel.Open("NOTES", 42, 0);
                Loaded(notes.browser);

                Search(notes, "shepherd");
                ShowsSoon(() => Text(notes), "Found: 1");
                // A search page is shown read-only (design mode Off), and the Psalm 23 note is the
                // only match.
                Assert.Equal("Off", notes.browser.GetDesignMode());
                string link = Assert.Single(ComLinks(notes.browser.DocumentSource));
                Assert.Equal("COM|NOTES-PS+23", link);

                // Following the link opens that note, editable again.
                notes.browser.Navigate(link);
                ShowsSoon(() => Text(notes), "I am the good shepherd");
                Assert.Equal("On", notes.browser.GetDesignMode());
            }
        }

        [Fact]
        public void TheEditorToolBarFormatsTheNoteAndInsertsATable()
        {
            using (Panel panel = new Panel())
            {
                NoteView notes = (NoteView)panel.Open("NOTES", 42, 2);
                ShowsSoon(() => Text(notes), "Nicodemus comes by night");

                TextBox page = Page(notes.browser);
                // Selects the word so Bold wraps it in a strong tag.
                page.Select(page.Text.IndexOf("Nicodemus"), "Nicodemus".Length);
                ((ToolStripButton)Button(notes, "Bold")).PerformClick();
                Assert.Contains("<strong>Nicodemus</strong>", notes.GetHTML());

                // Table opens a modal HTMLTablePicker that blocks PerformClick. A Windows Forms
                // timer still ticks inside the modal loop and accepts every open picker, which
                // lets the click return.
                System.Windows.Forms.Timer insert = new System.Windows.Forms.Timer { Interval = 200 };
                insert.Tick += delegate
                {
                    foreach (HTMLTablePicker picker in Application.OpenForms.OfType<HTMLTablePicker>().ToList())
                        picker.AcceptButton.PerformClick();
                };
                insert.Start();
                ((ToolStripButton)Button(notes, "Table")).PerformClick();
                // Stopped so it cannot accept a later dialog.
                insert.Stop();
                Assert.Equal(1, Regex.Matches(notes.GetHTML(), "<table").Count);
                // The default table has four cells.
                Assert.Equal(4, Regex.Matches(notes.GetHTML(), "<td").Count);

                // The change of chapter saves the note; coming back shows it, and a table goes into the page shown
                panel.Publisher.Chapter(42, 0);
                Pump(() => !Text(notes).Contains("Nicodemus"));
                panel.Publisher.Chapter(42, 2);
                ShowsSoon(() => Text(notes), "Nicodemus comes by night");
                // The bold formatting survived the save.
                Assert.Contains("<strong>Nicodemus</strong>", notes.GetHTML());

                insert.Start();
                ((ToolStripButton)Button(notes, "Table")).PerformClick();
                insert.Stop();
                // The second table lands in the reloaded page, giving two.
                Assert.Equal(2, Regex.Matches(notes.GetHTML(), "<table").Count);
            }
        }

        #endregion

        #region Rules

        [Fact]
        public void ANoteIsInsertedOnceThenUpdatedAndReadBack()
        {
            // Psalm 1 in zero-based numbers (18, 0), stored one-based as 19, 1.
            BibleReference psalm1 = BibleReference.GetBibleReference(18, 0);
            Notes.Save(psalm1, "<p>Blessed is the man</p>");
            // The second Save updates the first row and does not insert another.
            Notes.Save(psalm1, "<p>Blessed is the man's delight</p>");

            Assert.Equal(1, SavedNoteCount(19, 1));
            Assert.Contains("<p>Blessed is the man's delight</p>", Notes.GetChapter(18, 0));
        }

        [Fact]
        public void ASearchPageIsNeverSavedAsANote()
        {
            BibleReference psalm2 = BibleReference.GetBibleReference(18, 1);
            // Neither a search page nor a note without a chapter is written. Psalm 2 (19, 2
            // one-based) has no sample note, so the count stays 0.
            Notes.Save(psalm2, Notes.GetSearch("shepherd"));
            Notes.Save(null, "<p>nowhere</p>");

            Assert.Equal(0, SavedNoteCount(19, 2));
        }

        [Fact]
        public void EachCommentaryKindAnswersItsChapter()
        {
            CommentaryList list = CommentaryList.Instance;
            // John 1 from the plain chapter kind.
            Assert.Contains("The Word who was with God", list["SUM"].GetChapter(42, 0));

            // The verse overview kind renders a table: a highlighted chapter row, then rows
            // linking single verses.
            string overview = list["VRN"].GetChapter(0, 0);
            Assert.Contains("<td class=litehighlight>The chapter moves from formless void", overview);
            Assert.Contains("GE 1:27</a></td><td>Image of God", overview);

            // The book kind answers any chapter of John with its book-level text, marked Book
            // Commentary.
            string book = list["INT"].GetChapter(42, 2);
            Assert.Contains("<i>Book Commentary</i>", book);
            Assert.Contains("the fourth gospel", book);

            // The commentaries covering only Psalms or only the New Testament answer other
            // chapters with a notice and not an error.
            Assert.Contains("The valley of the shadow", list["TOD"].GetChapter(18, 22));
            Assert.Contains("contains only entries for the book of Psalms", list["TOD"].GetChapter(42, 2));

            string words = list["RWP"].GetChapter(42, 2);
            Assert.Contains("<i>For God so loved the world</i>", words);
            Assert.Contains("limited to the New Testament", list["RWP"].GetChapter(0, 0));

            // TSK gives an overview, the chapter heading and cross references as links such as
            // JOH+1:1.
            string tsk = list["TSK"].GetChapter(0, 0);
            Assert.Contains("<b>Overview</b>", tsk);
            Assert.Contains("The creation of heaven and earth.", tsk);
            Assert.Contains("<a href='JOH+1:1'>Joh 1:1-3</a>", tsk);

            // Exodus 1 (1, 0) has no summary, which yields the no-comments message.
            Assert.Contains("There are no comments for this Chapter.", list["SUM"].GetChapter(1, 0));
        }

        [Fact]
        public void EverySearchResultLinkLeadsBackToItsCommentaryAndChapter()
        {
            foreach (string tla in new[] { "SUM", "VRN", "INT", "TOD", "RWP", "TSK", "NOTES" })
            {
                CommentaryBase commentary = CommentaryList.Instance[tla];
                // Searching each kind for the common word 'the' must yield links.
                string[] links = ComLinks(commentary.GetSearch("the"));
                Assert.NotEmpty(links);
                foreach (string link in links)
                {
                    // LinkAnalyzer must resolve each link to the same commentary instance and to a
                    // chapter.
                    LinkAnalyzer analyzer = new LinkAnalyzer(link);
                    Assert.Equal(LinkType.COM, analyzer.LinkType);
                    Assert.Same(commentary, analyzer.Commentary);
                    BibleReference chapter = analyzer.BibleReference;
                    Assert.NotNull(chapter);
                    string page = commentary.GetChapter(chapter.BookID, chapter.ChapterID);
                    // The linked chapter's page is content and not an infobox notice, and it
                    // contains the word searched for.
                    Assert.DoesNotContain("class=infobox", page);
                    Assert.Contains("the", page.ToLower());
                }
            }
        }

        [Fact]
        public void ACommentaryWhoseFileCannotBeReadSaysSoForItsChapterAndSearch()
        {
            // an empty file in place of a commentary (a download cut short): every query fails
            string path = Path.GetTempFileName();
            // The connection is made by reflection from the Connection field's own type, with a
            // Jet provider string pointing at the empty temp file.
            object connection = Activator.CreateInstance(typeof(CommentaryFileInfo).GetField("Connection").FieldType,
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path);
            CommentaryBase broken = new CommentaryBase();
            // CommentaryFileInfo is also built by reflection, with the empty file and that
            // connection.
            broken.CommentaryInfo = (CommentaryFileInfo)Activator.CreateInstance(typeof(CommentaryFileInfo), "Broken", "BRK",
                LanguageType.English, "", false, true, true, false, true, false, false, new FileInfo(path), connection);

            // Both queries fail on the empty file and return the 'Unable to get texts' message
            // without throwing.
            Assert.Contains("Unable to get texts", broken.GetChapter(42, 2));
            Assert.Contains("Unable to get texts", broken.GetSearch("shepherd"));
        }

        [Fact]
        public void AVerseLinkToACommentaryNamesThatVerse()
        {
            CommentaryBase summaries = CommentaryList.Instance["SUM"];
            // John 3:16 is zero-based (42, 2, 15). In the href, book 42 becomes JOH, chapter 2
            // becomes 3 and verse 15 becomes 16, and the TLA is the link text.
            string link = summaries.GetHref(BibleReference.GetBibleReference(42, 2, 15), VerseMatrixLinkType.TLA);

            Assert.Equal("<a href=\"COM|SUM-JOH+3:16\">SUM</a> ", link);
        }

        #endregion
    }
}
