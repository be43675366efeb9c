/*
 * Turns a commentary database whose tblMain holds one body per book, chapter and verse into HTML:
 * a chapter page, a search result page, and the SQL for the chapter picker. GetChapter takes
 * zero-based book and chapter arguments and converts them to the one-based values stored in the
 * table. Search rows are passed one-based to GetSearchResultLink, which subtracts 1 only to index
 * the short book names. Both pages begin with a UTF-8 meta tag.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Bible.Core.Data;
using Bible.Core.Common;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Core.Commentaries.Base
{
    public class CommentaryVerseBase:CommentaryBase
    {
        public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            var sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            var sql = string.Format(@"
                 Select book,chapter,verse, body from tblMain
                 Where book={0} and chapter={1}
                 Order by Book,Chapter,verse ", ZeroBasedBookID + 1, ZeroBasedChapterID + 1);

            var bookName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];
            var bookAbbreviation = BookNames.Default.ShortBookNames[ZeroBasedBookID];
            var HTMLstring = string.Format("<h2><span>{0}</span><br>{1} <span>{2}</span></h2>", CommentaryInfo.LongName, bookName, ZeroBasedChapterID + 1);
            var dt = GetDataTable(sql);

            // There are three outcomes: a null table gives an error message, no rows give the
            // heading plus GetBlank, and otherwise a table is written with navigation buttons
            // before and after it.
            if (dt == null)
                sb.Append(HTMLstring).Append("<p>Unable to get texts. Please try again.<p>");
            else if (dt.Rows.Count == 0)
            {
                sb.Append(HTMLstring);
                sb.Append(GetBlank());
            }
            else
            {
                sb.Append(HTML.NavButtonsHTML());
                sb.Append(HTMLstring);
                sb.Append("<table>");
                foreach (DataRow dr in dt.Rows)
                {
                    var verse = Convert.ToInt16(dr["verse"]).ToString();
                    // The href uses the abbreviation+chapter:verse reference form, and the anchor
                    // name uses the normalised verse number.
                    sb.AppendFormat("<tr><td nowrap><a name=#{4} href='{0}+{1}:{2}'>{0} {1}:{2}</a></td><td>{3}</td></tr>",
                                bookAbbreviation, ZeroBasedChapterID + 1, dr["verse"], dr["body"], verse);
                }
                sb.Append("</table>");
                sb.Append(HTML.NavButtonsHTML());
            }


            return sb.ToString();
        }

        /// <summary>
        /// Asks for 501 rows so that more than 500 matches can be detected without counting them
        /// all, and lists every row fetched, up to 501. The finished HTML is then passed through
        /// HighLightSearchResults.Process with the raw search text.
        /// </summary>
        public override string GetSearch(string SearchText)
        {
            var sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            sb.Append(HTML.CloseButtonHTML());
            sb.AppendFormat("<h2>{0}<br>Search: {1}", CommentaryInfo.LongName, SearchText);
            sb.Append("<!-- SEARCH -->");
            int book = -1;
            int Chapter = -1;
            int verse = -1;
           
            var sql = string.Format(@"
                select top 501 book,chapter,verse, body 
                from tblmain 
                where body like '%{0}%'
                Order by Book,Chapter,verse ", SearchText.Replace("'", "''"));
            var dt = GetDataTable(sql);

            if (dt != null)
            {
                var count = dt.Rows.Count.ToString();
                if (dt.Rows.Count > 500)
                    count = "More than 500";
                
                sb.AppendFormat("<br><span>Found: {0}</span></h2>", count);
                foreach (DataRow dr in dt.Rows)
                {
                    book = Convert.ToInt16(dr["book"]);
                    Chapter = Convert.ToInt16(dr["chapter"]);
                    verse = Convert.ToInt16(dr["verse"]);
                    sb.Append(GetSearchResultLink(book, Chapter, verse, SearchText, (string) dr["body"]));
                    sb.Append("<p>");
                }
            }
            else
            {
                sb.Append("<p>Unable to get texts. Please try again.<p>");
            }
            return HighLightSearchResults.Process(SearchText, sb.ToString());
        }

        /// <summary>
        /// Each link targets COM|TLA-book+chapter:verse. The book is made zero-based only to look
        /// up its short name, so OneBasedBookID 1 reads ShortBookNames[0]. Tags are stripped from
        /// the found text before the term is shown in context and in bold. Each result starts with
        /// its own meta tag because it begins from the same prefix.
        /// </summary>
        protected internal string GetSearchResultLink(int OneBasedBookID, int OneBaseChapterID, int OneBaseVerseID, string SearchTerm, string FoundText)
        {
            StringBuilder sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            FoundText = HTMLStripper.StripHTMLTags(FoundText);
            sb.AppendFormat("<a href='COM|{0}-{1}+{2}:{3}'>{0} {1} {2}:{3}</a>&nbsp;",
                                CommentaryInfo.TLA,
                                BookNames.Default.ShortBookNames[OneBasedBookID - 1],
                                OneBaseChapterID,
                                OneBaseVerseID);
            sb.Append(SearchTermExtractor.GetSearchTermInContextAndBold(SearchTerm, FoundText));
            return sb.ToString() ;
        }

        /// <summary>
        /// Takes one row per chapter by selecting rows with verse 1, so a chapter that has no
        /// verse-1 row is not listed; the ChapterReference column is filled with a fixed literal.
        /// </summary>
        protected override string getChapterListPickerSQL()
        {
            return @"
				select distinct 'PLACEHOLDER' as ChapterReference,Book, Chapter 
				from tblMain
				Where verse=1
				Order by Book,chapter";
        }

    }
}
