namespace Bible.Constants
{
    /// <summary>
    /// The group in a field name and the group in its value do not always match: REMOVE_Bibles sits
    /// under DOWNLOAD, and MAPS_HistoricalAtlas has an underscore instead of a dot after MAPS. Test
    /// exact values, not group prefixes.
    /// </summary>
    public class ShellCommands
    {
        public const string BOOKMARKS_Bookmarks = "Command://ShellCommands.BOOKMARKS.Bookmarks";
        /// <summary>
        /// The text ends in EveningDevotional; only the text, not the field name, takes part in
        /// string comparisons.
        /// </summary>
        public const string DEVOTIONALS_TodayDevotional = "Command://ShellCommands.DEVOTIONALS.EveningDevotional";
        public const string DOWNLOAD_Bibles = "Command://ShellCommands.DOWNLOAD.Bibles";
        public const string REMOVE_Bibles = "Command://ShellCommands.DOWNLOAD.REMOVE_Bibles";
        public const string EDIT_Copy = "Command://ShellCommands.EDIT.Copy";
        public const string EDIT_VerseCopy = "Command://ShellCommands.EDIT.VerseCopy";
        public const string FILE_ExportBibleVerse = "Command://ShellCommands.FILE.ExportBibleVerse";
        public const string FILE_Email = "Command://ShellCommands.FILE.Email";
        public const string FILE_Facebook = "Command://ShellCommands.FILE.Facebook";
        public const string FILE_Iphone = "Command://ShellCommands.FILE.Iphone";
        public const string FILE_Android = "Command://ShellCommands.FILE.Android";
        /// <summary>
        /// FILE_EXIT, FILE_BACK and FILE_FORWARD are upper case in both field name and text, so a
        /// case-sensitive match must use that case.
        /// </summary>
        public const string FILE_EXIT = "Command://ShellCommands.FILE.EXIT";
        public const string FILE_BACK = "Command://ShellCommands.FILE.BACK";
        public const string FILE_FORWARD = "Command://ShellCommands.FILE.FORWARD";
        public const string FILE_Print = "Command://ShellCommands.FILE.Print";
        public const string FILE_PrintPreview = "Command://ShellCommands.FILE.PrintPreview";
        public const string HELP_About = "Command://ShellCommands.HELP.About";
        public const string HELP_CheckForUpdates = "Command://ShellCommands.HELP.CheckForUpdates";
        public const string HELP_Donate = "Command://ShellCommands.HELP.Donate";
        public const string HELP_Feedback = "Command://ShellCommands.HELP.Feedback";
        public const string HELP_HelpTopics = "Command://ShellCommands.HELP.HelpTopics";
        public const string HELP_Tutorials = "Command://ShellCommands.HELP.Tutorials";
        public const string HELP_WebSite = "Command://ShellCommands.HELP.WebSite";
        public const string HELP_WebVersion = "Command://ShellCommands.HELP.WebVersion";
        public const string MAPS_HistoricalPictureMaps = "Command://ShellCommands.MAPS.HistoricalPictureMaps";
        public const string MAPS_Larkin = "Command://ShellCommands.MAPS.Larkin";
        public const string MAPS_CIA = "Command://ShellCommands.MAPS.CIA"; // Church Instutute Atlas
        public const string MAPS_DORE = "Command://ShellCommands.MAPS.DORE";
        public const string MAPS_HistoricalAtlas = "Command://ShellCommands.MAPS_HistoricalAtlas";
        public const string MAPS_OLDMAPS = "Command://ShellCommands.MAPS.MAPS_OLDMAPS";
        public const string MAPS_Maps = "Command://ShellCommands.MAPS.Maps";
        /// <summary>
        /// SEARCH_AdvancedSearchBible is the only name in the SEARCH group here.
        /// </summary>
        public const string SEARCH_AdvancedSearchBible = "Command://ShellCommands.SEARCH.AdvancedSearchBible";
        /// <summary>
        /// The TOOLS values repeat the group inside the name, as in 'TOOLS.TOOLS_TopicGuide', and
        /// MAPS_OLDMAPS does the same with MAPS.
        /// </summary>
        public const string TOOLS_GospelStories = "Command://ShellCommands.TOOLS.TOOLS_GospelStories";
        public const string TOOLS_Interfaith = "Command://ShellCommands.TOOLS.TOOLS_Interfaith";
        public const string TOOLS_MyVerseLists = "Command://ShellCommands.TOOLS.TOOLS_MyVerseLists";
        public const string TOOLS_TopicGuide = "Command://ShellCommands.TOOLS.TOOLS_TopicGuide";
        public const string TOOLS_VerseGuide = "Command://ShellCommands.TOOLS.TOOLS_VerseGuide";
    }
}
