/*
 * Turns global shell commands into actions. ShellCommand compares the command string against a
 * fixed set of literals. Most matches add a new child work item to the root work item and show it.
 * Others open a web address through GeneralTools.InternetRun, show a message box, exit the
 * application, or republish the command as an HTML-click event. DevotionalPicked separately opens
 * a devotional window for a date picked elsewhere. Both subscriptions run on the user-interface
 * thread, which the window-opening code relies on. A command string that matches no case is
 * silently ignored.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Bible.Core.Events;
using Bible.SmartParts.Core.Events;
using System.Windows.Forms;
using Bible.SmartParts.Core.Common;
using DevExpress.XtraEditors;
using Bible.Constants.EventArgs;
using Bible.Core.Common;
using Bible.SmartParts.Controls.Devotionals;
using Bible.SmartParts.Controls.CopyVerse;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Controls.VerseGuide;
using Bible.SmartParts.Controls.GeoCodedMapsView;
using Bible.SmartParts.Controls.Bookmark;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Controls.BibleSearchView;
using Bible.SmartParts.Controls.GospelStories;
using Bible.SmartParts.Controls.TopicGuide;
using Bible.SmartParts.Controls.OldMaps;
using Bible.SmartParts.Controls.DoreWoodCarving;
using Bible.SmartParts.Controls.VerseList;
using Bible.SmartParts.Controls.Interfaith;

namespace Bible.SmartParts.Controls.MainFormCommandListener
{
    public class MainFormCommandListenerWorkItem : WorkItem
    {

        /// <summary>
        /// Raised globally for BACK and FORWARD with "command:PREVIOUS" and "command:NEXT". This
        /// lets shell navigation reuse the same path as command links clicked in HTML content.
        /// </summary>
        [EventPublication("event://Core.CommandHTMLClick", PublicationScope.Global)]
        public event EventHandler<CommandHTMLClickArgs> OnCommandClicked;

        /// <summary>
        /// Each pick adds a fresh DevotionalWorkItem to the root collection rather than reusing an
        /// open one. The picked date is passed through unchanged, including its time of day.
        /// </summary>
        [EventSubscription("event://Core.DevotionalDate", ThreadOption.UserInterface)]
        public void DevotionalPicked(object sender, DateArgs e)
        {
            DevotionalWorkItem cw = RootWorkItem.WorkItems.AddNew<DevotionalWorkItem>();
            cw.ShowInWindow(e.Date);
        }

        /// <summary>
        /// Matching is by exact, case-sensitive string equality, so a caller must publish the
        /// literal exactly as written in a case.
        /// </summary>
        [EventSubscription("event://Core.ShellCommand", ThreadOption.UserInterface)]
        public void ShellCommand(object sender, CommandArgs e)
        {
            try
            {
                switch (e.Command)
                {
                    // This case and the EDIT.VerseCopy case open the same CopyVerseWorkItem in the
                    // same way, so either menu entry gives the same window.
                    case "Command://ShellCommands.FILE.ExportBibleVerse":
                        CopyVerseWorkItem evw = RootWorkItem.WorkItems.AddNew<CopyVerseWorkItem>();
                        evw.ShowInWindow();
                        break;

                    case "Command://ShellCommands.FILE.EXIT":
                        Application.Exit();
                        break;

                    case "Command://ShellCommands.FILE.Facebook":
                        GeneralTools.InternetRun(Config.FaceBookGroup);
                        break;

                    case "Command://ShellCommands.FILE.Iphone":
                        // The path segment is appended directly to Config.WebSite with no
                        // separator added, so the result depends on how WebSite ends.
                        string ip = Config.WebSite + "iPhone/";
                        GeneralTools.InternetRun(ip);
                        break;

                    case "Command://ShellCommands.FILE.Android":
                        GeneralTools.InternetRun(Config.WebSite + "Android/");
                        break;

                    case "Command://ShellCommands.FILE.BACK":
                        // No window is opened here; the command is translated and republished, and
                        // subscribers to Core.CommandHTMLClick carry out the navigation.
                        OnCommandClicked(this, new CommandHTMLClickArgs("command:PREVIOUS"));
                        break;

                    case "Command://ShellCommands.FILE.FORWARD":
                        OnCommandClicked(this, new CommandHTMLClickArgs("command:NEXT"));
                        break;

                    case "Command://ShellCommands.EDIT.VerseCopy":
                        CopyVerseWorkItem cvw = RootWorkItem.WorkItems.AddNew<CopyVerseWorkItem>();
                        cvw.ShowInWindow();
                        break;

                    case "Command://ShellCommands.DOWNLOAD.Bibles":
                        DownloadCenterWorkItem wi = RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>();
                        wi.ShowInWindow();
                        break;

                    case "Command://ShellCommands.DOWNLOAD.REMOVE_Bibles":
                        // Nothing is removed; the user only gets the manual steps, and the dialog
                        // blocks until OK is pressed.
                        XtraMessageBox.Show(
                            "To remove a resource like a Bible:\n\n1) Stop this program\n2) Go to the Control Panel\n3) Choose 'Add/Remove Programs'\n" +
                            "4) Select the resource to remove", "How To Remove", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        break;

                    case "Command://ShellCommands.BOOKMARKS.Bookmarks":
                        BookmarkWorkItem bwi = RootWorkItem.WorkItems.AddNew<BookmarkWorkItem>();
                        // Unlike the other work items opened here, bookmarks are opened with Show
                        // rather than ShowInWindow.
                        bwi.Show();
                        break;

                    case "Command://ShellCommands.SEARCH.AdvancedSearchBible":
                        BibleSearchWorkItem ssw = RootWorkItem.WorkItems.AddNew<BibleSearchWorkItem>();
                        ssw.ShowInWindow();
                        break;


                    case "Command://ShellCommands.TOOLS.TOOLS_GospelStories":
                        GospelStoriesWorkItem gw = RootWorkItem.WorkItems.AddNew<GospelStoriesWorkItem>();
                        gw.ShowInWindow();
                        break;


                        case "Command://ShellCommands.TOOLS.TOOLS_Interfaith":
                            InterfaithWorkItem ifr = RootWorkItem.WorkItems.AddNew<InterfaithWorkItem>();
                            ifr.ShowInWindow();
                            break;

                    case "Command://ShellCommands.TOOLS.TOOLS_TopicGuide":
                        TopicGuideWorkItem tw = RootWorkItem.WorkItems.AddNew<TopicGuideWorkItem>();
                        tw.ShowInWindow();
                        break;

                    case "Command://ShellCommands.TOOLS.TOOLS_VerseGuide":
                        VerseGuideWorkItem vg = RootWorkItem.WorkItems.AddNew<VerseGuideWorkItem>();
                        // Both the verse guide and the verse lists open at the book and chapter
                        // currently stored in UserPrefs.Default.
                        vg.ShowInWindow(UserPrefs.Default.Book, UserPrefs.Default.Chapter);
                        break;

                    case "Command://ShellCommands.TOOLS.TOOLS_MyVerseLists":
                        VerseListWorkItem ml = RootWorkItem.WorkItems.AddNew<VerseListWorkItem>();
                        ml.ShowInWindow(UserPrefs.Default.Book, UserPrefs.Default.Chapter);
                        break;

                    case "Command://ShellCommands.DEVOTIONALS.EveningDevotional":
                        // Builds today's date with a fixed time of 22:01:01. For example, run on
                        // any day, it passes that day at 22:01:01, whereas DevotionalPicked passes
                        // the user's own date and time.
                        DateTime sp = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,22,1,1);
                        DevotionalWorkItem cw = RootWorkItem.WorkItems.AddNew<DevotionalWorkItem>();
                        cw.ShowInWindow(sp);
                        break;

                    case "Command://ShellCommands.MAPS.Maps":
                        GeoCodedMapWorkItem gmw = RootWorkItem.WorkItems.AddNew<GeoCodedMapWorkItem>();
                        // The maps window is given a BibleReference built from the stored book and
                        // chapter, not the two values separately.
                        gmw.ShowInWindow(new BibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter));
                        break;

                    case "Command://ShellCommands.MAPS.HistoricalPictureMaps":
                        // These types are qualified by sibling namespace names and resolve
                        // relative to Bible.SmartParts.Controls.
                        var hmpw = RootWorkItem.WorkItems.AddNew<HistoricalMaps.HMapWorkItem>();
                        hmpw.ShowInWindow();
                        break;

                    case "Command://ShellCommands.MAPS.Larkin":
                        var lwit = RootWorkItem.WorkItems.AddNew<LarkinCharts.LarkinWorkItem>();
                        lwit.ShowInWindow();
                        break;

                    case "Command://ShellCommands.MAPS.CIA":
                        CIAFactBook.CIAWorkItem wit = RootWorkItem.WorkItems.AddNew<CIAFactBook.CIAWorkItem>();
                        wit.ShowInWindow();
                        break;

                    case "Command://ShellCommands.MAPS.MAPS_OLDMAPS":
                        OldMapWorkItem oldmaps = RootWorkItem.WorkItems.AddNew<OldMapWorkItem>();
                        oldmaps.ShowInWindow();
                        break;

                    case "Command://ShellCommands.MAPS.DORE":
                        DoreWorkItem doreit = RootWorkItem.WorkItems.AddNew<DoreWorkItem>();
                        doreit.ShowInWindow();
                        break;

                    // The sender must publish exactly this string, which has an underscore after
                    // MAPS where the neighbouring map commands use a dot.
                    case "Command://ShellCommands.MAPS_HistoricalAtlas":
                        HistoricalAtlas.AtlasWorkItem aw = RootWorkItem.WorkItems.AddNew<HistoricalAtlas.AtlasWorkItem>();
                        aw.ShowInWindow();
                        break;

                 

                    case "Command://ShellCommands.HELP.About":
                        // Each help entry appends Config.VersionNumberURLLINKWithQuestionMark to
                        // its base address. The version text that the Config member builds
                        // therefore travels with every help, update, donate and feedback link.
                        GeneralTools.InternetRun(Config.AboutURL + Config.VersionNumberURLLINKWithQuestionMark);
                        break;

                    case "Command://ShellCommands.HELP.CheckForUpdates":
                        GeneralTools.InternetRun(Config.CheckForUpdatesURL + Config.VersionNumberURLLINKWithQuestionMark);
                        break;

                    case "Command://ShellCommands.HELP.WebVersion":
                        GeneralTools.InternetRun(Config.WebVersionURL + Config.VersionNumberURLLINKWithQuestionMark);
                        break;

                    case "Command://ShellCommands.HELP.Donate":
                        GeneralTools.InternetRun(Config.DonateURL + Config.VersionNumberURLLINKWithQuestionMark);
                        break;

                    case "Command://ShellCommands.HELP.Feedback":
                        GeneralTools.InternetRun(Config.FeedbackURL + Config.VersionNumberURLLINKWithQuestionMark);
                        break;

                    case "Command://ShellCommands.HELP.HelpTopics":
                        GeneralTools.InternetRun(Config.HelpURL + Config.VersionNumberURLLINKWithQuestionMark);
                        break;

                    case "Command://ShellCommands.HELP.Tutorials":
                        GeneralTools.InternetRun(Config.TutorialsURL + Config.VersionNumberURLLINKWithQuestionMark);
                        break;

                    case "Command://ShellCommands.HELP.WebSite":
                        GeneralTools.InternetRun(Config.WebSite + Config.VersionNumberURLLINKWithQuestionMark);
                        break;

                   
                }
            }
            catch (Exception x)
            {
                // The command string becomes the message and the original exception is kept as the
                // inner one, so the failing command can be identified higher up.
                throw new Exception(e.Command, x);
            }
        }

    }
}
