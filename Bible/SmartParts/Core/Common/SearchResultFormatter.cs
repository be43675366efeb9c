/*
 * Turns a table of verse search hits into one HTML fragment. The language meta tag comes first,
 * followed by one paragraph per row up to the user's result limit. Each paragraph holds a
 * reference link and the matched text in context. Afterwards the search words are highlighted
 * across the whole fragment.
 */
using System;
using System.Data;
using System.Text;
using Bible.Core.Common;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.Common
{
    public static class SearchResultFormatter
    {
        public static string FormatResultTable(DataTable ResultTable, string SearchWord, string metaContentTagForLanguage)
        {
            // A single search word is wrapped in a one-element array.
            return FormatResultTable(ResultTable, new string[] { SearchWord }, metaContentTagForLanguage);
        }

        /// <summary>
        /// Formats the result table.
        /// </summary>
        /// <param name="ResultTable">The result table.</param>
        /// <param name="searchWords">The search words.</param>
        /// <returns></returns>
        public static string FormatResultTable(DataTable ResultTable, string[] searchWords, string metaContentTagForLanguage)
        {
            int BookID = -1;
            int ChapID = -1;
            int VerID = -1;
            StringBuilder HTML = new StringBuilder();
            HTML = HTML.AppendLine(metaContentTagForLanguage);
            
            if (ResultTable.Rows.Count > 0)
            {
                int count = 0;
                foreach (DataRow R in ResultTable.Rows)
                {
                    // With a limit of 2 and five rows, rows one and two are written, the third row
                    // adds the too-many notice, and the loop stops. With exactly two rows no
                    // notice appears.
                    if (UserPrefs.Default.MaxSearchResultSetLength > count)
                    {
                        // Convert.ToInt16 throws if a value is outside the short range or cannot
                        // be converted.
                        BookID = Convert.ToInt16(R["book"]);
                        ChapID = Convert.ToInt16(R["chapter"]);
                        VerID = Convert.ToInt16(R["verse"]);
                        HTML.Append("<p class=SearchResult>");
                        HTML.Append(GetSearchResultLink(BookID, ChapID, VerID, searchWords, (string)R["body"]));
                        HTML.Append("</p>");
                    }
                    else
                    {
                        HTML.AppendFormat("<p>More than the {0} max results were found. Try narrowing down your search.", UserPrefs.Default.MaxSearchResultSetLength);
                        break;
                    }
                    count++;
                }
            }
            else
            {
                HTML.AppendLine("Search term not found.");
            }
            // Highlighting is applied once to the complete HTML string, not to each row
            // separately.
            return HighLightSearchResults.Process(searchWords, HTML.ToString());
        }

        /// <summary>
        /// Gets the search result link.
        /// </summary>
        /// <param name="OneBasedBookID">The one based book ID.</param>
        /// <param name="OneBaseChapterID">The one base chapter ID.</param>
        /// <param name="OneBaseVerseID">The one base verse ID.</param>
        /// <param name="SearchTerms">The search terms.</param>
        /// <param name="Body">The body.</param>
        /// <returns></returns>
        public static string GetSearchResultLink(int OneBasedBookID, int OneBaseChapterID, int OneBaseVerseID, string[] SearchTerms, string Body)
        {
            StringBuilder HTML = new StringBuilder();
            try
            {
                // Tags are stripped from the body before the context snippet is taken, so the
                // snippet text carries no markup.
                Body = HTMLStripper.StripHTMLTags(Body);
                // Book IDs are one-based, so book 1 reads index 0 of the short-name list. Book 1,
                // chapter 3, verse 16 gives an href of that name followed by +3:16, and link text
                // with a space in place of the plus.
                HTML.AppendFormat("<a href='{0}+{1}:{2}'>{0} {1}:{2}</a>&nbsp;", BookNames.Default.ShortBookNames[OneBasedBookID - 1], OneBaseChapterID, OneBaseVerseID);
                string humanBible = string.Format("{0}+{1}:{2}", BookNames.Default.ShortBookNames[OneBasedBookID - 1], OneBaseChapterID, OneBaseVerseID);
                HTML.AppendFormat("<a class='nodecoration' BibleReference='{0}'>", humanBible);
                HTML.Append(SearchTermExtractor.GetSearchTermInContextAndBold(SearchTerms, Body));
                HTML.Append("</a>");
            }
            catch (Exception ex)
            {
                // An out-of-range book ID or any other failure appends the message after whatever
                // HTML was already built, so a partial link can precede it.
                HTML.Append("Please try again: <br>" + ex.Message);
            }
            return HTML.ToString();
        }
    }
}
