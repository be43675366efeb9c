namespace Bible.Constants
{
    public static class CommandBookmarkEditor
    {
        public const string AddBookmark =     "command://NavigateToSelectedBookmark.AddBookmark";
        public const string AddFolder =       "command://NavigateToSelectedBookmark.AddFolder";
        public const string DeleteSelected =  "command://NavigateToSelectedBookmark.DeleteSelected";
        public const string NavigateToSelectedBookmark =  "command://NavigateToSelectedBookmark";
        public const string Save =            "command://NavigateToSelectedBookmark.Save";
    }
}
