/*
 * Starts the whole program the way its entry point would, but without entering the message loop,
 * then checks the workspaces, go-to box, menu commands and layouts it builds. StartProgram runs
 * ShellApplication.Start inside a ModalCloser, and AwaitNag then pumps messages until a later
 * window titled with Bible CD appears and closes it; SearchTests reuses both. Listener and
 * publisher classes added through RootWorkItem.Items.AddNew join the event broker, so tests can
 * observe or raise global topics. Private shell fields are read by reflection to click toolbar
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Bible.Constants.EventArgs;
using Bible.Core.Common;
using Bible.Core.Events;
using Bible.SmartParts.Controls.TopicGuide;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Bible.SmartParts.Core.Commentaries;
using Bible.SmartParts.Core.References;
using Bible.SmartParts.Controls.BibleView;
using Bible.SmartParts.Controls.BookReader;
using Bible.SmartParts.Core.Bibles;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The start as Program.Main runs it, without Application.Run: the shell built by ShellApplication
    /// through the CAB stand-in, and the go-to box of the main window
    /// </summary>
    public class StartTests : IClassFixture<DataFixture>
    {
        /// <summary>
        /// Records every NewChapterSelected event it receives; it gets the subscription only when
        /// added through Items.AddNew.
        /// </summary>
        public class ChapterListener
        {
            public readonly List<ChapterSelectedArgs> Chapters = new List<ChapterSelectedArgs>();

            [EventSubscription("event://Core.NewChapterSelected")]
            public void OnChapterSelected(object sender, ChapterSelectedArgs e)
            {
                Chapters.Add(e);
            }
        }

        /// <summary>Starts the program as Program.Main does, closing the windows the start opens (registration, the nag)</summary>
        public static ShellApplication StartProgram()
        {
            ShellApplication app = new ShellApplication();
            // The ModalCloser is disposed as soon as Start returns, and the nag that comes later
            // is left to AwaitNag.
            using (new ModalCloser())
            {
                app.Start();
            }
            AwaitNag();
            return app;
        }

        /// <summary>Lets the nag offering the CD come (NagWorkItem shows it a few seconds after the start) and closes it</summary>
        public static void AwaitNag()
        {
            // The timer callback sets seen on this same thread during DoEvents, so no locking is
            // needed.
            bool seen = false;
            using (Timer closer = new Timer { Interval = 50 })
            {
                closer.Tick += delegate
                {
                    // ToList copies the open forms first, because closing a form while looping
                    // over Application.OpenForms would change the collection.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Text.Contains("Bible CD")).ToList())
                    {
                        seen = true;
                        form.Close();
                    }
                };
                closer.Start();
                // Gives up after ten seconds without failing, so a start in which the nag never
                // shows still goes on.
                DateTime end = DateTime.Now.AddSeconds(10);
                while (!seen && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
        }

        [Fact]
        public void StartFillsTheWorkspacesWithATabPerBibleCommentaryAndReference()
        {
            ShellApplication app = StartProgram();
            using (app.Shell)
            {
                foreach (string name in new[] { "NavigationWorkSpace", "CommunityWorkSpace" })
                    Assert.NotNull(app.RootWorkItem.Workspaces[name]);
                // Expects one Bible tab per loaded Bible, plus exactly one book reader tab in the
                // same workspace.
                Assert.Equal(BibleList.Instance.Count, SmartParts(app, "BibleWorkSpace").OfType<BibleView>().Count());
                Assert.Single(SmartParts(app, "BibleWorkSpace").OfType<BookReaderView>());
                Assert.Equal(CommentaryList.Instance.Count, SmartParts(app, "ComWorkSpace").Count);
                Assert.Equal(ReferenceList.Instance.Count, SmartParts(app, "RefWorkSpace").Count);
            }
        }

        private static IList<object> SmartParts(ShellApplication app, string workspace)
        {
            return app.RootWorkItem.Workspaces[workspace].SmartParts;
        }

        [Fact]
        public void GoToBoxPublishesTheChapterOrSaysItCannotParse()
        {
            ShellApplication app = StartProgram();
            using (app.Shell)
            {
                app.Shell.Show();
                ChapterListener listener = app.RootWorkItem.Items.AddNew<ChapterListener>();
                TextBox goTo = GoToBox(app.Shell);

                // A parsed reference raises no message box, so the title is null. Chapters are
                // counted from zero, so John 3 arrives as book 42, chapter 2.
                Assert.Null(TypeAndPressEnter(goTo, "John 3"));
                ChapterSelectedArgs chosen = Assert.Single(listener.Chapters);
                Assert.Equal(42, chosen.Book);
                Assert.Equal(2, chosen.Chapter);

                // An unparseable reference shows a message box and publishes nothing, so the
                // listener still holds only one event.
                Assert.Equal("Can't Parse Reference", TypeAndPressEnter(goTo, "not a verse"));
                Assert.Single(listener.Chapters);
            }
        }

        /// <summary>
        /// Raises ShellCommand the way a menu item would; it needs the same AddNew registration as
        /// the other publishers.
        /// </summary>
        public class ShellCommandPublisher
        {
            [EventPublication("event://Core.ShellCommand", PublicationScope.Global)]
            public event EventHandler<CommandArgs> OnShellCommand;

            public void Run(string command)
            {
                OnShellCommand(this, new CommandArgs(command));
            }
        }

        [Fact]
        public void MenuCommandThroughTheBrokerOpensItsWindow()
        {
            ShellApplication app = StartProgram();
            using (app.Shell)
            using (new ModalCloser())
            {
                app.RootWorkItem.Items.AddNew<ShellCommandPublisher>().Run("Command://ShellCommands.TOOLS.TOOLS_TopicGuide");
                Assert.Single(app.RootWorkItem.WorkItems.OfType<TopicGuideWorkItem>());
            }
        }

        public class ShellCommandListener
        {
            public readonly List<string> Commands = new List<string>();

            [EventSubscription("event://Core.ShellCommand")]
            public void OnShellCommand(object sender, CommandArgs e)
            {
                Commands.Add(e.Command);
            }
        }

        [Fact]
        public void AndroidItemAsksForTheAndroidPageAndAClearedDayBoxPicksNoDay()
        {
            ShellApplication app = StartProgram();
            using (app.Shell)
            using (new ModalCloser())
            {
                ShellCommandListener listener = app.RootWorkItem.Items.AddNew<ShellCommandListener>();
                Click(app.Shell, "btnAndroid");
                // Clicking the Android item publishes exactly the FILE_Android command and nothing
                // else.
                Assert.Equal(new[] { Bible.Constants.ShellCommands.FILE_Android }, listener.Commands);

                // Setting the devotional day box to null must not open a devotional work item.
                Field<BarEditItem>(app.Shell, "btnDevotionalSelectDay").EditValue = null;
                Assert.Empty(app.RootWorkItem.WorkItems.OfType<Bible.SmartParts.Controls.Devotionals.DevotionalWorkItem>());
            }
        }

        [Fact]
        public void ViewMenuLayoutsAndClosingClearTheTemporaryFolder()
        {
            ShellApplication app = StartProgram();
            // A file is put in the oktodelete folder under local application data, and it must be
            // gone once the shell closes.
            string temporary = Path.Combine(FolderHelper.LocalApplicationData, "oktodelete", "page.html");
            File.WriteAllText(temporary, "<p>");
            app.Shell.Show();
            Click(app.Shell, "btnViewJustBible");
            // The Just Bible layout auto-hides the commentaries panel, and Everything shows the
            // references panel.
            Assert.Equal(DockVisibility.AutoHide, Field<DockPanel>(app.Shell, "pnlCommentaries").Visibility);
            Click(app.Shell, "btnViewEverything");
            Assert.Equal(DockVisibility.Visible, Field<DockPanel>(app.Shell, "pnlReferences").Visibility);
            // Close is called directly instead of through a using block, because the file is
            // checked after the shell has closed.
            app.Shell.Close();
            Assert.False(File.Exists(temporary));
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Click(Form shell, string item)
        {
            Field<BarButtonItem>(shell, item).PerformClick();
        }

        /// <summary>The text box after the "Go To:" caption on the main window's tool bar</summary>
        private static TextBox GoToBox(Form shell)
        {
            foreach (ToolStrip strip in AllControls(shell).OfType<ToolStrip>())
            {
                // Stops one short of the end because each item is paired with the next one; the
                // box is the control hosted right after an item whose text starts with Go To.
                for (int i = 0; i < strip.Items.Count - 1; i++)
                {
                    ToolStripControlHost host = strip.Items[i + 1] as ToolStripControlHost;
                    if (strip.Items[i].Text.StartsWith("Go To") && host != null)
                        return (TextBox)host.Control;
                }
            }
            throw new InvalidOperationException("no Go To box");
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>Types the text and presses Enter; gives the title of the message box that came up, closing it</summary>
        private static string TypeAndPressEnter(TextBox box, string text)
        {
            string messageTitle = null;
            // The timer ticks on the UI thread inside the message box's own loop, so it can read
            // the title and close the box, which lets OnKeyDown return.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal)
                    {
                        messageTitle = form.Text;
                        form.Close();
                    }
                }
            };
            closer.Start();
            box.Text = text;
            // Assigning Text in code leaves Modified false, so it is set to look like typed input.
            box.Modified = true;
            // OnKeyDown is protected, so it is called by reflection to run the box's KeyDown
            // handling as a real Enter press would.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            // Stopping the timer right after the call keeps it from closing a later modal window;
            // if no box came up, the title stays null.
            closer.Stop();
            return messageTitle;
        }
    }
}
