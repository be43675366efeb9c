namespace Bible.Constants
{
    /// <summary>
    /// Const values are copied into each calling assembly at compile time, so changing a value here
    /// requires those callers to be rebuilt.
    /// </summary>
    public class UserEvents
    {
        // Application level events
        public const string ApplicationClosing = "event://Core.ApplicationClosing";

        // Tab and tab content events
        public const string BibleCommunityLinkClick = "event://Core.BibleCommunityLinkClick";
        public const string BibleTabSelected = "event://Core.BibleTabSelected";
        public const string BibleURLClick = "event://Core.BibleURLClick";
        public const string COMTabSelected = "event://Core.COMTabSelected";
        public const string ComURLClick = "event://Core.ComURLClick";
        public const string REFTabSelected = "event://Core.REFTabSelected";
        public const string RefURLClick = "event://Core.RefURLClick";
        public const string StrongURLClick = "event://Core.StrongURLClick";

        // WebBrowser events
        public const string BrowserDocumentComplete = "event://Core.BrowserDocumentComplete";

        // Chapter content events
        public const string CommandHTMLClick = "event://Core.CommandHTMLClick";
        public const string ForceBibleSelected = "event://Core.ForceBibleSelected";
        public const string ForceBookChapterSelected = "event://Core.ForceBookChapterSelected";
        public const string ForceCOMSelected = "event://Core.ForceCOMSelected";
        public const string ForceREFSelected = "event://Core.ForceREFSelected";
        public const string ForceCSSRefresh = "event://Core.ForceCSSRefresh";

        public const string NewChapterSelected = "event://Core.NewChapterSelected";
        public const string OnHover = "event://Core.OnHover";

        // Simple Bible Search
        public const string QuickSearchEnterKeyPressed = "event://Core.QuickSearchEnterKeyPressed";
        public const string StatusMessageUpdate = "event://Core.STATUSMESSAGEUPDATE";

        // Support Gui
        public const string AddCopyVerseToNote = "event://Core.AddCopyVerseToNote";
        public const string BookReaderClick = "event://Core.BookReaderClick";
        public const string AddBookMarkFromExternalSource = "event://Core.AddBookMarkFromExternalSource";
        public const string BibleBookPickerChosen = "event://BibleBookPickerChosen";
        /// <summary>
        /// These two picker names differ only in their last word, Command or Event, so they are
        /// separate keys.
        /// </summary>
        public const string BibleVersePickerChosenCommand = "event://BibleVersePickerChosenCommand";
        public const string BibleVersePickerChosenEvent = "event://BibleVersePickerChosenEvent";
        public const string DownloadResourceEvent = "event://DownloadResourceEvent";
        public const string GetCDResourceEvent = "event://GetCDResourceEvent";
    }

    /// <summary>
    /// Holds event names kept apart from UserEvents: new community links, shell commands, external
    /// Bible searches, devotional dates and resources added by the user.
    /// </summary>
    public class SystemEvents
    {
        // Bible Updates
        public const string NewBibleCommunityLinksAvailable = "event://Core.NewBibleCommunityLinksAvailable";

        public const string ShellCommand = "event://Core.ShellCommand";
        public const string ExternalBibleSearch = "event://Core.ExternalBibleSearch";
        public const string DevotionalDate = "event://Core.DevotionalDate";
        public const string NewResourceAddedByUser = "event://Core.NewResourceAddedByUser";
    }
}
