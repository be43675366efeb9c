/*
 * Runs the program against the site that SiteFixture starts and checks several parts: the download
 * center, the remove help, the community strip and its ads, the nag screen, the email syntax, the
 * configured web addresses and the announcements of new resources. RunningProgram starts the
 * program without a message loop, so UI tests pump messages with PumpUntil while ModalHandler or
 * ModalCloser deal with the modal windows that appear. Controls are found by walking the control
 * tree with AllControls and Named, and buttons are pressed through the protected OnClick.
 * RegistrationTests change the saved email and the registration file, and their finally blocks
 * restore them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bible.Constants.EventArgs;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.Core.Properties;
using Bible.SmartParts.Controls.AdCenter;
using Bible.SmartParts.Controls.CommunityLinksView;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Controls.MainFormCommandListener;
using Bible.SmartParts.Controls.NagScreen;
using Bible.SmartParts.Controls.RegisterProgram;
using Bible.SmartParts.Core.Events;
using Bible.SmartParts.Properties;
using csExWB;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The parts that talk to the maker's web site, against its stand-in (stubs/site on http://localhost:8765/): the
    /// Download Center, Download > Remove, the community strip and the ad center, the nag screen, the web addresses
    /// </summary>
    public class WebSiteTests : IClassFixture<DataFixture>, IClassFixture<SiteFixture>
    {
        /// <summary>Publishes a menu command as the main window's menu does</summary>
        public class Menu
        {
            /// <summary>
            /// Global scope lets a subscriber anywhere in the program receive the command, as it
            /// would from the real menu.
            /// </summary>
            [EventPublication("event://Core.ShellCommand", PublicationScope.Global)]
            public event EventHandler<CommandArgs> OnShellCommand;

            /// <summary>
            /// Raising the event synchronously runs every subscriber before Click returns, so the
            /// test can check the result right away.
            /// </summary>
            public void Click(string command) { OnShellCommand(this, new CommandArgs(command)); }
        }

        /// <summary>Keeps what the new-resource detector announces (it calls from the file watcher's thread)</summary>
        public class ResourceListener
        {
            /// <summary>
            /// Filled on the file watcher's thread and read by the test's polling loop, so both
            /// sides lock this list.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            [EventSubscription("event://Core.NewResourceAddedByUser")]
            public void OnNewResource(object sender, NewResourceAddedByUser e)
            {
                lock (Messages)
                    Messages.Add(e.Message);
            }
        }

        [Fact]
        public void DownloadCenterDownloadsTheResourcePackageWithProgressAndItsInstallerAddsTheBible()
        {
            string package = Path.Combine(DataFixture.DataFolder, "YLT.exe");
            string bible = Path.Combine(DataFixture.DataFolder, "bibles/YLT.bix");
            // A package left over from an earlier run would let the byte comparison below pass
            // without a download.
            File.Delete(package);
            // the closer closes what the start opens (registration, nag) and any error box
            using (ModalCloser closer = new ModalCloser())
            using (RunningProgram app = new RunningProgram())
            {
                try
                {
                    DownloadCenterWorkItem center = app.RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>();
                    center.ShowInWindow();
                    DownloadCenterView view = center.SmartParts.OfType<DownloadCenterView>().Single();
                    cEXWB welcome = Named<cEXWB>(view, "htmlView");
                    cEXWB list = Named<cEXWB>(view, "htmlDownload");

                    // The package list is usable only once its browser has reached the configured
                    // list address.
                    Assert.True(PumpUntil(() => list.LocationUrl == Setting("DownloadResourcesURL"), 5000));
                    Assert.Equal(Setting("DownloadResourcesWelcomeURL"), welcome.LocationUrl);
                    Assert.Contains("Welcome to the Download Center", welcome.DocumentSource);
                    Assert.Contains("Young's Literal Translation", list.DocumentSource);

                    ProgressBarControl progress = AllControls(view).OfType<ProgressBarControl>().Single();
                    LabelControl status = Named<LabelControl>(view, "lblDownloadStatus");
                    // Navigating the list browser to the package address acts as a click on the
                    // package's link, and the view starts its own download.
                    list.Navigate(SiteFixture.Site + "download/files/YLT.exe");   // the package's link clicked
                    Assert.True(PumpUntil(() => status.Text == "Done", 20000), status.Text);

                    // The same file is fetched separately so the saved bytes can be compared with
                    // what the site serves.
                    byte[] offered = new WebClient().DownloadData(SiteFixture.Site + "download/files/YLT.exe");
                    Assert.Equal(offered, File.ReadAllBytes(package));
                    // Once the bar is finished, its value equals the byte count and its maximum;
                    // for example, a 1000-byte package ends with value 1000 and maximum 1000.
                    Assert.Equal(offered.Length, Convert.ToInt32(progress.EditValue));
                    Assert.Equal(progress.Properties.Maximum, Convert.ToInt32(progress.EditValue));

                    // the system runs the installer, which adds the Bible to the data folder
                    Assert.True(PumpUntil(() => File.Exists(bible) && new FileInfo(bible).Length > 0, 20000));
                    // A condition that is never true makes this a plain 500 ms pump, which gives
                    // any error box time to show and be closed before the check below.
                    PumpUntil(() => false, 500);
                    Assert.DoesNotContain(closer.Closed, f => f.Text == "Error");
                    Assert.Equal("YLT", Scalar(bible, "SELECT ShortName FROM tblInfo"));
                    Assert.StartsWith("for God did so love the world", (string)Scalar(bible, "SELECT Body FROM tblMain WHERE Book = 43 AND Chapter = 3 AND Verse = 16"));
                }
                finally
                {
                    // The package and the installed Bible are both removed, so the next run starts
                    // without YLT.
                    File.Delete(package);
                    File.Delete(bible);
                }
            }
        }

        /// <summary>
        /// Covers a full address and the bare word cd; the test expects both to be treated as the
        /// CD page.
        /// </summary>
        [Theory]
        [InlineData("http://localhost:8765/cd.html")]
        [InlineData("cd")]
        public void DownloadCenterSendsLinksOtherThanPackagesToTheCDPage(string link)
        {
            // the closer closes what the start opens and, where the system cannot open the CD page, the message
            using (new ModalCloser())
            using (RunningProgram app = new RunningProgram())
            {
                DownloadCenterWorkItem center = app.RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>();
                center.ShowInWindow();
                DownloadCenterView view = center.SmartParts.OfType<DownloadCenterView>().Single();
                cEXWB list = Named<cEXWB>(view, "htmlDownload");
                Assert.True(PumpUntil(() => list.LocationUrl == Setting("DownloadResourcesURL"), 5000));
                // The window is taken before navigating, because once the view closes it may no
                // longer lead to its form.
                Form window = view.FindForm();

                list.Navigate(link);

                // the CD page is handed to the system and the Download Center closes
                Assert.True(PumpUntil(() => window.IsDisposed || !window.Visible, 5000));
            }
        }

        [Fact]
        public void DownloadRemoveShowsHowToRemoveAResource()
        {
            using (ModalCloser closer = new ModalCloser())
            using (RunningProgram app = new RunningProgram())
            {
                // The menu command needs a listener. One left by the start is reused, and a new
                // one is added only when there is none.
                if (!app.RootWorkItem.WorkItems.OfType<MainFormCommandListenerWorkItem>().Any())
                    app.RootWorkItem.WorkItems.AddNew<MainFormCommandListenerWorkItem>();
                Menu menu = app.RootWorkItem.Items.AddNew<Menu>();
                // Windows closed before the click, such as those from the start, are counted here
                // and skipped in the assertion.
                int before = closer.Closed.Count;

                menu.Click("Command://ShellCommands.DOWNLOAD.REMOVE_Bibles");

                // Exactly one window, titled How To Remove, must be shown and closed after the
                // click.
                Assert.Equal(new[] { "How To Remove" }, closer.Closed.Skip(before).Select(f => f.Text));
            }
        }

        [Fact]
        public void CommunityStripShowsTheCommunityPageOfABook()
        {
            using (new ModalCloser())
            using (RunningProgram app = new RunningProgram())
            {
                // The main window is shown so that the strip's browser is laid out and starts
                // loading.
                app.Shell.Show();
                cEXWB browser = AllControls(CommunityStrip(app)).OfType<cEXWB>().Single();

                Assert.True(PumpUntil(() => browser.LocationUrl.StartsWith(Config.BibleCommunityBaseUrl), 5000), browser.LocationUrl);
                // The page's file name names the book; for example, a path ending in Genesis.htm
                // gives Genesis.
                string page = Path.GetFileNameWithoutExtension(new Uri(browser.LocationUrl).LocalPath);
                // Book names use underscores for spaces in addresses, so a name "A B" matches the
                // page A_B; Single fails unless exactly one book matches.
                string book = BookNames.Default.English.Split(',').Single(b => b.Replace(' ', '_') == page);
                Assert.Contains("Bible Community: " + book, browser.DocumentSource);
            }
        }

        [Fact]
        public void AnAdClickedInTheCommunityStripOpensInTheCommunityTab()
        {
            using (new ModalCloser())
            using (RunningProgram app = new RunningProgram())
            {
                app.Shell.Show();
                // Unlike the strip's browser, the ad center is shown as a tab in the Bible
                // workspace.
                IWorkspace bibleTabs = app.RootWorkItem.Workspaces["BibleWorkSpace"];
                cEXWB stripBrowser = AllControls(CommunityStrip(app)).OfType<cEXWB>().Single();
                AdCenterWorkItem adCenter = app.RootWorkItem.WorkItems.OfType<AdCenterWorkItem>().FirstOrDefault();
                if (adCenter == null)
                {
                    adCenter = app.RootWorkItem.WorkItems.AddNew<AdCenterWorkItem>();
                    adCenter.Show(bibleTabs);
                }
                AdCenterView ads = adCenter.Items.OfType<AdCenterView>().Single();
                // A plain control is made the active tab so that the later assertion proves the ad
                // click switched tabs.
                UserControl bibleTab = new UserControl();
                bibleTabs.Show(bibleTab);   // a tab that is no ad center is the active one
                Assert.Same(bibleTab, bibleTabs.ActiveSmartPart);
                Assert.True(PumpUntil(() => stripBrowser.LocationUrl.StartsWith(Config.BibleCommunityBaseUrl), 5000));
                string advertiser = SiteFixture.Site + "ads/holyland-tours.htm";

                // The click address carries the advertiser's page in its adurl parameter, which
                // the strip should send to the ad center.
                stripBrowser.Navigate(SiteFixture.Site + "googleads/aclk.htm?sa=L&adurl=" + advertiser + "&nm=1");

                // This is checked right after Navigate with no pumping, so the tab switch must
                // happen during that call.
                Assert.Same(ads, bibleTabs.ActiveSmartPart);
                cEXWB adBrowser = AllControls(ads).OfType<cEXWB>().Single();
                // The ad browser must end up on the exact advertiser address taken from adurl.
                Assert.True(PumpUntil(() => adBrowser.LocationUrl == advertiser, 5000), adBrowser.LocationUrl);
                Assert.Contains("Holy Land Tours", adBrowser.DocumentSource);
            }
        }

        [Theory]
        [InlineData("http://localhost:8765/community/John.htm", AdURIType.HostTypeEnum.IxleFenWebSite)]
        [InlineData("http://localhost:8765/googleads/aclk.htm?sa=L&adurl=http://localhost:8765/ads/bible-atlas.htm&nm=2", AdURIType.HostTypeEnum.GoogleLinkToAdvertiserClicked)]
        [InlineData("http://pagead2.googlesyndication.com/pagead/ads?client=x", AdURIType.HostTypeEnum.GoogleAdDisplayIFrameSource)]
        [InlineData("about:blank", AdURIType.HostTypeEnum.AboutBlank)]
        [InlineData("http://localhost:8765/cd.html", AdURIType.HostTypeEnum.UnableToDetermine)]
        public void TheCommunityStripTellsCommunityPagesAdsAndOtherAddressesApart(string address, AdURIType.HostTypeEnum kind)
        {
            // The kind comes from the address alone; no browser or page load is involved.
            Assert.Equal(kind, new AdURIType(new Uri(address)).HostType);
        }

        [Fact]
        public void NagScreenOffersTheCDWhileNothingIsBought()
        {
            // Both preconditions must hold, or the nag would not offer the CD.
            Assert.False(Registration.HasBoughtTheCD());
            Assert.True(Config.ShouldShowNAGScreen);

            List<string> seen = new List<string>();
            Point getCDPlace = Point.Empty, continuePlace = Point.Empty;
            // each nag window (the start's, if it shows one, and the one asked for here) is looked at and Continue
            // clicked; another window the start opens (registration) is closed
            using (new ModalHandler(form =>
            {
                // Any modal window without a nag view, such as registration, is closed and not
                // recorded.
                NagView nag = AllControls(form).OfType<NagView>().FirstOrDefault();
                if (nag == null)
                {
                    form.Close();
                    return;
                }
                SimpleButton getCD = Named<SimpleButton>(nag, "btnGetCD");
                SimpleButton next = Named<SimpleButton>(nag, "btnContinue");
                // Each nag adds three entries, its title and its two button captions; only the
                // first nag's three are checked below.
                seen.AddRange(new[] { form.Text, getCD.Text, next.Text });
                getCDPlace = getCD.Location;
                continuePlace = next.Location;
                Click(next);
            }))
            using (RunningProgram app = new RunningProgram())
            {
                NagWorkItem nagWorkItem = app.RootWorkItem.WorkItems.AddNew<NagWorkItem>();
                nagWorkItem.ShowInWindow(true);   // it shows a moment after the start
                // The test is done when at least one nag has been handled and no modal window
                // remains open.
                Assert.True(PumpUntil(() => seen.Count > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal), 10000));
                // A further pump of half a second lets late windows appear and be handled before
                // the program is disposed.
                PumpUntil(() => false, 500);
            }
            Assert.Equal(new[] { "$2.99 Bible CD", "Get the $2.99 CD", "Continue" }, seen.Take(3));
            // the two buttons sit side by side, in either order
            Assert.Equal(getCDPlace.Y, continuePlace.Y);
            Assert.NotEqual(getCDPlace.X, continuePlace.X);
        }

        [Theory]
        [InlineData("reader@example.org", true)]
        [InlineData("  first.last+bible@mail.example.co.uk ", true)]
        [InlineData("", false)]
        [InlineData("reader", false)]
        [InlineData("reader@", false)]
        [InlineData("@example.org", false)]
        [InlineData("two@at@example.org", false)]
        [InlineData("reader@example", false)]
        [InlineData("reader..name@example.org", false)]
        [InlineData("reader@-example.org", false)]
        [InlineData("read er@example.org", false)]
        [InlineData("reader@example.c", false)]
        public void AnEmailNeedsAUserNameAnAtAndADomainWithATopLevelDomain(string email, bool valid)
        {
            Assert.Equal(valid, new EmailSyntaxValidator(email, true).IsValid);
        }

        [Fact]
        public void WithoutTheTopLevelDomainRequiredAHostNameIsEnough()
        {
            // With false, a single host name after the at sign is accepted.
            Assert.True(new EmailSyntaxValidator("reader@localhost", false).IsValid);
        }

        [Fact]
        public void EveryWebAddressOfTheProgramIsAPageOfTheSiteStandIn()
        {
            // Every application setting whose value starts with http is taken as a web address of
            // the program.
            List<string> addresses = ConfigurationManager.AppSettings.AllKeys
                .Select(key => ConfigurationManager.AppSettings[key])
                .Where(value => value.StartsWith("http"))
                .Select(url => url.EndsWith("/community/") ? url + "Genesis.htm" : url)
                .ToList();
            // the menus add the version query; the iPhone and Android items open the site's iPhone and Android pages
            addresses.Add(Config.HelpURL + Config.VersionNumberURLLINKWithQuestionMark);
            addresses.Add(Config.WebSite + "iPhone/");
            addresses.Add(Config.WebSite + "Android/");
            addresses.AddRange(BookNames.Default.English.Split(',').Select(b => Config.BibleCommunityBaseUrl + b.Replace(' ', '_') + ".htm"));

            // Every address must point at the site SiteFixture starts, so no test reaches a real
            // outside server.
            Assert.All(addresses, url => Assert.StartsWith(SiteFixture.Site, url));
            using (WebClient client = new WebClient())
            {
                // Each address must answer with a page that contains an html tag; a failed
                // download throws and fails the test.
                foreach (string url in addresses)
                    Assert.Contains("<html>", client.DownloadString(url));
            }
            Assert.True(OnLine.IsOnline());
        }

        [Fact]
        public void ABibleFileAddedToTheDataFolderIsAnnounced()
        {
            using (new ModalCloser())
            using (RunningProgram app = new RunningProgram())
            {
                ResourceListener listener = app.RootWorkItem.Items.AddNew<ResourceListener>();
                // The N format gives 32 hex digits without hyphens, so each run uses a name no
                // earlier file has.
                string name = "Added-" + Guid.NewGuid().ToString("N") + ".bix";
                string file = Path.Combine(Path.Combine(DataFixture.DataFolder, "OKtoDelete"), name);
                try
                {
                    // An empty file is enough for the announcement this test waits for.
                    File.WriteAllBytes(file, new byte[0]);

                    // The name is matched in single quotes, so another file whose name contains
                    // this one does not count.
                    Func<bool> announced = () => { lock (listener.Messages) return listener.Messages.Any(m => m.Contains("'" + name + "'")); };
                    Assert.True(PumpUntil(announced, 10000));
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        #region Helpers

        /// <summary>The community strip's view: the one the start made, else one made as the start makes it</summary>
        private static CommunityLinksView CommunityStrip(RunningProgram app)
        {
            // The strip the start made is reused, and a new one is shown in the community
            // workspace only when none exists.
            CommunityLinksWorkItem strip = app.RootWorkItem.WorkItems.OfType<CommunityLinksWorkItem>().FirstOrDefault();
            if (strip == null)
            {
                strip = app.RootWorkItem.WorkItems.AddNew<CommunityLinksWorkItem>();
                strip.Show(app.RootWorkItem.Workspaces["CommunityWorkSpace"]);
            }
            // Single fails if the work item holds no strip view or more than one.
            return strip.Items.OfType<CommunityLinksView>().Single();
        }

        internal static string Setting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>Pumps the window messages until done says so or the time is up</summary>
        internal static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            // Each round runs the condition, pumps messages and sleeps 20 ms, so a 5000 ms limit
            // allows at most about 250 rounds.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more, so a state reached in the last pump still counts
            // as success.
            return done();
        }

        /// <summary>Clicks a button as the mouse does</summary>
        internal static void Click(Control button)
        {
            // OnClick is protected, so reflection calls it; it raises Click without mouse input,
            // focus or the button being visible.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        internal static T Named<T>(Control parent, string name) where T : Control
        {
            // Single throws when no control, or more than one, of that type has the name, so a
            // renamed control fails the test clearly.
            return AllControls(parent).OfType<T>().Single(c => c.Name == name);
        }

        internal static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>A value read from a .bix through the program's own data helpers</summary>
        private static object Scalar(string file, string sql)
        {
            // The connection is disposed once the single value has been read.
            using (var connection = ConnectionHelper.GetConnection(file))
                return SqlHelper.ExecuteScalar(connection, CommandType.Text, sql);
        }

        #endregion
    }

    /// <summary>
    /// Registration: it changes the saved email and writes the registration file, so these run alone
    /// </summary>
    [Collection("Process-wide state changed")]
    public class RegistrationTests : IClassFixture<DataFixture>, IClassFixture<SiteFixture>
    {
        [Fact]
        public void RegistrationSignsUpSavesTheEmailAndIsNotAskedAgain()
        {
            // The saved email and whether the file existed are kept so the finally block can
            // restore both.
            string savedEmail = PersonalInfoSettings.Default.Email;
            bool hadRegistrationFile = File.Exists(FolderHelper.RegoFileLocation);
            // With no saved email and no registration file, the start treats the program as
            // unregistered.
            PersonalInfoSettings.Default.Email = "";
            File.Delete(FolderHelper.RegoFileLocation);
            try
            {
                string signedUp = null;
                int asked = 0;
                // the registration window, whether the start opens it (no email is saved) or it is opened here, gets
                // an email and OK; it closes itself once the registration service has answered. Others are closed
                using (new ModalHandler(form =>
                {
                    // Modal windows without a registration view are closed, and only registration
                    // windows are counted and filled in.
                    RegisterProgramView view = WebSiteTests.AllControls(form).OfType<RegisterProgramView>().FirstOrDefault();
                    if (view == null)
                    {
                        form.Close();
                        return;
                    }
                    asked++;
                    WebSiteTests.Named<TextEdit>(view, "txtEmail").Text = "reader@example.org";
                    WebSiteTests.Click(WebSiteTests.Named<SimpleButton>(view, "btnOK"));
                    // The sign-up browser's address is read right after OK, before the window
                    // closes itself.
                    signedUp = WebSiteTests.Named<cEXWB>(view, "wbSignup").LocationUrl;
                }))
                using (RunningProgram app = new RunningProgram())
                {
                    // The window is opened here only when the start did not already open one, so
                    // registration is asked for exactly once.
                    if (asked == 0)
                        app.RootWorkItem.WorkItems.AddNew<RegisterProgramWorkItem>().ShowInWindow();   // modal: returns when closed
                }

                Assert.Equal(1, asked);
                // the sign-up form of the site was filled in and sent
                Assert.StartsWith(SiteFixture.Site + "signup-thanks.html?emma_member_email=reader", signedUp);
                Assert.EndsWith("example.org", signedUp);
                Assert.Equal("reader@example.org", PersonalInfoSettings.Default.Email);
                // The registration file holds just the email, with nothing around it.
                Assert.Equal("reader@example.org", File.ReadAllText(FolderHelper.RegoFileLocation));

                // the next start does not ask again
                using (new ModalHandler(form =>
                {
                    // On the second start every modal window is closed, and registration windows
                    // are also counted.
                    if (WebSiteTests.AllControls(form).OfType<RegisterProgramView>().Any())
                        asked++;
                    form.Close();
                }))
                using (new RunningProgram())
                {
                }
                Assert.Equal(1, asked);
            }
            finally
            {
                PersonalInfoSettings.Default.Email = savedEmail;
                // The registration file is deleted only when it did not exist before the test.
                if (!hadRegistrationFile)
                    File.Delete(FolderHelper.RegoFileLocation);
            }
        }

        [Fact]
        public void RegistrationRefusesAMalformedEmail()
        {
            string savedEmail = PersonalInfoSettings.Default.Email;
            PersonalInfoSettings.Default.Email = "";
            try
            {
                int asked = 0;
                bool warned = false, stayedOpen = false;
                using (new ModalHandler(form =>
                {
                    RegisterProgramView view = WebSiteTests.AllControls(form).OfType<RegisterProgramView>().FirstOrDefault();
                    if (view != null)
                    {
                        asked++;
                        // The text has no at sign, so the validator must reject it.
                        WebSiteTests.Named<TextEdit>(view, "txtEmail").Text = "reader at example.org";
                        WebSiteTests.Click(WebSiteTests.Named<SimpleButton>(view, "btnOK"));
                        // The warning and the window's state are read right after OK and before
                        // this handler closes the form.
                        warned = WebSiteTests.Named<LabelControl>(view, "lblInvalid").Visible;
                        stayedOpen = form.Visible;
                    }
                    // Every modal window is closed, including the refused registration window, so
                    // the program's start can finish.
                    form.Close();
                }))
                using (RunningProgram app = new RunningProgram())
                {
                    if (asked == 0)
                        app.RootWorkItem.WorkItems.AddNew<RegisterProgramWorkItem>().ShowInWindow();
                }

                Assert.Equal(1, asked);
                Assert.True(warned);
                Assert.True(stayedOpen);
                // The refused email must not be saved; the setting was cleared above, so it stays
                // empty.
                Assert.Equal("", PersonalInfoSettings.Default.Email);
            }
            finally
            {
                PersonalInfoSettings.Default.Email = savedEmail;
            }
        }
    }

    /// <summary>The program started as Program.Main starts it, without Application.Run; disposing closes its main window</summary>
    internal class RunningProgram : IDisposable
    {
        /// <summary>
        /// The program is started as its entry point starts it. With no message loop, tests pump
        /// messages themselves while it runs.
        /// </summary>
        private readonly ShellApplication application = new ShellApplication();

        public RunningProgram()
        {
            application.Start();
            StartTests.AwaitNag();
        }

        public WorkItem RootWorkItem
        {
            get { return application.RootWorkItem; }
        }

        public Form Shell
        {
            get { return application.Shell; }
        }

        /// <summary>
        /// Disposing the main window closes the program's shell; the work items the test added are
        /// not terminated here.
        /// </summary>
        public void Dispose()
        {
            application.Shell.Dispose();
        }
    }

    /// <summary>
    /// Starts the stand-in of the maker's web site (stubs/site/start.sh: http://localhost:8765/) once per test run,
    /// unless it already answers; a server it starts ends when the test run does
    /// </summary>
    public class SiteFixture
    {
        public const string Site = "http://localhost:8765/";

        /// <summary>
        /// The lock and the flag are static, so fixture instances made by different test classes
        /// start the server only once per process.
        /// </summary>
        private static readonly object padlock = new object();
        private static bool started;

        public SiteFixture()
        {
            lock (padlock)
            {
                if (started)
                    return;

                // Walks up from the test assembly's folder until a folder holds the start script;
                // reaching the top without one throws.
                DirectoryInfo root = new DirectoryInfo(Path.GetDirectoryName(typeof(SiteFixture).Assembly.Location));
                while (root != null && !File.Exists(Path.Combine(root.FullName, "stubs/site/start.sh")))
                    root = root.Parent;
                if (root == null)
                    throw new InvalidOperationException("stubs/site/start.sh not found above " + typeof(SiteFixture).Assembly.Location);

                // a server it starts ends with this test run
                ProcessStartInfo start = new ProcessStartInfo("bash", "'" + Path.Combine(root.FullName, "stubs/site/start.sh") + "' --until " + Process.GetCurrentProcess().Id);
                // Shell execution is turned off because it cannot be combined with redirected
                // streams.
                start.UseShellExecute = false;
                start.RedirectStandardError = true;
                using (Process process = Process.Start(start))
                {
                    // The error stream is read to its end before waiting, so a full pipe buffer
                    // cannot block the script while the test waits on it.
                    string errors = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    // A nonzero exit code means the site did not start, and the script's error
                    // output goes into the exception.
                    if (process.ExitCode != 0)
                        throw new InvalidOperationException("stubs/site/start.sh failed: " + errors);
                }
                started = true;
            }
        }
    }

    /// <summary>
    /// Hands each modal window that comes up while it lives to an action (which may close it), once; a window still
    /// open 15 seconds later is closed, so a test that waits on it ends
    /// </summary>
    internal class ModalHandler : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, so the
        /// action runs between the test's pumps.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        /// <summary>
        /// Maps each modal window seen to the time it was first handed to the action, so each one
        /// is handed over only once.
        /// </summary>
        private readonly Dictionary<Form, DateTime> handled = new Dictionary<Form, DateTime>();

        public ModalHandler(Action<Form> action)
        {
            timer.Tick += delegate
            {
                // The list is copied first because the action or Close can change the open forms
                // while they are enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    DateTime since;
                    if (!handled.TryGetValue(form, out since))
                    {
                        handled.Add(form, DateTime.Now);
                        action(form);
                    }
                    else if (DateTime.Now - since > TimeSpan.FromSeconds(15))
                    {
                        // A window still open 15 seconds after first being seen is closed, so a
                        // wait on it cannot hang the test.
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Stopping the timer ends all handling, and a window that opens after disposal is left
            // alone.
            timer.Stop();
            timer.Dispose();
        }
    }
}
