namespace Bible.SmartParts.Core.Bibles.Base
{
    #region SearchResultReport

    /// <summary>
    /// What a Bible search found: the result page and its counts.
    /// </summary>
    public class SearchResultReport
    {
        /// <summary>The found verses as HTML</summary>
        public string HTML = "";

        /// <summary>Number of verses found</summary>
        public int VerseCount;

        /// <summary>Number of words (or the one phrase) searched for</summary>
        public int WordCount;

        /// <summary>Number of times the searched words occur in the found verses</summary>
        public int WordHitCount;
    }

    #endregion
}
