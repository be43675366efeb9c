/*
 * Builds Treasury-style chapter pages from two tables: tblMain supplies a short overview per verse
 * and tblTSKDetail supplies the detailed entries. GetChapter lists the overview rows with in-page
 * links. The link targets are the anchors that FormatResultsTSK writes for the detail rows, each
 * named HrefNAME plus the verse, so the two must keep the same naming. Searching covers only
 * tblTSKDetail and reuses GetSearchResultLink from CommentaryVerseBase.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Bible.Core.Data;
using Bible.Core.Common;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Commentaries.Base;

namespace Bible.SmartParts.Core.Commentaries
{
    public class TreasuryOfScripture : CommentaryVerseBase
    {
        /// <summary>
        /// Writes both the Overview and the Detail tables even when a table has no rows, and the
        /// page starts directly with navigation buttons and no meta tag.
        /// </summary>
        public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            string bookName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];
            var sb = new StringBuilder();
            sb.Append(HTML.NavButtonsHTML());
            var sql = string.Format(@"
                 Select book,chapter,verse, body from tblMain
                 Where book={0} and chapter={1}
                 Order by Book,Chapter,verse;", ZeroBasedBookID + 1, ZeroBasedChapterID + 1);
            var sqlDetail = string.Format(@"
                 select book,chapter,verse, body from tblTSKDetail
                 Where book={0} and chapter={1}
                 Order by Book,Chapter,verse;", ZeroBasedBookID + 1, ZeroBasedChapterID + 1);
            sb.AppendFormat(@"<h2>{0}<br>{1} <span>{2}</span></h2><table>
                         <tr><td colspan=2><b>Overview</b></td></tr>",
                                CommentaryInfo.LongName, bookName, ZeroBasedChapterID + 1);
            // The link text is chapter:verse and the target is '#' plus HrefNAME plus verse, which
            // matches the name attribute written for the same verse in the detail table.
            foreach (DataRow dr in GetDataTable(sql).Rows)
                sb.AppendFormat("<tr><td><a href='#{0}{1}'>{2}:{1}</a></td><td>{3}</td></tr>",
                                Bible.Constants.DisplayValues.HrefNAME, dr["verse"], ZeroBasedChapterID + 1, dr["body"]);
            sb.Append("</table><hr>");
            //Now do the detail    
            sb.Append(FormatResultsTSK(sqlDetail, ZeroBasedBookID,ZeroBasedChapterID, false));
            sb.Append(HTML.NavButtonsHTML());
            return sb.ToString();
        }

        /// <summary>
        /// In chapter mode it writes a Detail header and one row per entry with its anchor. In
        /// search mode it writes only the body cells, and it opens the table and writes a count
        /// labelled "More than 50" only when 49 or more rows come back. GetChapter calls it with
        /// IsSearch false.
        /// </summary>
        private string FormatResultsTSK(string sql, int ZeroBasedBookID, int ZeroBasedChapterID,bool IsSearch)
        {
            var sb = new StringBuilder();
            var bookName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];
            var dt = GetDataTable(sql);
            var count = dt.Rows.Count.ToString();
            if (IsSearch)
            {
                if (dt.Rows.Count >= 49)
                {
                    count = "More than 50";
                    sb.AppendFormat("<br><span>Found: {0}</span></h2><table>", count);
                }
            }
            else
            {
                sb.AppendFormat(@"<table>
                         <tr><td colspan=2><b>Detail</b></td></tr>");
            }
            foreach (DataRow dr in dt.Rows)
            {
                if (IsSearch)
                    sb.AppendFormat("<tr><td valign='top'>{0}</td></tr>",
                                   dr["body"]);
                else
                    sb.AppendFormat("<tr><td nowrap><a name='{0}{1}' class=nodecoration>{2} {3}:{1}</a></td><td valign='top'>{4}</td></tr>",
                                   Bible.Constants.DisplayValues.HrefNAME, dr["verse"], bookName, ZeroBasedChapterID + 1, dr["body"]);
            }
            sb.Append("</table>");
            return sb.ToString();
        }

        /// <summary>
        /// Uses the same 501-row probe as the base search, but against tblTSKDetail and without the
        /// meta tag or the message for a null table; the rows' one-based book, chapter and verse go
        /// straight to GetSearchResultLink.
        /// </summary>
        public override string GetSearch(string SearchText)
        {
            var sb = new StringBuilder() ;
            sb.Append(HTML.CloseButtonHTML());
            sb.AppendFormat("<h2>{0}<br>Search: {1}",CommentaryInfo.LongName, SearchText);
            sb.Append("<!-- SEARCH -->");
            int book = -1;
            int chapter = -1;
            int verse = -1;
            var sql = string.Format(@"
                select top 501 book,chapter,verse, body 
                from tblTSKDetail 
                where body like '%{0}%'
                Order by Book,Chapter,verse ", SearchText.Replace("'", "''"));
            var dt = GetDataTable(sql);
            var count = dt.Rows.Count.ToString();
            if (dt.Rows.Count > 500)
                count = "More than 500";
            sb.AppendFormat("<br><span>Found: {0}</span></h2>", count);
            foreach (DataRow dr in dt.Rows)
            {
                book = Convert.ToInt16(dr["book"]);
                chapter = Convert.ToInt16(dr["chapter"]);
                verse = Convert.ToInt16(dr["verse"]);
                sb.Append( GetSearchResultLink(book, chapter, verse, SearchText,  (string) dr["body"]));
                sb.Append("<p>");
            }

            return HighLightSearchResults.Process(SearchText, sb.ToString());
        }
    }
}
