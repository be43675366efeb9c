/*
 * Reads verses from a Bible's tblmain table and turns them into lines of HTML text. One Get
 * overload resolves two references to row IDs and returns every row between them, and the other
 * returns a whole chapter. FormatResults walks the returned table and passes each row to
 * GetReference, which builds the optional reference prefix. References are zero-based in code
 * while the table stores one-based numbers, so values get +1 on the way in and -1 on the way out.
 */
using System;
using System.Text;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;
using System.Data.OleDb;
using System.Data;
using Bible.Core.Error;
using Bible.Core.Enums;
using Bible.SmartParts.Core.Bibles.Base;

namespace Bible.SmartParts.Core.Bibles.VerseRangeHelpers
{
    public static class VerseRangeHelper
    {
        public static System.Data.DataTable Get(BibleBase Bible, BibleReference BibleRefFROM, BibleReference BibleRefTO)
        {
            DataTable result = null;

            try
            {
                // Only the first entry of Verses is used, and each index gets +1, so a reference
                // of (0,0,0) is queried as book=1, chapter=1, verse=1.
                string SQLFROM = string.Format("select top 1 ID from tblmain where book={0} and chapter={1} and verse={2}", BibleRefFROM.BookID + 1, BibleRefFROM.ChapterID + 1, BibleRefFROM.Verses[0] + 1);
                int? FromVerseID = Bible.GetDataScalarInt(SQLFROM);
                // A missing start verse returns null, which FormatResults reports as a range that
                // doesn't exist.
                if (FromVerseID == null) return null;

                string SQLTO = string.Format("select top 1 ID from tblmain where book={0} and chapter={1} and verse={2}", BibleRefTO.BookID + 1, BibleRefTO.ChapterID + 1, BibleRefTO.Verses[0] + 1);
                int? ToVerseID = Bible.GetDataScalarInt(SQLTO);
                if (ToVerseID == null) return null;

                // The range is selected by row ID, so it depends on IDs running in reading order.
                // An end ID below the start ID matches nothing and gives an empty table, not null.
                string SQL = string.Format("select Book,Chapter,Verse,Body from tblmain where id between {0} and {1} order by book,chapter,verse", FromVerseID, ToVerseID);
                result = Bible.GetDataTable(SQL);
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so the caller gets null just as it would for a
                // missing verse.
                ReportError.Show("VerseRangeHelper.Get", ex);
            }

            return result;
        }

        public static System.Data.DataTable Get(BibleBase Bible, BibleReference BibleRefChapter)
        {
            DataTable result = null;

            try
            {
                // Only BookID and ChapterID of the reference are read; every verse of that chapter
                // is returned.
                string SQLFROM = string.Format("select Book,Chapter,Verse,Body from tblmain where book={0} and chapter={1} order by book,chapter,verse", BibleRefChapter.BookID + 1, BibleRefChapter.ChapterID + 1);
                result = Bible.GetDataTable(SQLFROM);
            }
            catch (Exception ex)
            {
                ReportError.Show("VerseRangeHelper.Get", ex);
            }

            return result;
        }

        public static string FormatResults(string BibleName, System.Data.DataTable resultTable, bool shortBookNames, bool includeVerseReference, bool includeTranslationReference, bool keepLookAndFeelHTML, BibleReferenceDelimiterType bibleReferenceDelimiterType, string MetaContentTypeTagForLanguage)
        {
            System.Text.StringBuilder sb = new StringBuilder();
            sb.AppendLine(MetaContentTypeTagForLanguage);

            // Output stops after this many rows and adds a notice line, so a 600-verse range gives
            // 500 verse lines plus the notice.
            int MaxVersesToLoad = 500;

            int resultCount = 0;
            if (resultTable != null)
            {
                foreach (System.Data.DataRow row in resultTable.Rows)
                {
                    resultCount++;

                    int book, chapter, verse;

                    // Subtracting 1 gives the zero-based indexes GetReference expects, and
                    // GetReference adds 1 back when it prints chapter and verse.
                    book = int.Parse(row["Book"].ToString()) - 1;
                    chapter = int.Parse(row["Chapter"].ToString()) - 1;
                    verse = int.Parse(row["Verse"].ToString()) - 1;
                    string text = row["Body"].ToString();

                    sb.AppendLine(GetReference(text, book, chapter, verse, shortBookNames, includeVerseReference, keepLookAndFeelHTML, bibleReferenceDelimiterType));

                    if (resultCount == MaxVersesToLoad)
                    {
                        sb.AppendLine("More than " + MaxVersesToLoad + " entires found....");
                        break;
                    }
                }
            }
            else
            {
                // Only a null table produces this message; an empty table leaves the output as the
                // meta tag line alone.
                sb.AppendLine("Bible verse range specified doesn't exist.");
            }

            if (includeTranslationReference)
                sb.AppendFormat("<p>Source: {0}, {1}</p>", BibleName, Bible.Constants.AppConfigNames.WebSite());

            return sb.ToString();
        }

        private static string GetReference(string Body, int bookID, int chapterID, int verseID, bool shortBookNames, bool showBibleReference, bool keepLookAndFeelHTML, Bible.Core.Enums.BibleReferenceDelimiterType referenceDelimiterType)
        {
            string Book;
            if (shortBookNames)
            {
                // bookID indexes the name list directly, so a book number outside the list throws
                // here and ends up in no catch within this class.
                Book = Bible.SmartParts.Properties.BookNames.Default.ShortBookNames[bookID];
            }
            else
            {
                // Long names always come from the English list, whatever language the Bible uses.
                Book = Bible.SmartParts.Properties.BookNames.Default.LongBookNames(LanguageType.English)[bookID];
            }

            string openDelimiter = "";
            string closeDelimiter = "";

            switch (referenceDelimiterType)
            {
                case BibleReferenceDelimiterType.Round:
                    {
                        openDelimiter = "(";
                        closeDelimiter = ")";
                        break;
                    }
                case BibleReferenceDelimiterType.Square:
                    {
                        openDelimiter = "[";
                        closeDelimiter = "]";
                        break;
                    }
                default:
                    // Any other delimiter type leaves both delimiters empty, so the reference is
                    // printed bare.
                    break;
            }

            string Ref = "";

            if (showBibleReference)
            {
                // Example: Round, chapter index 2 and verse index 15 give "(Book 3:16) ", with a
                // trailing space before the verse text.
                Ref = string.Format("{0}{1} {2}:{3}{4} ", openDelimiter, Book, chapterID + 1, verseID + 1, closeDelimiter);
            }

            string Res;

            if (keepLookAndFeelHTML)
            {
                // The reference is bolded even when it is empty, and each verse ends with <br> in
                // both branches.
                Res = String.Format("<b>{0}</b>{1}<br>", Ref, Body);
            }
            else
            {
                Res = String.Format("{0}{1}<br>", Ref, Body);
            }

            return Res;
        }
    }
}
