/*
 * Takes the Interfaith Explorer from the Tools menu down to its domain. The Job test publishes the
 * menu command and focuses tree nodes, first to show a text and then to pick a book folder. It
 * searches that folder through the private search box and the Search command, then follows a hit
 * link back into the Text tab. Hits pulls the command links out of the result HTML, and Folder
 * builds the installed paths that the view and the domain report. The Rules tests check the folder
 * tree rows, and check that a hit's phrase, passed to GetFullTextWithQuery, comes back anchored
 * and highlighted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bible.Constants.EventArgs;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.Interfaith;
using Bible.SmartParts.Controls.MainFormCommandListener;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The Interfaith Explorer on the installed sample data (interfaith/Dhammapada and interfaith/Tao Te Ching, two texts each)
    /// </summary>
    public class InterfaithTests : IClassFixture<DataFixture>
    {
        /// <summary>The main window's menu, which publishes the command of the item clicked</summary>
        public class Menu
        {
            [EventPublication("event://Core.ShellCommand", PublicationScope.Global)]
            public event EventHandler<CommandArgs> OnShellCommand;

            public void Click(string command)
            {
                OnShellCommand(this, new CommandArgs(command));
            }
        }

        private static string Folder(string name)
        {
            // The nested Combine calls give DataFolder/interfaith/name, the form of the paths the
            // domain stores.
            return Path.Combine(Path.Combine(DataFixture.DataFolder, "interfaith"), name);
        }

        /// <summary>The command:INTERFAITH: links of a search page</summary>
        private static string[] Hits(string html)
        {
            // The capture stops at the closing quote, so each result is the whole link target
            // including its command:INTERFAITH: prefix. Links of any other form are ignored.
            return Regex.Matches(html, "href=\"(command:INTERFAITH:[^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static string WaitForPage(HTMLBaseView page, string text)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            // Each pass re-reads the page, because the search and the text pages are replaced
            // after the command returns. The loop gives up after 20 seconds and reports the last
            // HTML.
            while (!page.GetHTML().Contains(text))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("the page never showed " + text + ": " + page.GetHTML());
                // DoEvents lets the browser control complete its navigation between polls.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return page.GetHTML();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth-first recursion, yielding each parent before its children, reaches the tree
            // and the tab views wherever they are nested.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        #region Job

        [Fact]
        public void ToolsInterfaithShowsATextThenSearchesTheChosenBookAndAHitOpensTheTextThere()
        {
            WorkItem root = new WorkItem();
            root.Services.Add<WorkItem>(root);
            root.WorkItems.AddNew<MainFormCommandListenerWorkItem>();
            root.Items.AddNew<Menu>().Click("Command://ShellCommands.TOOLS.TOOLS_Interfaith");

            InterfaithWorkItem interfaith = Assert.Single(root.WorkItems.OfType<InterfaithWorkItem>());
            InterfaithView view = Assert.Single(interfaith.SmartParts.OfType<InterfaithView>());
            using (Form window = view.FindForm())
            {
                Application.DoEvents();
                // Single fails unless the view holds exactly one tree.
                TreeList tree = AllControls(view).OfType<TreeList>().Single();
                // The views are keyed by tab caption, Text and Search Results.
                Dictionary<string, HTMLBaseView> pages = AllControls(view).OfType<HTMLBaseView>().ToDictionary(p => p.Parent.Text);

                // Node 2 is a chapter file under the first folder, and focusing it loads that text
                // into the Text tab.
                tree.FocusedNode = tree.FindNodeByKeyID(2);
                Assert.Equal("Chapter 01 - The Twin-Verses", view.SelectedRow()["Name"]);
                WaitForPage(pages["Text"], "hatred ceases by love");

                // Node 4 is a folder row, so the selection becomes the book to search rather than
                // a text to show.
                tree.FocusedNode = tree.FindNodeByKeyID(4);
                Assert.Equal(Folder("Tao Te Ching"), view.SelectedPath);
                BarEditItem search = (BarEditItem)typeof(InterfaithView).GetField("txtSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                search.EditValue = "water";
                // The query is set through the private box, reached by reflection, and then run on
                // the selected folder by executing the Search command.
                interfaith.Commands["command://CommandInterfaith.Search"].Execute();
                // Waiting for the count line ensures the results page is complete before its links
                // are read.
                string[] hits = Hits(WaitForPage(pages["Search Results"], "Found: 2"));
                Assert.Equal(2, hits.Length);

                // The link target carries the matched phrase after the prefix. The second hit
                // comes from Chapter 08.
                Assert.Equal("command:INTERFAITH:The excellence of water appears in its benefiting", hits[1]);
                // Navigating the results view to the link hands the command to the view, which
                // opens the text at the hit.
                pages["Search Results"].Navigate(hits[1]);
                // The text page marks the hit with an anchor named INTERFAITH, so its appearance
                // shows the new page has loaded.
                string text = WaitForPage(pages["Text"], "INTERFAITH");
                Assert.Contains("Chapter 08", text);
                Assert.Contains("<b>The excellence of water appears in its benefiting</b>", text);
            }
            root.Terminate();
        }

        #endregion

        #region Rules

        [Fact]
        public void TheTreeHoldsEachFolderWithItsTexts()
        {
            DataTable tree = new InterfaithDomain().GetFolderTree();

            // Each row is flattened to ID|ParentID|Name|IsFile. Folders have ParentID -1 and
            // IsFile False, and their files follow them with the folder's ID, all numbered in one
            // sequence.
            Assert.Equal(new[] { "1|-1|Dhammapada|False", "2|1|Chapter 01 - The Twin-Verses|True", "3|1|Chapter 02 - On Earnestness|True",
                                 "4|-1|Tao Te Ching|False", "5|4|Chapter 01|True", "6|4|Chapter 08|True" },
                tree.Rows.Cast<DataRow>().Select(r => string.Format("{0}|{1}|{2}|{3}", r["ID"], r["ParentID"], r["Name"], r["IsFile"])));
            // Rows[5] is the last row, Chapter 08, whose Path is the folder joined with the file
            // name and its .txt extension.
            Assert.Equal(Path.Combine(Folder("Tao Te Ching"), "Chapter 08.txt"), tree.Rows[5]["Path"]);
        }

        [Fact]
        public void ASearchListsEachHitOfTheBookAndItsLinkOpensTheTextAtTheHit()
        {
            InterfaithDomain domain = new InterfaithDomain();

            string page = domain.GetSearchResults(Folder("Dhammapada"), "hatred");
            Assert.Contains("<span>Search: hatred Found: 3</span>", page);
            string[] hits = Hits(page);
            Assert.Equal(3, hits.Length);
            // Each hit link holds the word, compared without regard to case.
            Assert.All(hits, h => Assert.Contains("hatred", h, StringComparison.OrdinalIgnoreCase));

            // Stripping the prefix leaves the phrase that GetFullTextWithQuery looks for in the
            // text.
            string phrase = hits[2].Substring("command:INTERFAITH:".Length);
            string text = domain.GetFullTextWithQuery(Folder("Dhammapada"), phrase);
            Assert.Contains("<span>Chapter 01 - The Twin-Verses</span>", text);
            // The hit is preceded by the anchor and wrapped in a highlight span, with the phrase
            // in bold.
            Assert.Contains("<a name=\"INTERFAITH\"></a><span class=highlight><b>" + phrase + "</b></span>", text);

            // A folder with no match still yields a results page, with a count of 0.
            Assert.Contains("Found: 0", domain.GetSearchResults(Folder("Tao Te Ching"), "hatred"));
        }

        #endregion
    }
}
