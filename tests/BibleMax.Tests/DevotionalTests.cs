/*
 * Drives the devotional feature in two ways. The Job test builds a root WorkItem with the
 * main-form command listener and publishes a picked day through DayBox. It then reads the
 * devotional view's HTML tabs while moving to the next day and switching to week mode through the
 * work item's commands. The Rules tests call DevotionalItem directly for one day's page, its
 * religion heading and the Monday-to-Sunday week. WaitForPage and AllControls exist because the
 * tabs fill in after each command returns, under the message loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Bible.Core.Events;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.Devotionals;
using Bible.SmartParts.Controls.MainFormCommandListener;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The Devotionals window on the installed sample data (devotionals/DailyPsalms.bix, a Christian devotional, and
    /// devotionals/SayingsOfTheFathers.bix, a Jewish one; both hold the days of December)
    /// </summary>
    public class DevotionalTests : IClassFixture<DataFixture>
    {
        /// <summary>
        /// A fixed Thursday lets the week test derive its Monday and Sunday. Every reading expected
        /// below is keyed to this day or the one after.
        /// </summary>
        private static readonly DateTime Thursday = new DateTime(2026, 12, 10);

        /// <summary>The main window's "Select a Day" box, which publishes the day picked</summary>
        public class DayBox
        {
            /// <summary>
            /// Global scope carries the day across the whole work item tree. Adding a DayBox
            /// anywhere under the root is therefore enough for the command listener to hear it.
            /// </summary>
            [EventPublication("event://Core.DevotionalDate", PublicationScope.Global)]
            public event EventHandler<DateArgs> OnDevotionalDateCommand;

            public void Pick(DateTime date)
            {
                // Pick is called only after the DayBox has been added to a WorkItem, because that
                // is when the event broker connects the event to its subscribers.
                OnDevotionalDateCommand(this, new DateArgs(date));
            }
        }

        private static DevotionalItem Devotional(string shortTitle)
        {
            // Single fails unless exactly one devotional has this short title, so a duplicate or
            // absent title stops the test here.
            return new DevotionalDomain().Items.Single(i => i.ShortTitle == shortTitle);
        }

        private static string WaitForPage(HTMLBaseView page, string text)
        {
            // The HTML is polled for up to 20 seconds and re-read on each pass, because the view
            // replaces its page after the command that asked for it has returned.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!page.GetHTML().Contains(text))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("the page never showed " + text + ": " + page.GetHTML());
                // Pumping the message queue lets the browser control finish loading. Without it
                // the loop would see an unchanged page until the timeout.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return page.GetHTML();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // The walk is depth-first, with each parent yielded before its children, so controls
            // nested in tab pages and panels at any depth are reached.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        #region Job

        [Fact]
        public void ADayPickedOpensATabPerDevotionalWithThatDaysReadingThenAnotherDayAndItsWeek()
        {
            WorkItem root = new WorkItem();
            // The root registers itself as its WorkItem service, so code that resolves that
            // service gets the root.
            root.Services.Add<WorkItem>(root);
            root.WorkItems.AddNew<MainFormCommandListenerWorkItem>();
            // The DayBox is added through root.Items so the broker wires its publication before
            // Pick raises it. The listener answers by creating the single DevotionalWorkItem found
            // below.
            root.Items.AddNew<DayBox>().Pick(Thursday);

            DevotionalWorkItem devotionals = Assert.Single(root.WorkItems.OfType<DevotionalWorkItem>());
            DevotionalView view = Assert.Single(devotionals.SmartParts.OfType<DevotionalView>());
            // Disposing the form at the end closes the window the view was placed in.
            using (Form window = view.FindForm())
            {
                // One pass of the message loop lets the view build its tabs before they are
                // collected.
                Application.DoEvents();
                // Each HTML view is keyed by the caption of its parent tab page. Two tabs with one
                // caption would make ToDictionary throw.
                Dictionary<string, HTMLBaseView> tabs = AllControls(view).OfType<HTMLBaseView>().ToDictionary(p => p.Parent.Text);
                // Ordering the captions makes the check independent of tab order: there is one tab
                // per devotional in the sample data.
                Assert.Equal(new[] { "Avot", "Psalms" }, tabs.Keys.OrderBy(t => t));
                Assert.Equal(Thursday, view.SelectedDate);
                WaitForPage(tabs["Psalms"], "Psalm 46:1");
                WaitForPage(tabs["Avot"], "Avot 1:12");

                // the day box and the day/week box run these commands when the user changes them
                view.SelectedDate = Thursday.AddDays(1);
                // Setting SelectedDate alone does not reload the tabs. Executing this command
                // reads the new date and refreshes each page to the next day's reading.
                devotionals.Commands["command://CommandDevotional.DateSelected"].Execute();
                WaitForPage(tabs["Psalms"], "Psalm 90:12");
                WaitForPage(tabs["Avot"], "Avot 1:14");

                view.TodayDevotionalSelected = false;
                // With today mode off, this command switches every tab to the whole week that
                // holds the selected day.
                devotionals.Commands["command://CommandDevotional.TypeOfDateInfo"].Execute();
                string week = WaitForPage(tabs["Psalms"], "Psalm 5:3");
                Assert.Contains("Psalm 4:8", week);
                // The Sunday closing that week, formatted as the page formats its dates, shows
                // that the week ends there.
                Assert.Contains(new DateTime(2026, 12, 13).ToString("ddd, MMM d"), week);
            }
            root.Terminate();
        }

        #endregion

        #region Rules

        [Fact]
        public void ADayShowsItsReadingUnderTheDevotionalItsReligionAndTheDate()
        {
            string page = Devotional("Psalms").GetSingleDate(Thursday);

            Assert.StartsWith(string.Format("<h2>Daily Light from the Psalms<br><span>(Christianity) {0}</span></h2>", Thursday.ToString("ddd, MMM d")), page);
            Assert.Contains("God is our refuge and strength", page);
            // A day outside the data yields the literal text Not Found, not an exception or an
            // empty page.
            Assert.Equal("Not Found", Devotional("Psalms").GetSingleDate(new DateTime(2026, 6, 1)));
        }

        [Fact]
        public void AJewishDevotionalIsHeadedJudaism()
        {
            Assert.Contains("<span>(Judaism) ", Devotional("Avot").GetSingleDate(Thursday));
        }

        [Fact]
        public void TheWeekRunsFromTheMondayBeforeTheDayToTheSunday()
        {
            string week = Devotional("Psalms").GetWeek(Thursday);

            // Each day's heading sits in its own h2 element, and the capture group takes its text.
            string[] days = System.Text.RegularExpressions.Regex.Matches(week, "<h2>([^<]+)</h2>").Cast<System.Text.RegularExpressions.Match>()
                .Select(m => m.Groups[1].Value).ToArray();
            // Range(7, 7) gives the day numbers 7 through 13. That is the Monday before the
            // Thursday (day 10) through the Sunday after it, formatted as the headings are.
            Assert.Equal(Enumerable.Range(7, 7).Select(d => new DateTime(2026, 12, d).ToString("ddd, MMM d")), days);
            Assert.StartsWith("<h1>Daily Light from the Psalms</h1>Christianity", week);
            // Comparing positions checks that the days run in ascending order, with the first
            // day's reading ahead of the last day's.
            Assert.True(week.IndexOf("Psalm 4:8") < week.IndexOf("Psalm 119:105"), "December 7's reading comes first, December 13's last");
        }

        #endregion
    }
}
