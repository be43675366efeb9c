/*
 * Opens the verse guide window for John 1:1 and reads the HTML of its single page control, waiting
 * for each verse heading to appear. It then changes the verse twice, once by typing a reference
 * and once by setting the chosen reference as the tree picker does. After each change it checks
 * the page's dictionary links and bold topic headings. WaitForPage pumps window messages because
 * the test runs no message loop of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.VerseGuide;
using Bible.SmartParts.Core.Common;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The Verse Guide window on the installed sample data (bibles/KJV.bix, References/Topics.bix and VerseMatrix.bix)
    /// </summary>
    public class VerseGuideTests : IClassFixture<DataFixture>
    {
        private const string TypedInReference = "command://CommandVerseGuide.TypedInReference";

        /// <summary>
        /// Polls the page until its HTML contains the text, pumping messages so the view can render
        /// between checks; after 20 seconds it throws with the current HTML for diagnosis,
        /// otherwise it returns the HTML that matched.
        /// </summary>
        private static string WaitForPage(HTMLBaseView page, string text)
        {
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

        /// <summary>
        /// Depth-first, parent before children: yields each child and then all its descendants, but
        /// never the parent itself, so nested page controls are found wherever they sit.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        #region Job

        [Fact]
        public void TheGuideShowsTheVersesLinksAndTopicsForTheVerseTypedInOrPicked()
        {
            WorkItem root = new WorkItem();
            // The root registers itself as its own WorkItem service, so parts that ask the
            // services for a WorkItem get this root.
            root.Services.Add<WorkItem>(root);
            VerseGuideWorkItem guide = root.WorkItems.AddNew<VerseGuideWorkItem>();
            guide.ShowInWindow(42, 0);

            VerseGuideView view = Assert.Single(guide.SmartParts.OfType<VerseGuideView>());
            // Disposing the window at the end of the block closes it before the root is
            // terminated.
            using (Form window = view.FindForm())
            {
                // One pump lets the new window load and create its child controls before the tree
                // is searched.
                Application.DoEvents();
                HTMLBaseView page = AllControls(view).OfType<HTMLBaseView>().Single();
                string html = WaitForPage(page, "John 1:1");
                Assert.Contains("REF|EBD-", html);
                Assert.Contains("<B>WORD</B>", html.ToUpper());

                // The reference box is a private field, so reflection reads it; the test then sets
                // its value as typing would.
                BarEditItem verse = (BarEditItem)typeof(VerseGuideView).GetField("txtReference", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                verse.EditValue = "John 1:29";
                guide.Commands[TypedInReference].Execute();
                html = WaitForPage(page, "John 1:29");
                Assert.Contains("<B>LAMB OF GOD</B>", html.ToUpper());
                Assert.DoesNotContain("<B>WORD</B>", html.ToUpper()); // "world" is not the topic Word
                // As this test expects, typed John 1:29 maps to the ID 42+0+28, and below
                // BibleReference(42, 0, 27) shows John 1:28, so the last two parts are one below
                // the chapter and verse shown.
                Assert.Equal("42+0+28", guide.ChosenBibleReference.UniqueIDOfReference);

                // the verse tree picker sets the guide's verse and runs the same command
                guide.ChosenBibleReference = new BibleReference(42, 0, 27);
                guide.Commands[TypedInReference].Execute();
                html = WaitForPage(page, "John 1:28");
                Assert.Contains("REF|HBD-JOH+1:28", html);
            }
            root.Terminate();
        }

        #endregion
    }
}
