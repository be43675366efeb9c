/*
 * Exercises the Bookmarks, My Verse Lists and Copy Verses windows against the shared sample data
 * folder. The first tests build each window through its CAB work item and drive it with published
 * events, grid edits and tool bar clicks; the later tests call the datasets and presenters
 * directly. Views the tests build themselves (FakeVerseListView, FakeCopyVerseView) keep what the
 * presenters hand them, and listener classes added to a root WorkItem collect the events the
 * windows publish. Results are read back from personal.mdb and MyVerseLists.bix through fresh
 * connections, from the clipboard or from the collected events. Private controls are reached by
 * reflection through Field, and the chosen Bible and chapter are set in the shared
 * UserPrefs.Default before each window is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bible.Core.Binders;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.Core.Events;
using Bible.SmartParts.Controls.Bookmark;
using Bible.SmartParts.Controls.CopyVerse;
using Bible.SmartParts.Controls.VerseList;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;
using CABDevExpress.SmartPartInfos;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// Bookmarks, My Verse Lists and Copy/Export Verses: each window as the CAB stand-in builds it,
    /// on the installed sample data (Data/personal.mdb's Bookmark table, other/MyVerseLists.bix, the KJV),
    /// then the rules they rest on. One class: the tests share the data folder and the user's choices.
    /// </summary>
    public class BookmarkVerseListCopyVerseTests : IClassFixture<DataFixture>
    {
        /// <summary>
        /// Key of a list in the sample MyVerseLists.bix that already holds John 3:16, stored
        /// zero-based as Book 42, Chapter 2, Verse 15. The duplicate-verse test counts that row to
        /// show that adding the verse to another list leaves this one alone.
        /// </summary>
        private const string SampleListPK = "6f1c2a34-8d7e-4b1a-9c3f-2e5d7a9b0c11";

        #region Jobs
        [Fact]
        public void ChapterBookmarkFromTheBibleTabIsSavedOnClosingAndChoosingItShowsTheChapter()
        {
            // Items added through AddNew to this root WorkItem get their EventPublication and
            // EventSubscription attributes wired by the event broker, so the publisher and
            // listener below reach the bookmark work item created as its child.
            WorkItem root = new WorkItem();
            MainWindowEvents mainWindow = root.Items.AddNew<MainWindowEvents>();
            ChapterListener listener = root.Items.AddNew<ChapterListener>();
            // AtChapter puts the reader at Psalm 23 (book 18, chapter 22, zero-based) and restores
            // the previous place afterwards; the chapter bookmark is taken from this place.
            AtChapter(18, 22, delegate
            {
                BookmarkWorkItem bookmarks = root.WorkItems.AddNew<BookmarkWorkItem>();
                bookmarks.Show();
                BookmarkView view = bookmarks.Items.OfType<BookmarkView>().Single();
                Form window = view.FindForm();
                try
                {
                    // Pumping messages lets the newly shown window handle what is pending before
                    // the event arrives.
                    Application.DoEvents();
                    mainWindow.AddChapterBookmark();
                    Application.DoEvents();
                    BookmarkDataSet.BookmarkRow added = view.GetCurrentRow();
                    // ItemType 1 marks a bookmark and 0 a folder, as the folder row in the
                    // bookmark rules test shows; the added row carries the reader's chapter.
                    Assert.Equal(new[] { 18, 22, 1 }, new[] { added.Book, added.Chapter, added.ItemType });
                    // Adding a bookmark must not move the reader: no NewChapterSelected has been
                    // published yet.
                    Assert.Empty(listener.Chapters);

                    mainWindow.CloseApplication();
                    // The closing event is what writes the new row, so its ID must be the highest
                    // saved for Psalm 23 under the default title 'Edit Me'.
                    Assert.Equal(added.ID, Scalar(PersonalPath, "select max(ID) from Bookmark where Book=18 and Chapter=22 and Title='Edit Me'"));

                    // choosing the sample folder shows no chapter, choosing the bookmark shows its chapter
                    Application.DoEvents();
                    TreeList tree = AllControls(view).OfType<TreeList>().Single();
                    // The sample folder (key 1) is focused first, then the new bookmark.
                    // Assert.Single below proves that the folder published nothing and the
                    // bookmark published exactly one chapter.
                    tree.FocusedNode = tree.FindNodeByKeyID(1);
                    tree.FocusedNode = tree.FindNodeByKeyID(added.ID);
                    ChapterSelectedArgs shown = Assert.Single(listener.Chapters);
                    Assert.Equal(new[] { 18, 22 }, new[] { shown.Book, shown.Chapter });
                }
                finally
                {
                    // Closing in finally keeps a failed assert from leaving the window open for
                    // later tests.
                    window.Close();
                }
            });
        }

        [Fact]
        public void ListStartedInTheGridTakesTheVersesTypedWithTheirTextAndIsSaved()
        {
            // The window opens at John 3 (zero-based 42, 2) on the KJV.
            VerseListView view = ShowVerseLists(42, 2);
            Form window = view.FindForm();
            try
            {
                Application.DoEvents();
                // the user types a name in the grid's "Add New List Here" row and leaves it
                TextBox newList = ((Control)Field(view, "gridVerseList")).Controls.OfType<TextBox>().Single();
                // OnEnter and OnLeave are protected, so reflection raises them to imitate focus
                // entering and leaving the new-list box. The list exists once the box is left.
                typeof(Control).GetMethod("OnEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(newList, new object[] { EventArgs.Empty });
                newList.Text = "In the beginning";
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(newList, new object[] { EventArgs.Empty });
                VerseListDataset.VerseListRow chosen = view.SelectedVerseList;
                Assert.Equal("In the beginning", chosen.ListName);
                // The new list is written to MyVerseLists.bix at once, tagged with the chosen
                // Bible's short name.
                Assert.Equal(new object[] { "KJV" }, Column(MyVerseListsPath, "select BibleTLA from VerseList where ListPK='" + chosen.ListPK + "'"));

                ((BarEditItem)Field(view, "txtVerses")).EditValue = "John 1:1-2";
                ((BarButtonItem)Field(view, "btnAddVerses")).PerformClick();

                // 'John 1:1-2' becomes two detail rows with the KJV text. They are stored
                // zero-based as Book 42, Chapter 0, Verses 0 and 1, hence the Chapter=0 filter.
                Assert.Equal(new object[] {
                    "In the beginning was the Word, and the Word was with God, and the Word was God.",
                    "The same was in the beginning with God." },
                    Column(MyVerseListsPath, string.Format(
                        "select DisplayText from VerseListDetail where ListFK='{0}' and Book=42 and Chapter=0 order by Verse", chosen.ListPK)));
            }
            finally
            {
                window.Close();
            }
        }

        [Fact]
        public void VerseDeletedInTheWindowLeavesTheListsOtherVersesAndTheWindowGoesOn()
        {
            // Genesis 1 (0, 0) is the starting chapter; the list made below starts empty, so every
            // verse in it comes from this test.
            VerseListView view = ShowVerseLists(0, 0);
            Form window = view.FindForm();
            try
            {
                Application.DoEvents();
                // The list is added straight to the view's private dataset. Choosing it in the
                // grid relies on the grid rows following the table's row order.
                VerseListDataset.VerseListRow chosen = NewList((VerseListDataset)Field(view, "dataset"), "To be pruned");
                DataGridView names = (DataGridView)Field(view, "gridVerseList"), verses = (DataGridView)Field(view, "gridVerses");
                names.CurrentCell = names.Rows[chosen.Table.Rows.IndexOf(chosen)].Cells[0];
                ((BarEditItem)Field(view, "txtVerses")).EditValue = "Genesis 1:1-3";
                ((BarButtonItem)Field(view, "btnAddVerses")).PerformClick();
                Application.DoEvents();

                // Row 1 is Genesis 1:2, the middle one of the three verses just added (zero-based
                // verses 0, 1, 2).
                verses.CurrentCell = verses.Rows[1].Cells[0];
                // The delete asks for confirmation, and ModalCloser is given DialogResult.Yes for
                // the length of the click.
                using (new ModalCloser(DialogResult.Yes))
                    ((BarButtonItem)Field(view, "btnDeleteVerse")).PerformClick();
                Application.DoEvents();

                // Only verse index 1 is gone from the file, leaving 0 and 2, and the verse grid
                // shows the same two rows.
                Assert.Equal(new object[] { 0, 2 }, Column(MyVerseListsPath, "select Verse from VerseListDetail where ListFK='" + chosen.ListPK + "' order by Verse"));
                Assert.Equal(2, verses.Rows.Count);
                ((BarEditItem)Field(view, "txtVerses")).EditValue = "Genesis 1:5";
                ((BarButtonItem)Field(view, "btnAddVerses")).PerformClick();
                // Adding Genesis 1:5 (verse index 4) after the delete shows that the window still
                // adds to the same list.
                Assert.Equal(new object[] { 0, 2, 4 }, Column(MyVerseListsPath, "select Verse from VerseListDetail where ListFK='" + chosen.ListPK + "' order by Verse"));
            }
            finally
            {
                window.Close();
            }
        }

        [Fact]
        public void ListDeletedWhenItsFileCannotBeWrittenSaysSo()
        {
            // A private copy of the verse list file, under a unique name, can be corrupted without
            // touching the shared sample data.
            string copy = Path.Combine(Path.GetTempPath(), "BibleMaxLists-" + Guid.NewGuid().ToString("N") + ".bix");
            File.Copy(MyVerseListsPath, copy);
            VerseListDomain domain = new VerseListDomain();
            // The domain points at the copy before the window is built, so ShowVerseLists
            // registers it in place of a default one.
            domain.Connection = ConnectionHelper.GetConnection(copy);
            VerseListView view = ShowVerseLists(42, 2, domain);
            Form window = view.FindForm();
            try
            {
                Application.DoEvents();
                DataGridView names = (DataGridView)Field(view, "gridVerseList");
                names.CurrentCell = names.Rows[0].Cells[0];
                // The first grid row is the sample list named 'God so loved'.
                Assert.Equal("God so loved", view.SelectedVerseList.ListName);
                // The file is overwritten after the lists are loaded, so the delete's write fails
                // while the window still holds the data.
                File.WriteAllText(copy, "not a database");

                List<Form> errors = ErrorsShown(delegate
                {
                    using (new ModalCloser(DialogResult.Yes))
                        ((BarButtonItem)Field(view, "btnDeleteVerseList")).PerformClick();
                });

                Assert.NotEmpty(errors);
                // Every error window raised names the verse list file at the end of its title.
                Assert.All(errors, error => Assert.EndsWith("MyVerseLists", error.Text));
            }
            finally
            {
                window.Close();
                // Pumping once more after closing collects and closes any error window that comes
                // up while the window on the broken file closes. The copy is deleted last.
                ErrorsShown(delegate { });
                File.Delete(copy);
            }
        }

        [Fact]
        public void CopyVersesOpensAtTheChapterAndSendsTheWholeChapterToTheNote()
        {
            // The source line checked below names the King James Version, so KJV is made the
            // chosen Bible before the work item is made.
            UseBible("KJV");
            WorkItem root = new WorkItem();
            NoteListener note = root.Items.AddNew<NoteListener>();
            CopyVerseWorkItem copy = root.WorkItems.AddNew<CopyVerseWorkItem>();
            // Opened at John 3 (zero-based 42, 2).
            copy.ShowInWindow(42, 2);
            CopyVerseView view = copy.SmartParts.OfType<CopyVerseView>().Single();
            Form window = view.FindForm();
            // The presenter's private BackgroundWorker builds the preview. The do-while pumps
            // messages at least once and keeps pumping while the worker is busy, so its completion
            // is handled before the asserts.
            BackgroundWorker preview = (BackgroundWorker)Field(copy.Items.OfType<CopyVersePresenter>().Single(), "worker");
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            while (preview.IsBusy);

            // The range defaults to the whole chapter: verse indexes 0 to 35, that is John 3:1-36.
            Assert.Equal(new[] { "42 2 0", "42 2 35" }, new[] { Place(view.From), Place(view.To) });
            // Sending to the notes publishes the text once and closes the window, so the view's
            // form is disposed afterwards.
            copy.Commands[CopyVersesConstants.CopyToNotes].Execute();

            string text = Assert.Single(note.Texts);
            Assert.Contains("<b>JOH 3:1 </b>There was a man of the Pharisees, named Nicodemus", text);
            Assert.Contains("<b>JOH 3:36 </b>He that believeth on the Son hath everlasting life", text);
            Assert.Contains("<p>Source: King James Version, ", text);
            Assert.True(window.IsDisposed);
        }
        #endregion

        #region Bookmark rules
        [Fact]
        public void BookmarkIsSavedAndReadBack()
        {
            BookmarkDataSet.BookmarkDataTable table = BookmarkDataSet.GetBookmarkTable();
            // The arguments are ParentID 0 (top level), Book 0, Chapter 1, the title, four null
            // fields and ItemType 1. The comment contains an apostrophe to check that quoting
            // survives the save.
            BookmarkDataSet.BookmarkRow row = table.AddBookmarkRow(0, 0, 1, "Eden", null, null, null, null, 1);
            row.Comment = "the garden, it's planted";
            BookmarkDataSet.Save(table);

            // Save gives the row the positive ID that the database assigned.
            Assert.True(row.ID > 0);
            // A freshly read table supplies the values, so they come from the file and not from
            // the row in memory.
            BookmarkDataSet.BookmarkRow read = BookmarkDataSet.GetBookmarkTable().Select("ID=" + row.ID).Cast<BookmarkDataSet.BookmarkRow>().Single();
            Assert.Equal(new object[] { 0, 0, 1, "Eden", "the garden, it's planted", 1 },
                new object[] { read.ParentID, read.Book, read.Chapter, read.Title, read.Comment, read.ItemType });
        }

        [Fact]
        public void BookmarkInANewFolderFollowsItsSavedIDAndDeletingTheFolderMovesItToTheTop()
        {
            BookmarkDataSet.BookmarkDataTable table = BookmarkDataSet.GetBookmarkTable();
            // A folder is ItemType 0 with no book or chapter (-1 for both).
            BookmarkDataSet.BookmarkRow folder = table.AddBookmarkRow(0, -1, -1, "Prophets", null, null, null, null, 0);
            BookmarkDataSet.BookmarkRow bookmark = table.AddBookmarkRow(0, 38, 3, "Malachi 4", null, null, null, null, 1);
            // The parent link is set before either row is saved. Save must replace it with the
            // folder's database ID for the check below to pass.
            bookmark.ParentID = folder.ID;
            BookmarkDataSet.Save(table);
            Assert.Equal(folder.ID, Scalar(PersonalPath, "select ParentID from Bookmark where ID=" + bookmark.ID));

            table = BookmarkDataSet.GetBookmarkTable();
            // Deleting the folder from a freshly loaded table and saving moves its bookmark to the
            // top level (ParentID 0) and does not remove it.
            table.Select("ID=" + folder.ID)[0].Delete();
            BookmarkDataSet.Save(table);
            Assert.Null(Scalar(PersonalPath, "select ID from Bookmark where ID=" + folder.ID));
            Assert.Equal(0, Scalar(PersonalPath, "select ParentID from Bookmark where ID=" + bookmark.ID));
        }
        #endregion

        #region Verse list rules
        [Fact]
        public void VerseListIsSavedAndReloadedForItsBibleOnly()
        {
            string path = MyVerseListsPath;
            VerseListDataset dataset = new VerseListDataset();
            // LoadDataset takes the Bible's short name, so this dataset holds only ASV lists.
            dataset.LoadDataset(ConnectionHelper.GetConnection(path), "ASV");
            VerseListDataset.VerseListRow list = (VerseListDataset.VerseListRow)dataset.VerseList.NewRow();
            list.ListPK = Guid.NewGuid();
            list.BibleTLA = "ASV";
            list.ListName = "Shepherd";
            dataset.VerseList.Rows.Add(list);
            VerseListDataset.VerseListDetailRow verse = dataset.VerseListDetail.NewVerseListDetailRow();
            verse.ListDetailPK = Guid.NewGuid();
            verse.ListFK = list.ListPK;
            verse.Book = 18;
            verse.Chapter = 22;
            verse.Verse = 0;
            verse.DisplayReference = "Psalms 23:1";
            verse.DisplayText = "Jehovah is my shepherd; I shall not want.";
            dataset.VerseListDetail.AddVerseListDetailRow(verse);
            // Save writes the new list and its detail row to the file together.
            dataset.Save();

            // Reloading by ASV finds the list with its verse. Reloading by KJV finds neither the
            // list nor a detail row for it.
            VerseListDataset asv = new VerseListDataset();
            asv.LoadDataset(ConnectionHelper.GetConnection(path), "ASV");
            VerseListDataset.VerseListRow read = asv.VerseList.Select("ListPK='" + list.ListPK + "'").Cast<VerseListDataset.VerseListRow>().Single();
            Assert.Equal(new[] { "Psalms 23:1" }, read.GetVerseListDetailRows().Select(r => r.DisplayReference));

            VerseListDataset kjv = new VerseListDataset();
            kjv.LoadDataset(ConnectionHelper.GetConnection(path), "KJV");
            Assert.Empty(kjv.VerseList.Select("ListPK='" + list.ListPK + "'"));
            Assert.Empty(kjv.VerseListDetail.Select("ListFK='" + list.ListPK + "'"));
        }

        [Fact]
        public void ListsThatCannotBeSavedSaySoOnSaveAndBeforeTheBibleChanges()
        {
            // no other/MyVerseLists.bix when the lists are opened
            string aside = MyVerseListsPath + ".aside";
            // The domain is created while the file is moved away, so it starts without its
            // database. The file is put back in finally so the other tests find it, but this
            // domain stays without it.
            File.Move(MyVerseListsPath, aside);
            VerseListDomain domain;
            try
            {
                domain = new VerseListDomain();
            }
            finally
            {
                File.Move(aside, MyVerseListsPath);
            }
            FakeVerseListView view = new FakeVerseListView();
            WorkItem lists = VerseListPresenterWith(view, domain);
            // The list is chosen after OnViewReady, because SetVerseListDataSource clears the
            // selection.
            view.SelectedVerseList = NewList(view.Dataset, "Not kept");

            // Saving, and the save that runs before another Bible is loaded, must each report the
            // failure in exactly one error window.
            foreach (string command in new[] { "command://CommandVerseLists.Save", "command://CommandVerseLists.BibleChanged" })
            {
                List<Form> errors = ErrorsShown(delegate { lists.Commands[command].Execute(); });

                Form error = Assert.Single(errors);
                Assert.EndsWith("MyVerseLists", error.Text);
            }
        }

        [Fact]
        public void EmptyOrUnreadableReferenceAddsNothingAndOnlyTheUnreadableOneIsShown()
        {
            FakeVerseListView view = new FakeVerseListView();
            WorkItem lists = VerseListPresenterWith(view);
            // The sample list already in the file is chosen, so an unchanged count shows that no
            // verse was added to a real list.
            view.SelectedVerseList = view.Dataset.VerseList.Select("ListPK='" + SampleListPK + "'").Cast<VerseListDataset.VerseListRow>().Single();
            int verses = view.Dataset.VerseListDetail.Count;

            // An empty reference is ignored without a message. Only the unreadable one reaches
            // ShowBadFormattedBibleReference, with the typed text as its message.
            view.VersesToBeAdded = "";
            lists.Commands["command://CommandVerseLists.VersesToBeAdded"].Execute();
            view.VersesToBeAdded = "not a verse";
            lists.Commands["command://CommandVerseLists.VersesToBeAdded"].Execute();

            Assert.Equal(new[] { "not a verse" }, view.BadReferences);
            Assert.Equal(verses, view.Dataset.VerseListDetail.Count);
        }

        [Fact]
        public void VerseAlreadyInAnotherListIsAddedToTheChosenOne()
        {
            FakeVerseListView view = new FakeVerseListView();
            WorkItem lists = VerseListPresenterWith(view);
            // A new, empty list is chosen while the sample list keeps its own copy of John 3:16.
            VerseListDataset.VerseListRow chosen = NewList(view.Dataset, "Second list");
            view.SelectedVerseList = chosen;

            view.VersesToBeAdded = "John 3:16";
            lists.Commands["command://CommandVerseLists.VersesToBeAdded"].Execute();

            // John 3:16 is stored zero-based as 42, 2, 15. Each list holds exactly one such row,
            // read straight from the file.
            Assert.Equal(new object[] { 1 }, Column(MyVerseListsPath, string.Format(
                "select count(*) from VerseListDetail where ListFK='{0}' and Book=42 and Chapter=2 and Verse=15", chosen.ListPK)));
            Assert.Equal(new object[] { 1 }, Column(MyVerseListsPath,
                "select count(*) from VerseListDetail where ListFK='" + SampleListPK + "' and Book=42 and Chapter=2 and Verse=15"));
        }

        [Fact]
        public void CopyPutsTheChosenListsVersesOnTheClipboard()
        {
            FakeVerseListView view = new FakeVerseListView();
            WorkItem lists = VerseListPresenterWith(view);
            VerseListDataset.VerseListRow chosen = NewList(view.Dataset, "Third list");
            // The detail row is only added to the dataset, not saved, so Copy works from the data
            // in memory.
            VerseListDataset.VerseListDetailRow verse = view.Dataset.VerseListDetail.NewVerseListDetailRow();
            verse.ListDetailPK = Guid.NewGuid();
            verse.ListFK = chosen.ListPK;
            verse.Book = 0;
            verse.Chapter = 0;
            verse.Verse = 0;
            verse.DisplayReference = "Genesis 1:1";
            verse.DisplayText = "In the beginning God created the heaven and the earth.";
            view.Dataset.VerseListDetail.AddVerseListDetailRow(verse);
            view.SelectedVerseList = chosen;

            lists.Commands["command://CommandVerseLists.Copy"].Execute();

            string copied = Clipboard.GetText();
            // The clipboard text begins with the list name and gives each verse as reference and
            // text separated by a tab. Text from outside the chosen list must not appear.
            Assert.StartsWith("Third list", copied);
            Assert.Contains("Genesis 1:1\tIn the beginning God created the heaven and the earth.", copied);
            Assert.DoesNotContain("John 3:17", copied);
        }
        #endregion

        #region Copy verse rules
        /// <summary>
        /// Each case starts from the FakeCopyVerseView defaults, turns one option away, and names
        /// text that must appear and text that must not. Translation reference is off in all but
        /// the fourth case. With verse reference off, the bold tags are left empty.
        /// </summary>
        [Theory]
        [InlineData(true, true, false, true, BibleReferenceDelimiterType.None, "<b>JOH 3:16 </b>For God so loved the world", "Source:")]
        [InlineData(false, true, false, true, BibleReferenceDelimiterType.None, "<b>John 3:16 </b>For God so loved", "JOH 3:16")]
        [InlineData(true, false, false, true, BibleReferenceDelimiterType.None, "<b></b>For God so loved", "3:16")]
        [InlineData(true, true, true, true, BibleReferenceDelimiterType.None, "<p>Source: King James Version, ", "(JOH")]
        [InlineData(true, true, false, false, BibleReferenceDelimiterType.None, "JOH 3:16 For God so loved", "<b>")]
        [InlineData(true, true, false, true, BibleReferenceDelimiterType.Round, "<b>(JOH 3:16) </b>For God", "[JOH")]
        [InlineData(true, true, false, true, BibleReferenceDelimiterType.Square, "<b>[JOH 3:16] </b>For God", "(JOH")]
        public void VerseRangeTextFollowsEachOption(bool shortBookNames, bool verseReference, bool bibleReference,
            bool keepFormat, BibleReferenceDelimiterType delimiter, string present, string absent)
        {
            FakeCopyVerseView view = new FakeCopyVerseView();
            view.ShortBookNames = shortBookNames;
            view.IncludeVerseReference = verseReference;
            view.IncludeTranslationReference = bibleReference;
            view.KeepLookAndFeelHTMLFormat = keepFormat;
            view.BibleReferenceDelimiterType = delimiter;
            WorkItem root = new WorkItem();
            NoteListener note = root.Items.AddNew<NoteListener>();
            // CopyVersePresenterWith hosts the view in the work item's window. The root carries
            // the NoteListener, so the published text is caught.
            CopyVerseWorkItem copy = CopyVersePresenterWith(root, view);

            copy.Commands[CopyVersesConstants.CopyToNotes].Execute();

            string text = Assert.Single(note.Texts);
            Assert.Contains(present, text);
            Assert.DoesNotContain(absent, text);
            // Every option keeps the second verse of the range, John 3:17.
            Assert.Contains("For God sent not his Son into the world", text);
        }

        [Fact]
        public void CopyWithoutTheFormatPutsPlainTextOnTheClipboardAndSaveWritesIt()
        {
            FakeCopyVerseView copyView = new FakeCopyVerseView();
            copyView.KeepLookAndFeelHTMLFormat = false;
            // Copy with formatting off puts plain text on the clipboard.
            CopyVersePresenterWith(new WorkItem(), copyView).Commands[CopyVersesConstants.Copy].Execute();
            string copied = Clipboard.GetText();

            FakeCopyVerseView saveView = new FakeCopyVerseView();
            // The view's SaveFileName returns this path, so Save writes there without asking.
            saveView.FileName = Path.Combine(Path.GetTempPath(), "BibleMaxCopy-" + Guid.NewGuid().ToString("N") + ".txt");
            CopyVersePresenterWith(new WorkItem(), saveView).Commands[CopyVersesConstants.Save].Execute();
            string saved = File.ReadAllText(saveView.FileName);
            File.Delete(saveView.FileName);

            foreach (string text in new[] { copied, saved })
            {
                Assert.Contains("JOH 3:16 For God so loved the world", text);
                Assert.Contains("Source: King James Version, ", text);
                // No '<' anywhere shows that no HTML markup went out in plain mode.
                Assert.DoesNotContain("<", text);
            }
        }

        [Fact]
        public void HtmlOnTheClipboardGivesTheOffsetsOfItsParts()
        {
            // The dash and the escaped letters take two or more bytes each in UTF-8. Offsets
            // counted in characters would therefore fall short of the byte offsets that the HTML
            // clipboard format requires.
            string fragment = "<b>JOH 3:16 </b>For God so loved the world — \u03b1\u03b3\u03ac\u03c0\u03b7<br>";
            ClipBoardHelper.CopyHtmlToClipBoard(fragment);

            // The HTML format comes back as a MemoryStream of UTF-8 bytes, with the header in
            // front.
            byte[] data = ((MemoryStream)Clipboard.GetData(DataFormats.Html)).ToArray();
            string header = Encoding.UTF8.GetString(data);
            // Reads the number after 'Name:' in the header; for example, 'StartHTML:' followed by
            // digits gives that offset.
            Func<string, int> offset = name => int.Parse(Regex.Match(header, name + @":(\d+)").Groups[1].Value);

            // StartHTML must land on the opening html tag and EndHTML on the end of the data. The
            // bytes between StartFragment and EndFragment must decode to the fragment exactly.
            Assert.StartsWith("<html>", Encoding.UTF8.GetString(data, offset("StartHTML"), 6));
            Assert.Equal(data.Length, offset("EndHTML"));
            Assert.Equal(fragment, Encoding.UTF8.GetString(data, offset("StartFragment"), offset("EndFragment") - offset("StartFragment")));
        }
        #endregion

        #region Helpers
        /// <summary>The fragment of the HTML on the clipboard, found by the offsets of its header</summary>
        public static string ClipboardHtmlFragment()
        {
            object data = Clipboard.GetData(DataFormats.Html);
            // The data may come back as a stream or as a string, so both are turned into the same
            // UTF-8 bytes before the offsets are used.
            byte[] bytes = data is MemoryStream ? ((MemoryStream)data).ToArray() : Encoding.UTF8.GetBytes(Convert.ToString(data));
            string html = Encoding.UTF8.GetString(bytes);
            // StartFragment and EndFragment must be on consecutive lines separated by CRLF.
            Match fragment = Regex.Match(html, @"StartFragment:(\d+)\r\nEndFragment:(\d+)");
            Assert.StartsWith("Version:", html);
            Assert.True(fragment.Success, "no HTML header: " + html);
            int start = int.Parse(fragment.Groups[1].Value);
            // The offsets are byte positions, so the slice is cut from the byte array and not from
            // the decoded string.
            return Encoding.UTF8.GetString(bytes, start, int.Parse(fragment.Groups[2].Value) - start);
        }

        /// <summary>What the main window publishes</summary>
        public class MainWindowEvents
        {
            /// <summary>
            /// Global scope lets subscribers outside this object's work item, such as the bookmark
            /// window, receive the event.
            /// </summary>
            [EventPublication("event://Core.AddBookMarkFromExternalSource", PublicationScope.Global)]
            public event EventHandler BookMarkAdd;

            [EventPublication("event://Core.ApplicationClosing", PublicationScope.Global)]
            public event EventHandler ApplicationClosing;

            public void AddChapterBookmark()
            {
                BookMarkAdd(this, EventArgs.Empty);
            }

            public void CloseApplication()
            {
                ApplicationClosing(this, EventArgs.Empty);
            }
        }

        public class ChapterListener
        {
            /// <summary>
            /// Each published chapter is kept in order of arrival; the tests check that the list is
            /// empty or holds exactly one.
            /// </summary>
            public readonly List<ChapterSelectedArgs> Chapters = new List<ChapterSelectedArgs>();

            [EventSubscription("event://Core.NewChapterSelected")]
            public void OnChapterSelected(object sender, ChapterSelectedArgs e)
            {
                Chapters.Add(e);
            }
        }

        /// <summary>Stands where the personal note listens</summary>
        public class NoteListener
        {
            /// <summary>
            /// Each text sent to the notes is kept in order of arrival; the tests expect exactly
            /// one per command.
            /// </summary>
            public readonly List<string> Texts = new List<string>();

            [EventSubscription("event://Core.AddCopyVerseToNote")]
            public void OnAddCopyVerseToNote(object sender, SimpleTextArgs e)
            {
                Texts.Add(e.Text);
            }
        }

        /// <summary>
        /// Implements IVerseList by keeping what the presenter hands it: the dataset it binds, and
        /// each bad-reference message.
        /// </summary>
        public class FakeVerseListView : IVerseList
        {
            public readonly List<string> BadReferences = new List<string>();
            public VerseListDataset Dataset;

            public string BibleTLA { get; set; }
            public string VersesToBeAdded { get; set; }
            public VerseListDataset.VerseListRow SelectedVerseList { get; set; }

            /// <summary>
            /// Binding a dataset clears the selection, so a test must choose a list after the
            /// presenter's OnViewReady.
            /// </summary>
            public void SetVerseListDataSource(VerseListDataset Dataset) { this.Dataset = Dataset; SelectedVerseList = null; }
            public void SetTLADataSource(List<StringValueDataItem> TLAs, string ChosenBibleName) { }
            public void CloseAllEditors() { }
            public void SetHTMLReport(string HTML) { }
            public void ShowBadFormattedBibleReference(string Message) { BadReferences.Add(Message); }
        }

        /// <summary>John 3:16-17 with the options set</summary>
        public class FakeCopyVerseView : UserControl, ICopyVerse
        {
            public FakeCopyVerseView()
            {
                // All options start on with no delimiter; the Theory turns single options away
                // from these.
                ShortBookNames = IncludeVerseReference = IncludeTranslationReference = KeepLookAndFeelHTMLFormat = true;
                BibleReferenceDelimiterType = BibleReferenceDelimiterType.None;
            }

            public string FileName;

            /// <summary>
            /// A fixed range, John 3:16-17, in zero-based numbers (book 42, chapter 2, verses 15
            /// and 16).
            /// </summary>
            public BibleReference From { get { return new BibleReference(42, 2, 15); } }
            public BibleReference To { get { return new BibleReference(42, 2, 16); } }
            public bool ShortBookNames { get; set; }
            public bool IncludeTranslationReference { get; set; }
            public bool KeepLookAndFeelHTMLFormat { get; set; }
            public BibleReferenceDelimiterType BibleReferenceDelimiterType { get; set; }
            public bool IncludeVerseReference { get; set; }
            public void SetDefaultChoices(int Book, int Chapter) { }
            public void SetHTMLView(string HTML) { }
            /// <summary>
            /// Returns FileName, which is null unless a test sets it.
            /// </summary>
            public string SaveFileName() { return FileName; }
        }

        private static string PersonalPath
        {
            get { return Path.Combine(DataFixture.DataFolder, "Data/personal.mdb"); }
        }

        private static string MyVerseListsPath
        {
            get { return Path.Combine(DataFixture.DataFolder, "other/MyVerseLists.bix"); }
        }

        /// <summary>The KJV is the chosen Bible</summary>
        private static void UseBible(string shortName)
        {
            // FindIndex gives the position of the Bible with that short name in BibleList, which
            // is what the preference stores.
            UserPrefs.Default.Bible = BibleList.Instance.FindIndex(b => b.BibleInfo.ShortName == shortName);
        }

        /// <summary>Runs with the reader at a chapter (zero based)</summary>
        private static void AtChapter(int book, int chapter, Action run)
        {
            // The old place is kept so the finally block can restore it in the shared
            // UserPrefs.Default.
            int oldBook = UserPrefs.Default.Book, oldChapter = UserPrefs.Default.Chapter;
            UserPrefs.Default.Book = book;
            UserPrefs.Default.Chapter = chapter;
            try
            {
                run();
            }
            finally
            {
                UserPrefs.Default.Book = oldBook;
                UserPrefs.Default.Chapter = oldChapter;
            }
        }

        /// <summary>A verse list presenter built by the CAB stand-in in a VerseListWorkItem, showing the KJV's lists</summary>
        private static WorkItem VerseListPresenterWith(FakeVerseListView view, VerseListDomain domain = null)
        {
            UseBible("KJV");
            WorkItem root = new WorkItem();
            // The given domain, or a new one on the default file, is registered on the root before
            // the child work item is made. The presenter then finds it among its parent's
            // services.
            root.Services.Add(domain ?? new VerseListDomain());
            VerseListWorkItem lists = root.WorkItems.AddNew<VerseListWorkItem>();
            VerseListPresenter presenter = lists.Items.AddNew<VerseListPresenter>();
            // The view and its Bible short name are set before OnViewReady, which loads the KJV
            // lists into the view.
            presenter.View = view;
            view.BibleTLA = "KJV";
            presenter.OnViewReady();
            return lists;
        }

        /// <summary>My Verse Lists on the KJV, in its window as its work item shows it at a chapter</summary>
        private static VerseListView ShowVerseLists(int book, int chapter, VerseListDomain domain = null)
        {
            UseBible("KJV");
            WorkItem root = new WorkItem();
            root.Services.Add(domain ?? new VerseListDomain());
            VerseListWorkItem lists = root.WorkItems.AddNew<VerseListWorkItem>();
            // ShowInWindow builds the real VerseListView at the given zero-based chapter and shows
            // it in its own window.
            lists.ShowInWindow(book, chapter);
            return lists.SmartParts.OfType<VerseListView>().Single();
        }

        private static VerseListDataset.VerseListRow NewList(VerseListDataset dataset, string name)
        {
            VerseListDataset.VerseListRow list = (VerseListDataset.VerseListRow)dataset.VerseList.NewRow();
            list.ListPK = Guid.NewGuid();
            list.BibleTLA = "KJV";
            list.ListName = name;
            // The row is only added to the dataset; nothing is written until a save runs.
            dataset.VerseList.Rows.Add(list);
            return list;
        }

        /// <summary>A copy verse presenter built by the CAB stand-in, its view shown in the work item's window</summary>
        private static CopyVerseWorkItem CopyVersePresenterWith(WorkItem root, FakeCopyVerseView view)
        {
            UseBible("KJV");
            CopyVerseWorkItem copy = root.WorkItems.AddNew<CopyVerseWorkItem>();
            CopyVersePresenter presenter = copy.Items.AddNew<CopyVersePresenter>();
            // The view is assigned to the presenter before it is shown in the window.
            presenter.View = view;
            copy.DisplayWindow.Show(view, new XtraWindowSmartPartInfo());
            return copy;
        }

        /// <summary>The error windows (ReportError's) that came up while the action ran; they are closed</summary>
        private static List<Form> ErrorsShown(Action action)
        {
            // Error windows already open are remembered, so only those that appear during the
            // action are returned.
            List<Form> before = Application.OpenForms.OfType<Bible.Core.Error.ExceptionView>().Cast<Form>().ToList();
            action();
            // One pass of the message loop lets windows posted by the action come up.
            Application.DoEvents();
            List<Form> shown = Application.OpenForms.OfType<Bible.Core.Error.ExceptionView>().Cast<Form>().Except(before).ToList();
            // Each new window is closed so it cannot block later tests.
            foreach (Form form in shown)
                form.Close();
            return shown;
        }

        private static string Place(BibleReference reference)
        {
            // Formats a one-verse reference as 'book chapter verse' in zero-based numbers; for
            // example, John 3:1 gives '42 2 0'. Single fails on a range.
            return string.Format("{0} {1} {2}", reference.BookID, reference.ChapterID, reference.Verses.Single());
        }

        private static object Scalar(string path, string sql)
        {
            // A new connection per query, disposed afterwards, reads what is on disk and not what
            // the windows hold in memory.
            using (var connection = ConnectionHelper.GetConnection(path))
            {
                return SqlHelper.ExecuteScalar(connection, CommandType.Text, sql);
            }
        }

        private static object[] Column(string path, string sql)
        {
            using (var connection = ConnectionHelper.GetConnection(path))
            {
                // Returns the first column of every row, in query order.
                return SqlHelper.ExecuteDataset(connection, CommandType.Text, sql).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
            }
        }

        private static object Field(object owner, string name)
        {
            // Only fields declared on the owner's own type are found, since GetField does not
            // return private fields of a base class.
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth-first: each control comes before its children.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
        #endregion
    }
}
