/*
 * Builds the References panel and the Topic Guide on a real, shown form and drives them with the
 * same events the rest of the program publishes. ReferencePanel creates a root WorkItem holding
 * the RefWorkSpace tab workspace and one ReferenceWorkItem per reference work; its Publisher
 * raises the global chapter, tab, link and Strong's events. The presenters load in background
 * workers, so tests pump the message loop through WaitFor and WaitForPage until a view's HTML
 * holds the expected text. The Rules region calls ReferenceList and the providers directly, with
 * no UI. UserPrefs.Default is shared state written by the tests and by Publisher, so tests that
 * depend on the first page set Book and Chapter before selecting a tab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Bible.Core.Binders;
using Bible.Core.Enums;
using Bible.Core.Error;
using Bible.Core.Events;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.ReferenceView;
using Bible.SmartParts.Controls.ReferenceView.Chapter;
using Bible.SmartParts.Controls.ReferenceView.Lookup;
using Bible.SmartParts.Controls.TopicGuide;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.References;
using Bible.SmartParts.Core.References.Base;
using Bible.SmartParts.Core.References.ReferenceInfoHelpers;
using Bible.SmartParts.Properties;
using CABDevExpress.Workspaces;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The References panel and the Topic Guide on the installed sample data (References/*.bix): the reference tabs
    /// built by ReferenceWorkItem into a RefWorkSpace as ModuleInitiator builds them, driven by the events the rest
    /// of the program publishes
    /// </summary>
    public class ReferenceTests : IClassFixture<DataFixture>
    {
        /// <summary>Publishes what the Bible tab, the main window and the pages publish</summary>
        public class Publisher
        {
            /// <summary>
            /// Global scope lets subscribers in any work item, including every ReferenceWorkItem
            /// under Root, receive the chapter change.
            /// </summary>
            [EventPublication("event://Core.NewChapterSelected", PublicationScope.Global)]
            public event EventHandler<ChapterSelectedArgs> NewChapterSelected;

            [EventPublication("event://Core.REFTabSelected", PublicationScope.Global)]
            public event EventHandler<SimpleIDArgs> RefTabSelected;

            [EventPublication("event://Core.ForceREFSelected")]
            public event EventHandler<TLAArgs> ForceREFSelected;

            [EventPublication("event://Core.StrongURLClick", PublicationScope.Global)]
            public event EventHandler<UrlArgs> StrongURLClick;

            [EventPublication("event://Core.RefURLClick", PublicationScope.Global)]
            public event EventHandler<UrlArgs> RefURLClick;

            public void ChooseChapter(int book, int chapter)
            {
                // The preferences are written before the event is raised, so anything that reads
                // UserPrefs while handling the event already sees the new book and chapter.
                UserPrefs.Default.Book = book;
                UserPrefs.Default.Chapter = chapter;
                // The event is raised with no null check, so it throws NullReferenceException
                // unless something has subscribed; Publisher therefore has to be created through
                // Root.Items.
                NewChapterSelected(this, new ChapterSelectedArgs(book, chapter));
            }

            public void TabSelected()
            {
                // Always sends id 0.
                RefTabSelected(this, new SimpleIDArgs(0));
            }

            public void ForceReference(string tla)
            {
                ForceREFSelected(this, new TLAArgs(tla));
            }

            public void ClickStrong(string number)
            {
                StrongURLClick(this, new UrlArgs(number));
            }

            public void ClickReference(string url)
            {
                RefURLClick(this, new UrlArgs(url));
            }
        }

        /// <summary>
        /// A root work item (the WorkItem service) holding the RefWorkSpace tabs on a shown form, one ReferenceWorkItem
        /// a reference work, shown as ModuleInitiator shows them
        /// </summary>
        private class ReferencePanel : IDisposable
        {
            /// <summary>
            /// Root registers itself as its own WorkItem service, so objects created under it that
            /// ask for the WorkItem service get this root.
            /// </summary>
            public readonly WorkItem Root = new WorkItem();
            public readonly XtraTabWorkspace Workspace = new XtraTabWorkspace();
            /// <summary>
            /// The dictionary is keyed by each work's TLA; a duplicate TLA in the list makes Add
            /// throw while the panel is being built.
            /// </summary>
            public readonly Dictionary<string, ReferenceWorkItem> WorkItems = new Dictionary<string, ReferenceWorkItem>();
            public readonly Publisher Publisher;
            private readonly Form form = new Form();

            public ReferencePanel() : this(ReferenceList.Instance)
            {
            }

            public ReferencePanel(IEnumerable<ReferenceBase> references)
            {
                // This must come before any work item is created, so that background workers
                // started while the tabs are shown report back on this thread.
                UseUserInterfaceThread();
                Root.Services.Add<WorkItem>(Root);
                Workspace.Name = "RefWorkSpace";
                Workspace.Dock = DockStyle.Fill;
                form.Size = new System.Drawing.Size(800, 600);
                form.Controls.Add(Workspace);
                // The workspace is registered under the same name it was given above.
                Root.Workspaces.Add(Workspace, "RefWorkSpace");
                // AddNew builds Publisher inside Root, so its EventPublication events are
                // connected to the subscribers of every work item.
                Publisher = Root.Items.AddNew<Publisher>();
                foreach (ReferenceBase reference in references)
                {
                    ReferenceWorkItem workItem = Root.WorkItems.AddNew<ReferenceWorkItem>();
                    // Each Show adds one tab for its work to the workspace.
                    workItem.Show(Workspace, reference);
                    WorkItems.Add(reference.ReferenceInfo.TLA, workItem);
                }
                // Showing the form creates the window handles, and DoEvents handles the resulting
                // messages before any test step runs.
                form.Show();
                Application.DoEvents();
            }

            public ReferenceViewBase View(string tla)
            {
                // Single throws if the work item holds no view, or more than one.
                return WorkItems[tla].SmartParts.OfType<ReferenceViewBase>().Single();
            }

            /// <summary>Selects the tab of the reference, as the user does; the shell then publishes REFTabSelected</summary>
            public ReferenceViewBase SelectTab(string tla)
            {
                ReferenceViewBase view = View(tla);
                // The tab is activated and its messages processed before REFTabSelected is
                // published, so handlers find the new tab already active.
                Workspace.Activate(view);
                Application.DoEvents();
                Publisher.TabSelected();
                return view;
            }

            public void Dispose()
            {
                // The form is disposed first, then Root is terminated along with its child work
                // items.
                form.Dispose();
                Root.Terminate();
            }
        }

        /// <summary>
        /// Makes the test's thread the program's UI thread: background workers report back through its message loop, as in
        /// the program (not through the test runner's context, which would report on a pool thread)
        /// </summary>
        private static void UseUserInterfaceThread()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>Runs the message loop until the condition holds (the presenters work in background workers)</summary>
        private static void WaitFor(Func<bool> condition)
        {
            // The deadline is 20 seconds; a condition that is already true returns at once without
            // pumping any messages.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("the page never showed what was expected");
                Application.DoEvents();
                // The short sleep keeps the loop from spinning while workers run.
                Thread.Sleep(20);
            }
        }

        /// <summary>The page the view shows (the browser gives attributes in double quotes: they are read as single)</summary>
        private static string Page(HTMLBaseView view)
        {
            // Turning every double quote into a single quote lets expected text written with
            // single quotes match however the page quotes its attributes.
            return view.GetHTML().Replace('"', '\'');
        }

        private static string WaitForPage(HTMLBaseView view, string text)
        {
            try
            {
                WaitFor(() => Page(view).Contains(text));
            }
            catch (TimeoutException)
            {
                // The page is read again when the wait fails, so the message shows its contents at
                // that moment.
                throw new TimeoutException(string.Format("'{0}' never showed; the page is: {1}", text, Page(view)));
            }
            // The page is read once more after the match; workers may have changed it since the
            // condition was tested.
            return Page(view);
        }

        /// <summary>
        /// The Enter key pressed in a control, as the message loop first hands it on (the parents take their keys there)
        /// </summary>
        private static void PressEnter(Control control)
        {
            const int WM_KEYDOWN = 0x100;
            // The key code goes in wParam and lParam is zero.
            Message key = Message.Create(control.Handle, WM_KEYDOWN, (IntPtr)Keys.Enter, IntPtr.Zero);
            // The message is only pre-processed, not sent to the window procedure, so the key
            // reaches the controls that look at keys before the focused one does.
            control.PreProcessMessage(ref key);
            Application.DoEvents();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Walks depth-first in pre-order: each child comes before its own descendants.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        #region Jobs

        [Fact]
        public void EachReferenceWorkGetsAChapterOrLookupTab()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                // Exactly nine works must be loaded, listed here in sorted order of TLA.
                Assert.Equal(new[] { "BWB", "EBD", "HBD", "KJD", "NAM", "NTB", "SBD", "STR", "TTT" }, panel.WorkItems.Keys.OrderBy(t => t));
                // The workspace holds one smart part per work item.
                Assert.Equal(9, panel.Workspace.SmartParts.Count);
                foreach (string tla in new[] { "EBD", "HBD", "NTB", "TTT", "SBD", "STR", "KJD" })
                    Assert.IsType<ReferenceChapter>(panel.View(tla));
                foreach (string tla in new[] { "NAM", "BWB" })
                    Assert.IsType<ReferenceLookup>(panel.View(tla));
                // The tab that holds the NTB view must be titled with its TLA.
                Assert.Equal("NTB", panel.Workspace.TabPages.Cast<TabPage>().Single(p => p.Controls.Contains(panel.View("NTB"))).Text);
            }
        }

        [Fact]
        public void ChapterTabShowsTheChapterChosenAndItsPreviousChapter()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                // Genesis 1 (zero, zero) is set before the tab is selected, so the first page
                // shown is Genesis 1.
                UserPrefs.Default.Book = 0;
                UserPrefs.Default.Chapter = 0;
                ReferenceViewBase easton = panel.SelectTab("EBD");
                WaitForPage(easton, "Genesis <span>1</span>");
                // Book 42, chapter 2 is John 3: its entries include Regeneration, but not Lamb of
                // God.
                panel.Publisher.ChooseChapter(42, 2);
                string page = WaitForPage(easton, "Nicodemus");
                Assert.Contains("Regeneration", page);
                Assert.DoesNotContain("Lamb of God", page);

                // Navigating to this command URL steps back; the page expected is John 1, so the
                // step from John 3 passes over John 2 in this data.
                easton.Browser.Navigate("COMMAND:PREVIOUS");
                page = WaitForPage(easton, "Lamb of God");
                Assert.Contains("John <span>1</span>", page);
            }
        }

        [Fact]
        public void ChapterTabShowsTheChapterAskedForAfterAClosedPageOrALinkFollowed()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                ReferenceViewBase easton = panel.SelectTab("EBD");
                panel.Publisher.ChooseChapter(42, 2);
                WaitForPage(easton, "Nicodemus");
                easton.Browser.Navigate("COMMAND:PREVIOUS");
                WaitForPage(easton, "Lamb of God");

                // Close (as a search page has it) goes back to the Bible's chapter, John 3
                easton.Browser.Navigate("COMMAND:CLOSE");
                // After the close command the Bible's own chapter, John 3, must be shown again,
                // not the John 1 that the step back showed.
                Assert.Contains("John <span>3</span>", WaitForPage(easton, "Nicodemus"));

                // a link to another chapter, then the Bible's chapter chosen again
                panel.Publisher.ClickReference("REF|EBD-GE+1:1");
                WaitForPage(easton, "Genesis <span>1</span>");
                panel.Publisher.ChooseChapter(42, 2);
                Assert.Contains("John <span>3</span>", WaitForPage(easton, "Nicodemus"));
            }
        }

        [Fact]
        public void AReferenceFileThatCannotBeReadIsReportedAndTheTabGoesOn()
        {
            // a word book and a chapter dictionary whose entries table is missing (a damaged copy)
            ReferenceBase lookup = new ReferenceLookupBase();
            // Both damaged copies are named after the installed files, so their TLAs are BWB and
            // KJD.
            lookup.ReferenceInfo = ReferenceFileInfoManager.GetReferenceFileInfo(DataFixture.ChangedCopy("References/wordbook.bix", "drop table tblMain"));
            ReferenceBase chapters = new ReferenceChapterKJVDic();
            chapters.ReferenceInfo = ReferenceFileInfoManager.GetReferenceFileInfo(DataFixture.ChangedCopy("References/kjvdictionary.bix", "drop table tblMain"));

            // ModalCloser checks every 200 ms and closes any modal form. Being the outer using, it
            // is disposed after the panel and so still closes windows raised while the panel shuts
            // down.
            using (new ModalCloser()) // an unhandled error's window
            using (ReferencePanel panel = new ReferencePanel(new[] { lookup, chapters }))
            {
                try
                {
                    ReferenceLookup words = (ReferenceLookup)panel.SelectTab("BWB");
                    // Each failing load must raise its own error window, with a title ending in
                    // the step's description.
                    WaitForErrorWindow("Retrieving List of References");

                    SetSearchText(words, "Cov");
                    // The quick search is run through the work item's command, under the name it
                    // is registered with.
                    panel.WorkItems["BWB"].Commands["event://CommandsReference.QuickSearch"].Execute();
                    WaitForErrorWindow("Retrieving Search Results");

                    // Selecting the chapter dictionary must report two failing loads, the list and
                    // the text. Each wait polls every open window, so the order in which they
                    // appear does not matter.
                    panel.SelectTab("KJD");
                    WaitForErrorWindow("Retrieving List of References");
                    WaitForErrorWindow("Retrieving Reference Text");
                }
                finally
                {
                    // Windows left open by a failure are closed here, so they do not stay open for
                    // later tests.
                    CloseErrorWindows();
                }
            }
        }

        private static List<ExceptionView> ErrorWindows()
        {
            // Only ExceptionView forms count as error windows.
            return Application.OpenForms.OfType<ExceptionView>().ToList();
        }

        /// <summary>Waits for the error window of that description (ReportError's), and closes it</summary>
        private static void WaitForErrorWindow(string description)
        {
            try
            {
                // The title is matched by its ending, so any text in front of the description is
                // ignored.
                WaitFor(() => ErrorWindows().Any(w => w.Text.EndsWith(description)));
            }
            catch (TimeoutException)
            {
                throw new TimeoutException(string.Format("no error window '{0}'; the windows are: {1}", description,
                    string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.Text))));
            }
            // Only the first matching window is closed, so two windows with the same description
            // need two waits.
            ErrorWindows().First(w => w.Text.EndsWith(description)).Close();
            Application.DoEvents();
        }

        private static void CloseErrorWindows()
        {
            foreach (ExceptionView window in ErrorWindows())
                window.Close();
            Application.DoEvents();
        }

        [Fact]
        public void SwitchingTabsShowsTheCurrentChapterAndTheSavedTabComesBack()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                panel.SelectTab("EBD");
                panel.Publisher.ChooseChapter(42, 2);

                ReferenceViewBase nave = panel.SelectTab("NTB");
                // John 3 was chosen while EBD was active; NTB, selected afterwards, must still
                // show John 3 and not a chapter of its own.
                string page = WaitForPage(nave, "Regeneration");
                Assert.Contains("Of God for man, John 3:16", page);
                // Selecting a tab saves its TLA in UserPrefs.ReferenceTLA.
                Assert.Equal("NTB", UserPrefs.Default.ReferenceTLA);

                panel.Publisher.ForceReference("KJD");
                // ForceREFSelected must make the KJD view active without any tab click.
                Assert.Same(panel.View("KJD"), panel.Workspace.ActiveSmartPart);
            }
        }

        [Fact]
        public void EnterInTheChapterTabSearchBoxListsTheEntriesOfTheWordTyped()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                UserPrefs.Default.Book = 0;
                UserPrefs.Default.Chapter = 0;
                ReferenceViewBase dictionary = panel.SelectTab("KJD");
                WaitForPage(dictionary, "Genesis <span>1</span>");
                // txtSearch is a non-public field of the view; the combo box is taken from
                // BarEditItem's private editors list, which must hold exactly one ComboBox.
                BarEditItem search = (BarEditItem)dictionary.GetType().GetField("txtSearch", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dictionary);
                ComboBox box = ((List<Control>)typeof(BarEditItem).GetField("editors", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search)).OfType<ComboBox>().Single();
                // the box's text part: the text box inside Mono's combo box, which takes the keys typed there
                TextBox typedIn = (TextBox)typeof(ComboBox).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Single(f => typeof(TextBox).IsAssignableFrom(f.FieldType)).GetValue(box);

                // The text is set directly, and the Enter key then starts the search.
                box.Text = "firm";
                PressEnter(typedIn);
                // The page is waited for by the word followed by the SEARCH comment, so the
                // Genesis page shown before cannot match. "firm" finds one entry.
                string page = WaitForPage(dictionary, "firm</span><!-- SEARCH -->");
                Assert.Contains("Found: 1", page);
                Assert.Contains("The expanse of the sky", page);

                box.Text = "zebra";
                PressEnter(typedIn);
                // A word with no entries still produces a results page, showing Found: 0.
                Assert.Contains("Found: 0", WaitForPage(dictionary, "zebra</span><!-- SEARCH -->"));
            }
        }

        [Fact]
        public void ChapterTabToolbarShowsEachLinkApartAndCopySelectedTextCopiesTheSelection()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                UserPrefs.Default.Book = 0;
                UserPrefs.Default.Chapter = 0;
                // as wide as the References panel in the main window; the chapter tab is chosen after another one
                panel.SelectTab("BWB").FindForm().Width = 420;
                ReferenceViewBase dictionary = panel.SelectTab("KJD");
                WaitForPage(dictionary, "Genesis <span>1</span>");

                ToolStrip toolbar = AllControls(dictionary).OfType<ToolStrip>().Single();
                // Items that are not Available, and separators, are left out of the links checked.
                List<ToolStripItem> links = toolbar.Items.Cast<ToolStripItem>().Where(i => i.Available && !(i is ToolStripSeparator)).ToList();
                Assert.Equal(new[] { "Print", "Print Preview", "Copy Selected Text" }, links.Take(3).Select(i => i.Text));
                Assert.Contains(links, i => i is ToolStripControlHost && ((ToolStripControlHost)i).Control is ComboBox);
                foreach (ToolStripItem link in links)
                {
                    // Each link must stay on the main strip rather than an overflow menu, lie
                    // fully inside the toolbar, and overlap no other link.
                    Assert.Equal(ToolStripItemPlacement.Main, link.Placement);
                    Assert.True(toolbar.ClientRectangle.Contains(link.Bounds), link.Text + " lies outside the toolbar: " + link.Bounds);
                    Assert.DoesNotContain(links, other => other != link && other.Bounds.IntersectsWith(link.Bounds));
                }

                // Single requires the browser control to contain exactly one TextBox, the one
                // holding the entry's text.
                TextBox entry = AllControls(dictionary.Browser).OfType<TextBox>().Single();
                entry.Select(entry.Text.IndexOf("firmament"), "firmament".Length);
                // The clipboard is cleared first, so the text found afterwards can only come from
                // the click.
                Clipboard.Clear();
                // links[2] is Copy Selected Text, as the first assertion above has checked.
                links[2].PerformClick();
                Assert.Equal("firmament", Clipboard.GetText());
            }
        }

        [Fact]
        public void StrongsNumberLinkShowsItsLexiconEntry()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                UserPrefs.Default.Book = 42;
                UserPrefs.Default.Chapter = 2;
                ReferenceViewBase strongs = panel.SelectTab("STR");
                // John 3 is set before selecting the tab; its Strong's page must link number 2316
                // to the word God.
                Assert.Contains("<a href='2316'>God</a>", WaitForPage(strongs, "Strong's words per verse"));

                // Navigating to a bare number shows that number's lexicon entry.
                strongs.Browser.Navigate("2316");
                string page = WaitForPage(strongs, "theos");
                Assert.Contains("Strong #: 2316", page);
                Assert.Contains("the supreme Divinity", page);
                // The (?i) option makes the match ignore the case of the table tags.
                Assert.Matches("(?i)<td>God</td><td>1320</td>", page);
            }
        }

        [Fact]
        public void LookupTabFillsItsWordListAndShowsTheEntryLinkedOrSearched()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                ReferenceLookup names = (ReferenceLookup)panel.SelectTab("NAM");
                // The word list loads in the background; the wait ends once all 15 rows are bound,
                // with Abraham first.
                WaitFor(() => names.SearchPickerBindingSource.Count == 15);
                Assert.Equal("Abraham", ((DataRowView)names.SearchPickerBindingSource[0])["WORD"]);

                // A REF link naming this work and a word opens that word's entry under an h2
                // heading.
                panel.Publisher.ClickReference("REF|NAM-Abraham");
                Assert.Contains("father of a great multitude", WaitForPage(names, "<h2>ABRAHAM</h2>"));

                // Searching "Jes" must list the entries whose meanings appear below and leave out
                // the one meaning laughter.
                SetSearchText(names, "Jes");
                panel.WorkItems["NAM"].Commands["event://CommandsReference.QuickSearch"].Execute();
                string page = WaitForPage(names, "Search Names");
                Assert.Contains("savior; deliverer", page);
                Assert.Contains("gift; oblation", page);
                Assert.DoesNotContain("laughter", page);
            }
        }

        [Fact]
        public void VerseMatrixLinkOfAVerseShowsThatChapterInTheReference()
        {
            using (ReferencePanel panel = new ReferencePanel())
            {
                // The links are keyed by zero-based verse: verse 0 of Genesis 1 links to EBD and
                // STR but not to KJD, and verse 1 links to KJD at GE 1:2.
                Dictionary<int, string> genesis1 = VerseMatrix.Instance.LinkHTML(0, 0);
                Assert.Contains("REF|EBD-GE+1:1", genesis1[0]);
                Assert.Contains("REF|STR-GE+1:1", genesis1[0]);
                Assert.DoesNotContain("REF|KJD", genesis1[0]);
                Assert.Contains("REF|KJD-GE+1:2", genesis1[1]);

                // Clicking the KJD link, with no tab selected first, must make that view active
                // and show Genesis 1.
                panel.Publisher.ClickReference("REF|KJD-GE+1:2");
                ReferenceViewBase dictionary = panel.View("KJD");
                string page = WaitForPage(dictionary, "firmament");
                Assert.Same(dictionary, panel.Workspace.ActiveSmartPart);
                Assert.Contains("Genesis <span>1</span>", page);
                Assert.Contains("without form, and void", page);
            }
        }

        [Fact]
        public void TopicGuideListsTheTopicsAndShowsEveryReferenceOnTheOneChosen()
        {
            // The topic guide is built under its own root, since ReferencePanel holds only
            // reference work items; it still needs the UI thread context for its workers.
            UseUserInterfaceThread();
            WorkItem root = new WorkItem();
            root.Services.Add<WorkItem>(root);
            TopicGuideWorkItem guide = root.WorkItems.AddNew<TopicGuideWorkItem>();
            guide.ShowInWindow();
            TopicGuideView view = guide.SmartParts.OfType<TopicGuideView>().Single();
            try
            {
                Application.DoEvents();
                ListBoxControl topics = AllControls(view).OfType<ListBoxControl>().Single();
                HTMLBaseView page = AllControls(view).OfType<HTMLBaseView>().Single();
                List<StringDataItem> items = ((IEnumerable<StringDataItem>)topics.DataSource).ToList();

                // The list's items are searched with a new StringDataItem, so finding ABRAHAM
                // relies on the items being compared by their data.
                topics.SelectedIndex = items.IndexOf(new StringDataItem("ABRAHAM"));
                guide.Commands["command://CommandTopicGuide.TopicSelected"].Execute();
                string html = WaitForPage(page, "REF|EBD-Abraham");

                // The chosen topic's heading must appear once on the page, in any letter case.
                Assert.Equal(1, Regex.Matches(html, "<strong>ABRAHAM</strong>", RegexOptions.IgnoreCase).Count);
                foreach (string link in new[] { "REF|EBD-Abraham", "REF|HBD-Abraham", "REF|SBD-Abraham", "REF|NAM-Abraham", "REF|STR-ABRAHAM" })
                    Assert.Contains(link, html);
                // Nave's work must contribute no link for this topic.
                Assert.DoesNotContain("REF|NTB-", html);
            }
            finally
            {
                // The guide's window is closed before the root is terminated.
                view.FindForm().Close();
                root.Terminate();
            }
        }

        /// <summary>Types into the tab's search box (txtSearch, a bar edit item)</summary>
        private static void SetSearchText(ReferenceViewBase view, string text)
        {
            BarEditItem search = (BarEditItem)view.GetType().GetField("txtSearch", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            // Setting EditValue directly fills the box without typing or key events.
            search.EditValue = text;
        }

        #endregion

        #region Rules

        [Fact]
        public void ReferenceListChoosesTheClassOfEachFile()
        {
            ReferenceList references = ReferenceList.Instance;

            string[] topical = { "EBD", "HBD", "NTB", "TTT", "SBD" };
            // The five topical works all read Topics.bix, and each is told apart by its Author.
            ReferenceNormalBase.EnumAuthor[] authors = topical.Select(t => ((ReferenceNormalBase)references[t]).Author).ToArray();
            Assert.Equal(new[] { ReferenceNormalBase.EnumAuthor.Easton, ReferenceNormalBase.EnumAuthor.Hitchcock, ReferenceNormalBase.EnumAuthor.Nave,
                ReferenceNormalBase.EnumAuthor.Torrey, ReferenceNormalBase.EnumAuthor.Smith }, authors);
            Assert.All(topical, t => Assert.Equal("Topics.bix", references[t].ReferenceInfo.Path.Name));
            Assert.IsType<ReferenceStrongs>(references["STR"]);
            Assert.IsType<ReferenceNames>(references["NAM"]);
            Assert.IsType<ReferenceChapterKJVDic>(references["KJD"]);
            Assert.IsType<ReferenceLookupBase>(references["BWB"]);
            // An unknown TLA gives null rather than throwing.
            Assert.Null(references["XYZ"]);
            // versematrix.bix must not be loaded as a reference work.
            Assert.DoesNotContain(references, r => r.ReferenceInfo.Path.Name.ToLower() == "versematrix.bix");
        }

        [Fact]
        public void StrongsChapterPairsEachNumberWithItsWordToTheLast()
        {
            // John 3:16 must give 11 number-and-word pairs, in the order of the verse.
            string[] pairs = StrongsPairs(((ReferenceStrongs)ReferenceList.Instance["STR"]).GetChapter(42, 2), "16");
            Assert.Equal(11, pairs.Length);
            Assert.Equal("2316=God", pairs[0]);
            Assert.Equal("3439=only begotten", pairs[4]);
            Assert.Equal("2222=life", pairs[10]);
        }

        /// <summary>The number=word pairs of the links of one verse of a Strong's chapter page</summary>
        private static string[] StrongsPairs(string chapterPage, string verse)
        {
            // The verse's line runs from its number followed by &nbsp; up to the first <br>.
            string line = chapterPage.Substring(chapterPage.IndexOf(verse + "&nbsp;"));
            line = line.Substring(0, line.IndexOf("<br>"));
            // Each link gives its number and word joined with "=", for example "2316=God".
            return Regex.Matches(line, "<a href='(\\d+)'>([^<]+)</a>").Cast<Match>().Select(m => m.Groups[1].Value + "=" + m.Groups[2].Value).ToArray();
        }

        [Fact]
        public void StrongsChapterPairsARepeatedWordWithEachOfItsNumbers()
        {
            // John 1:1 with every word of the verse: Word, was and God come more than once
            FileInfo copy = DataFixture.ChangedCopy("References/strongs.bix", @"update StrongVerse
                    set Strong = '1722,746,2258,3056,2532,3056,2258,4314,2316,2532,2316,2258,3056',
                        Words = 'In,beginning,was,Word,and,Word,was,with,God,and,God,was,Word'
                    where Book = 43 and Chapter = 1 and Verse = 1");
            // A separate ReferenceStrongs instance reads the changed copy, so ReferenceList's own
            // instance is left untouched.
            ReferenceStrongs strongs = new ReferenceStrongs();
            strongs.ReferenceInfo = ReferenceFileInfoManager.GetReferenceFileInfo(copy);

            // John 1:1 must give all 13 pairs, with each repeated word kept at every place it
            // occurs, each time with its own number.
            string[] pairs = StrongsPairs(strongs.GetChapter(42, 0), "1");
            Assert.Equal(13, pairs.Length);
            Assert.Equal("3056=Word", pairs[5]);
            Assert.Equal("4314=with", pairs[7]);
            Assert.Equal("3056=Word", pairs[12]);
        }

        [Fact]
        public void TopicalWorkGoesToTheNearestChapterWithEntriesOfItsOwn()
        {
            ReferenceBase easton = ReferenceList.Instance["EBD"];
            ReferenceBase nave = ReferenceList.Instance["NTB"];
            // go returns "book:chapter" of the chapter found, or "none" when there is none.
            Func<ReferenceBase, int, int, NavigationDirection, string> go = (work, book, chapter, direction) =>
            {
                BibleReference found = work.GetNavigationReference(BibleReference.GetBibleReference(book, chapter), direction);
                return found == null ? "none" : found.BookID + ":" + found.ChapterID;
            };

            // Matthew 1 and John 1: a later book with the same chapter number
            Assert.Equal("42:0", go(easton, 39, 0, NavigationDirection.Next));
            // Going back from John 1 gives Matthew 1, 39:0.
            Assert.Equal("39:0", go(easton, 42, 0, NavigationDirection.Previous));
            // Nave has no entry in Malachi 4 or Matthew 1: Psalm 23 and John 1 are next to each other for him
            Assert.Equal("42:0", go(nave, 18, 22, NavigationDirection.Next));
            Assert.Equal("18:22", go(nave, 42, 0, NavigationDirection.Previous));
        }

        [Fact]
        public void StrongsNumberIsLookedUpInHebrewForTheOldTestament()
        {
            // Book 0 puts the current chapter in the Old Testament, so the number 430 is looked up
            // in the Hebrew lexicon.
            UserPrefs.Default.Book = 0;
            string entry = ReferenceList.Instance["STR"].GetTopicEntry("430");
            Assert.Contains("'elohiym", entry);
            Assert.Contains("<td>God</td><td>2346</td>", entry);
        }

        [Fact]
        public void ChapterDictionaryShowsAWordTheTopicGuideLinksTo()
        {
            // The word is given in upper case, as the Topic Guide lists it; the entry must contain
            // its text and a link to GE 1:6.
            string entry = ReferenceList.Instance["KJD"].GetTopicEntry("FIRMAMENT");
            Assert.Contains("The expanse of the sky", entry);
            Assert.Contains("<a href='GE+1:6'>GE 1:6</a>", entry);
        }

        [Fact]
        public void TopicListHoldsEachTopicOnce()
        {
            List<StringDataItem> topics = TopicProvider.GetTopicList();

            // The number of topics must equal the number of different Data values, so no topic is
            // listed twice.
            Assert.Equal(topics.Count, topics.Select(t => t.Data).Distinct().Count());
            Assert.Single(topics, t => t.Data == "SHEPHERD");
            Assert.Contains(new StringDataItem("JOHN THE BAPTIST"), topics);
        }

        [Fact]
        public void LookupWorkListsItsWordsAsTopics()
        {
            List<string> words = ReferenceList.Instance["BWB"].GetTopicList();
            // The sample word book lists 8 words.
            Assert.Equal(8, words.Count);
            Assert.Contains("COVENANT", words);
        }

        #endregion
    }
}
