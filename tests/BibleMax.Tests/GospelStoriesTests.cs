/*
 * Exercises the Gospel Stories feature both from the menu and from its domain. The Job tests
 * publish the Tools menu command from a Menu object in a fresh root WorkItem, then find the
 * GospelStoriesWorkItem and its view that the listener creates. They drive the story tree and the
 * search box and poll the four gospel tabs' HTML until the expected passage appears. The view's
 * private search box and backward-search handler are reached by reflection, since the view offers
 * no public entry to them. The Rules tests query GospelDomain directly for the heading and story
 * tree and for each gospel's passage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bible.Constants.EventArgs;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.GospelStories;
using Bible.SmartParts.Controls.MainFormCommandListener;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The Gospel Stories window on the installed sample data (other/stories.bix: three headings, six stories)
    /// </summary>
    public class GospelStoriesTests : IClassFixture<DataFixture>
    {
        /// <summary>The main window's menu, which publishes the command of the item clicked</summary>
        public class Menu
        {
            /// <summary>
            /// The click reaches a subscriber only if this topic matches the one the listener
            /// subscribes to. Global scope carries it across the work item tree.
            /// </summary>
            [EventPublication("event://Core.ShellCommand", PublicationScope.Global)]
            public event EventHandler<CommandArgs> OnShellCommand;

            public void Click(string command)
            {
                // Click is used only after the Menu is added to a WorkItem, which is when the
                // broker attaches the event to its subscribers.
                OnShellCommand(this, new CommandArgs(command));
            }
        }

        private static string WaitForPage(HTMLBaseView page, string text)
        {
            // The wait is bounded at 20 seconds and the HTML is read again on each pass, because
            // each gospel tab loads its page after the selection changes.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!page.GetHTML().Contains(text))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("the page never showed " + text + ": " + page.GetHTML());
                // DoEvents lets the browser controls process their pending loads. Sleep keeps the
                // loop from spinning between polls.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return page.GetHTML();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Recursion yields every descendant, parent first, so the tree and the tab views are
            // found however deeply they are nested.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        #region Job

        [Fact]
        public void ToolsGospelStoriesShowsTheFirstStoryInTheFourGospelsThenTheStoryChosen()
        {
            WorkItem root = new WorkItem();
            root.Services.Add<WorkItem>(root);
            root.WorkItems.AddNew<MainFormCommandListenerWorkItem>();
            // The command string names the Tools menu item that the listener answers by opening a
            // GospelStoriesWorkItem.
            root.Items.AddNew<Menu>().Click("Command://ShellCommands.TOOLS.TOOLS_GospelStories");

            GospelStoriesWorkItem stories = Assert.Single(root.WorkItems.OfType<GospelStoriesWorkItem>());
            GospelStoriesView view = Assert.Single(stories.SmartParts.OfType<GospelStoriesView>());
            using (Form window = view.FindForm())
            {
                Application.DoEvents();
                // Tabs are keyed by their captions, which are the gospel names used below.
                Dictionary<string, HTMLBaseView> gospels = AllControls(view).OfType<HTMLBaseView>().ToDictionary(p => p.Parent.Text);
                // On opening, story 2 is selected. Its Matthew passage and Mark's notice are
                // awaited next.
                Assert.Equal(2, view.SelectedStoryID);
                WaitForPage(gospels["Matthew"], "Matthew 1:21");
                // Where a gospel lacks the story, its tab shows this notice instead of a passage.
                WaitForPage(gospels["Mark"], "Mark does not tell this story");

                TreeList tree = AllControls(view).OfType<TreeList>().Single();
                // Focusing a tree node is enough to change the selected story. The view follows
                // the focus without any command.
                tree.FocusedNode = tree.FindNodeByKeyID(5);
                Assert.Equal(5, view.SelectedStoryID);
                // Story 5 appears in all four gospels, so each tab is checked for its own passage
                // reference.
                WaitForPage(gospels["Matthew"], "Matthew 14:19-20");
                WaitForPage(gospels["Mark"], "Mark 6:41-42");
                WaitForPage(gospels["Luke"], "Luke 9:16-17");
                WaitForPage(gospels["John"], "John 6:11-12");
            }
            root.Terminate();
        }

        [Fact]
        public void SearchingBackwardsGoesToTheNearestEarlierStoryWithTheWords()
        {
            WorkItem root = new WorkItem();
            root.Services.Add<WorkItem>(root);
            root.WorkItems.AddNew<MainFormCommandListenerWorkItem>();
            root.Items.AddNew<Menu>().Click("Command://ShellCommands.TOOLS.TOOLS_GospelStories");

            GospelStoriesView view = Assert.Single(Assert.Single(root.WorkItems.OfType<GospelStoriesWorkItem>()).SmartParts.OfType<GospelStoriesView>());
            using (Form window = view.FindForm())
            {
                Application.DoEvents();
                TreeList tree = AllControls(view).OfType<TreeList>().Single();
                // txtSearch is private, so reflection reaches the toolbar editor. Setting its
                // EditValue runs the search, as the next lines show.
                BarEditItem search = (BarEditItem)typeof(GospelStoriesView).GetField("txtSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                search.EditValue = "Jerusalem"; // no title has it: the story chosen stays chosen
                search.EditValue = "Jesus"; // searches forward from The Birth of Jesus
                Assert.Equal(3, view.SelectedStoryID);
                // Focus is moved to story 9, after every match, so the backward search starts from
                // there.
                tree.FocusedNode = tree.FindNodeByKeyID(9);
                Assert.Equal(9, view.SelectedStoryID);

                MethodInfo searchBackwards = typeof(GospelStoriesView).GetMethod("btnSearchBackwards_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // The private click handler is invoked with null for both sender and arguments,
                // and it runs with them.
                searchBackwards.Invoke(view, new object[] { null, null });
                Assert.Equal(3, view.SelectedStoryID); // The Baptism of Jesus, not the first match (The Birth of Jesus)
                // A second backward step continues from story 3 to the next earlier match, story
                // 2.
                searchBackwards.Invoke(view, new object[] { null, null });
                Assert.Equal(2, view.SelectedStoryID);
            }
            root.Terminate();
        }

        #endregion

        #region Rules

        [Fact]
        public void TheTreeHoldsHeadingsAtTheTopAndTheirStoriesUnderThem()
        {
            GospelDomain domain = new GospelDomain();
            // Rows are linked by ParentKey, with -1 marking a top-level heading. Selecting with an
            // ID sort returns the rows in data order.
            DataTable tree = domain.GetTreeView();

            Assert.Equal(new[] { "The Beginning", "The Ministry", "The Last Week" },
                tree.Select("ParentKey = -1", "ID").Select(r => (string)r["Title"]));
            Assert.Equal(new[] { "Feeding the Five Thousand", "Walking on the Water" },
                tree.Select("ParentKey = 4", "ID").Select(r => (string)r["Title"]));
            // IsAStory distinguishes heading 4 from story 5, which sits under it.
            Assert.False(domain.IsAStory(4));
            Assert.True(domain.IsAStory(5));
        }

        [Fact]
        public void AStoryGivesItsPassageInEachGospelAndSaysWhereAGospelLacksIt()
        {
            GospelDomain domain = new GospelDomain();

            Assert.Contains("five loaves", domain.Matthew(5));
            Assert.Contains("Mark 6:41-42", domain.Mark(5));
            Assert.Contains("Luke 9:16-17", domain.Luke(5));
            Assert.Contains("Gather up the fragments", domain.John(5));
            // Each gospel's page opens with an h2 holding the story title and, on a second line,
            // the gospel's name.
            Assert.StartsWith("<h2>Feeding the Five Thousand<br><span>John</span></h2>", domain.John(5));

            // Luke lacks story 6, so Luke's text for it is the notice, not a passage.
            Assert.Contains("Luke does not tell this story", domain.Luke(6));
        }

        #endregion
    }
}
