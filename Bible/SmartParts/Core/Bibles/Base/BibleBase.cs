using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.SmartParts.Controls.BibleSearchView;
using Bible.SmartParts.Core.Bibles.BibleInfoHelpers;
using Bible.SmartParts.Core.Bibles.BibleSearchHelpers;
using Bible.SmartParts.Core.Bibles.VerseRangeHelpers;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.Bibles.Base
{
    /// <summary>
    /// One Bible: a .bix file of the bibles folder, what its tblInfo says of it
    /// and the verses of its tblMain (book, chapter and verse are one based there).
    /// </summary>
    public class BibleBase : ConnectionBase
    {
        #region Fields / Properties

        private BibleFileInfo bibleFileInfo;
        private BookList books = null;

        /// <summary>
        /// The Bible's names, language and flags, with its connection
        /// </summary>
        public BibleFileInfo BibleInfo
        {
            get { return bibleFileInfo; }
            set
            {
                bibleFileInfo = value;
                // The connection always follows the file info, and clearing the info also clears
                // the connection.
                Connection = (bibleFileInfo == null) ? null : bibleFileInfo.Connection;
            }
        }

        /// <summary>
        /// The 66 books, each with its chapters
        /// </summary>
        public BookList Books
        {
            get
            {
                // The list is built once, on first use, with the connection and language current
                // at that moment. Setting BibleInfo later does not rebuild it.
                if (books == null)
                    books = new BookList(this, Connection, BibleInfo.Language);
                return books;
            }
        }

        #endregion

        #region Data Access

        /// <summary>
        /// Gets the first table the SQL returns.
        /// </summary>
        public DataTable GetDataTable(string SQL)
        {
            try
            {
                DataSet ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, SQL);
                if (ds != null && ds.Tables.Count > 0)
                    return ds.Tables[0];
                return null;
            }
            catch (Exception ex)
            {
                // The failing SQL text goes into the message, and the cause is kept as the inner
                // exception.
                throw new Exception(string.Format("GetDataTable: Unable to execute \n'{0}'", SQL.Trim()), ex);
            }
        }

        /// <summary>
        /// Gets the single number the SQL returns, or null when it returns none.
        /// </summary>
        public int? GetDataScalarInt(string SQL)
        {
            try
            {
                object result = SqlHelper.ExecuteScalar(Connection, CommandType.Text, SQL);
                int value;
                // A null, DBNull or non-numeric result fails the parse and gives null; max() over
                // no rows is one such case.
                if (result != null && int.TryParse(result.ToString(), out value))
                    return value;
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetDataScalarInt: Unable to execute \n'{0}'", SQL.Trim()), ex);
            }
        }

        #endregion

        #region Verses

        /// <summary>
        /// Text of the reference's first verse (the chapter's first when it names none).
        /// </summary>
        public string GetSingleVerse(BibleReference Reference)
        {
            // With no verse named, index 0 (the chapter's first verse) is used; every id is zero
            // based here and one based in tblMain, hence the +1s.
            int verseID = (Reference.Verses.Count > 0) ? Reference.Verses[0] : 0;
            string SQL = string.Format(
                "select top 1 Body from tblMain where book={0} and chapter={1} and verse={2}",
                Reference.BookID + 1, Reference.ChapterID + 1, verseID + 1);

            DataTable dt = GetDataTable(SQL);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0]["Body"].ToString();
            return "";
        }

        /// <summary>
        /// The verses the reference names (the whole chapter when it names none), as HTML.
        /// </summary>
        public string GetVerseRange(BibleReference Reference)
        {
            string SQL = string.Format(
                "select Book,Chapter,Verse,Body from tblMain where book={0} and chapter={1}",
                Reference.BookID + 1, Reference.ChapterID + 1);
            if (Reference.Verses.Count > 0)
                SQL += string.Format(" and verse in ({0})", Reference.WhereVersesInClause);
            SQL += " order by book,chapter,verse";

            return VerseRangeHelper.FormatResults(BibleInfo.LongName, GetDataTable(SQL),
                false, true, false, true, BibleReferenceDelimiterType.None,
                BibleInfo.MetaContentTypeTagForLanguage);
        }

        /// <summary>
        /// The verses from one reference to another, possibly across chapters and books.
        /// </summary>
        public string GetVerseRange(BibleReference From, BibleReference To, bool ShortBookNames,
            bool IncludeVerseReference, bool IncludeTranslationReference, bool KeepLookAndFeelHTML,
            BibleReferenceDelimiterType BibleReferenceDelimiterType)
        {
            return VerseRangeHelper.FormatResults(BibleInfo.LongName, VerseRangeHelper.Get(this, From, To),
                ShortBookNames, IncludeVerseReference, IncludeTranslationReference, KeepLookAndFeelHTML,
                BibleReferenceDelimiterType, BibleInfo.MetaContentTypeTagForLanguage);
        }

        /// <summary>
        /// The verses from the reference's verse to the end of its chapter, as HTML.
        /// </summary>
        public string GetVerseRangeTillChapterEnd(BibleReference Reference)
        {
            return GetVerseRangeTillChapterEnd(Reference, true);
        }

        /// <summary>
        /// The verses from the reference's verse to the end of its chapter,
        /// as HTML or, without look and feel, as plain text.
        /// </summary>
        public string GetVerseRangeTillChapterEnd(BibleReference Reference, bool KeepLookAndFeelHTML)
        {
            int fromVerse = (Reference.Verses.Count > 0) ? Reference.Verses[0] : 0;
            int? lastVerse = GetVersesPerChapter(Reference.BookID, Reference.ChapterID);
            // max(verse) is one based, so 31 verses gives toVerse 30. A chapter this Bible lacks
            // gives null, and the range shrinks to the single fromVerse.
            int toVerse = lastVerse.HasValue ? lastVerse.Value - 1 : fromVerse;

            string result = GetVerseRange(
                new BibleReference(Reference.BookID, Reference.ChapterID, fromVerse),
                new BibleReference(Reference.BookID, Reference.ChapterID, toVerse),
                false, true, true, KeepLookAndFeelHTML, BibleReferenceDelimiterType.None);

            // Without look and feel, the tags are stripped so the caller gets plain text.
            if (!KeepLookAndFeelHTML)
                result = HTMLStripper.StripHTMLTags(result);
            return result;
        }

        /// <summary>
        /// Number of verses of a chapter (zero based book and chapter), or null when the Bible lacks it.
        /// </summary>
        public int? GetVersesPerChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            string SQL = string.Format("select max(verse) from tblMain where book={0} and chapter={1}",
                ZeroBasedBookID + 1, ZeroBasedChapterID + 1);
            return GetDataScalarInt(SQL);
        }

        /// <summary>
        /// Number of verses of each chapter (zero based key) of the reference's book;
        /// null for a chapter the Bible lacks.
        /// </summary>
        public Dictionary<int, int?> GetListofVersesForBook(BibleReference Reference)
        {
            Dictionary<int, int?> versesForBook = new Dictionary<int, int?>();
            // Every chapter of the book starts as null, so a chapter with no rows in tblMain stays
            // null rather than being absent from the result.
            for (int chapterID = 0; chapterID < BookNames.Default.ChaptersPerBook[Reference.BookID]; chapterID++)
                versesForBook.Add(chapterID, null);

            string SQL = string.Format(
                "select chapter, max(verse) as verses from tblMain where book={0} group by chapter",
                Reference.BookID + 1);

            foreach (DataRow row in GetDataTable(SQL).Rows)
            {
                int chapter, verses;
                // tblMain chapters are one based, so chapter 1 lands on key 0. Rows that do not
                // parse, or whose chapter falls outside the book's chapter count, are skipped.
                if (int.TryParse(row["chapter"].ToString(), out chapter) &&
                    int.TryParse(row["verses"].ToString(), out verses) &&
                    versesForBook.ContainsKey(chapter - 1))
                    versesForBook[chapter - 1] = verses;
            }
            return versesForBook;
        }

        #endregion

        #region Navigation

        /// <summary>
        /// The chapter after or before the reference's in this Bible, across books.
        /// </summary>
        public virtual BibleReference GetNavigationReference(BibleReference Reference, NavigationDirection NavigationDirection)
        {
            return NavigationHelper.GetNavigationReferenceCommonTable(Reference, NavigationDirection, Connection);
        }

        #endregion

        #region Search

        /// <summary>
        /// Quick search: verses holding all the words, in the whole Bible, as a page.
        /// </summary>
        public virtual string GetSearch(string SearchText)
        {
            BibleSearchParameters parameters = new BibleSearchParameters();
            parameters.Text = SearchText;
            // Books are zero based, so 0 to 65 covers the whole Bible.
            parameters.BookFrom = 0;
            parameters.BookTo = 65;

            SearchResultReport report = GetSearch(parameters);

            StringBuilder sb = new StringBuilder();
            sb.Append(HTML.CloseButtonHTML());
            sb.AppendFormat("<h2>{0}<br>Search: {1}<br><span>Found: {2} Verses</span></h2>",
                BibleInfo.LongName, SearchText, report.VerseCount);
            sb.Append(report.HTML);
            return sb.ToString();
        }

        /// <summary>
        /// Advanced search: the verses the parameters ask for, with the counts of what was found.
        /// </summary>
        public virtual SearchResultReport GetSearch(BibleSearchParameters Parameters)
        {
            bool isPhrase = (Parameters.SearchContaining == SearchContainingEnum.Phrase);
            string[] terms = isPhrase ? new string[] { Parameters.Text } : Parameters.Words;

            BuildSQL sql = new BuildSQL(Parameters);
            // A search with no words skips the query and uses an empty table, so all counts come
            // out as zero. This check looks at Words even for a phrase search.
            DataTable dt = (Parameters.Words.Length == 0) ? new DataTable() : GetDataTable(sql.GetSQL()); // a blank search finds nothing

            SearchResultReport report = new SearchResultReport();
            report.HTML = SearchResultFormatter.FormatResultTable(dt, terms, BibleInfo.MetaContentTypeTagForLanguage);
            report.VerseCount = dt.Rows.Count;
            report.WordCount = terms.Length;
            // A phrase is always counted as a plain substring. Single words are counted as whole
            // words unless partial matching is on.
            report.WordHitCount = CountHits(dt, terms, isPhrase || Parameters.IncludePartialMatch);
            return report;
        }

        /// <summary>
        /// Counts the times the terms occur in the found verses, as whole words unless partial.
        /// </summary>
        private static int CountHits(DataTable Table, string[] Terms, bool IncludePartialMatch)
        {
            int hits = 0;
            foreach (DataRow row in Table.Rows)
            {
                // Tags are stripped first so that words inside markup or attributes are not
                // counted as hits.
                string body = HTMLStripper.StripHTMLTags(row["Body"].ToString());
                foreach (string term in Terms)
                {
                    // An empty term is skipped because an empty pattern would match at every
                    // position of the body.
                    if (term.Length == 0)
                        continue;
                    string pattern = Regex.Escape(term);
                    if (!IncludePartialMatch)
                        pattern = "(?<![a-z])" + pattern + "(?![a-z])";
                    hits += Regex.Matches(body, pattern, RegexOptions.IgnoreCase).Count;
                }
            }
            return hits;
        }

        #endregion
    }
}
