namespace Bible.SmartParts.Core.Bibles {
    #region

    using System.Data.OleDb;
    using System.Text;
    using Bible.Core.Enums;
    using Bible.SmartParts.Core.Bibles.Base;

    #endregion

    /// <summary>
    /// Right To left Chapter
    /// </summary>
    public class ChapterRighttoLeft : ChapterBase {

        #region

        /// <summary>
        /// Creates Instance of the RighttoLeft Chapter
        /// </summary>
        /// <param name="connection">
        /// open database connectiom
        /// </param>
        /// <param name="bible">
        /// Bible version
        /// </param>
        /// <param name="language">
        /// language
        /// </param>
        public ChapterRighttoLeft(OleDbConnection connection, BibleBase bible, int bookID, int chapterID, LanguageType language) : base(connection, bible, bookID, chapterID, language) {
        }
        #endregion

        #region Methods (1) 

        /// <summary>
        /// generate HTML string for the Chapter
        /// </summary>
        /// <param name="VerseDisplayFormat">Verse display format</param>
        /// <returns>
        /// HTML string for the chapter
        /// </returns>
        public override string GetChapterHTML(VerseDisplayFormat VerseDisplayFormat) {
            var sbChapterHtml = new StringBuilder();
            // The Dir attribute on this wrapping span makes everything the base class renders
            // inherit right-to-left layout. HTML attribute names ignore case, so "Dir" acts as
            // "dir".
            sbChapterHtml.Append("<span Dir='rtl'>");
            // The base chapter markup goes in unchanged. Only its position between the opening and
            // closing tags sets its direction.
            sbChapterHtml.Append(base.GetChapterHTML(VerseDisplayFormat));
            sbChapterHtml.Append("</span>");
            return sbChapterHtml.ToString();
        }
        #endregion
    }
}
