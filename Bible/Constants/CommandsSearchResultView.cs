namespace Bible.Constants
{
    public class CommandsSearchResultView
    {
        public const string Copy = "event://CommandsSearchResultView.Copy";
        public const string CopyFromVerseToChapterEnd = "event://CommandsSearchResultView.CopyFromVerseToChapterEnd";
        public const string CopySelectedVerse = "event://CommandsSearchResultView.CopySelectedVerse";
        public const string CopyVerseRange = "event://CommandsSearchResultView.CopyVerseRange";
        /// <summary>
        /// OnSearch appears only in this class, and no other view defines it.
        /// </summary>
        public const string OnSearch = "event://CommandsSearchResultView.OnSearch";
        public const string PasteIntoStudyNotes = "event://CommandsSearchResultView.PasteIntoStudyNotes";
        public const string Print = "event://CommandsSearchResultView.Print";
        public const string PrintPreview = "event://CommandsSearchResultView.PrintPreview";
        public const string SearchOnFullBible = "event://CommandsSearchResultViewSearchOnFullBible";
        public const string SearchOnNewTestament = "event://CommandsSearchResultView.SearchOnNewTestament";
        public const string SearchOnOldTestament = "event://CommandsSearchResultView.SearchOnOldTestament";
        public const string SearchOnThisBook = "event://CommandsSearchResultView.SearchOnThisBook";
        public const string VerseGuide = "event://CommandsSearchResultView.VerseGuide";
    }
}
