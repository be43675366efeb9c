namespace Bible.Constants
{
    public class CommandsBibleView
    {
        public const string AdvancedSearch = "Command://CommandsBibleView.AdvancedSearch";
        public const string BookmarkAdd = "Command://CommandsBibleView.BookmarkAdd";
        public const string BookmarkOrganize = "Command://CommandsBibleView.BookmarkOrganize";
        public const string BookMarkSelected = "Command://CommandsBibleView.BookMarkSelected";
        public const string ClearChapterHighlights = "Command://CommandsBibleView.ClearChapterHighlights";
        /// <summary>
        /// The four copy names differ only in their suffix, so a handler can tell general,
        /// to-chapter-end, selected-verse and range copies apart by comparing strings alone.
        /// </summary>
        public const string Copy = "Command://CommandsBibleView.Copy";
        public const string CopyFromVerseToChapterEnd = "Command://CommandsBibleView.CopyFromVerseToChapterEnd";
        public const string CopySelectedVerse = "Command://CommandsBibleView.CopySelectedVerse";
        public const string CopyVerseRange = "Command://CommandsBibleView.CopyVerseRange";
        public const string HighlightText = "Command://CommandsBibleView.HighlightText";
        public const string Interlinear = "Command://CommandsBibleView.Interlinear";
        public const string PasteIntoStudyNotes = "Command://CommandsBibleView.PasteIntoStudyNotes";
        public const string Print = "Command://CommandsBibleView.Print";
        public const string PrintPreview = "Command://CommandsBibleView.PrintPreview";
        public const string QuickSearch = "Command://CommandsBibleView.QuickSearch";
        /// <summary>
        /// Each search scope, from the full Bible down to the current book, has its own name, so
        /// one comparison selects the scope.
        /// </summary>
        public const string SearchOnFullBible = "Command://CommandsBibleView.SearchOnFullBible";
        public const string SearchOnNewTestament = "Command://CommandsBibleView.SearchOnNewTestament";
        public const string SearchOnOldTestament = "Command://CommandsBibleView.SearchOnOldTestament";
        public const string SearchOnThisBook = "Command://CommandsBibleView.SearchOnThisBook";
        public const string TopicGuide = "Command://CommandsBibleView.TopicGuide";
        public const string VerseGuide = "Command://CommandsBibleView.VerseGuide";
        public const string VerseList = "Command://CommandsBibleView.VerseList";
    }
}
