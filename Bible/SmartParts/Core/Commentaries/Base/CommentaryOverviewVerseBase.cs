/*
 * Renders a verse-by-verse commentary chapter as CommentaryVerseBase does, except that the first
 * row with verse 0 is shown as an Overview row. Rows come from tblMain filtered by one-based book
 * and chapter and keep verse order. Each other row links to its reference and carries an anchor
 * named after the verse number. When no rows come back, the page holds only the heading and
 * GetBlank's content.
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
    public class CommentaryOverviewVerseBase : CommentaryVerseBase
    {
        public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            var sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            var foundOverview = false;
            var sql = string.Format(@"
                 Select book,chapter,verse, body from tblMain
                 Where book={0} and chapter={1}
                 Order by Book,Chapter,verse ", ZeroBasedBookID + 1, ZeroBasedChapterID + 1);

            var bookName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];
            var bookAbbreviation = BookNames.Default.ShortBookNames[ZeroBasedBookID];
            var HTMLstring = string.Format("<h2><span>{0}</span><br>{1} <span>{2}</span></h2>", CommentaryInfo.LongName, bookName, ZeroBasedChapterID + 1);
            var dt = GetDataTable(sql);

            if (dt.Rows.Count == 0)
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
                    // Convert.ToInt16 normalises the verse for the anchor name, so a value such as
                    // "03" becomes "3".
                    var verse = Convert.ToInt16(dr["verse"]).ToString();
                    // Only the first verse-0 row becomes the overview, and its body is shown from
                    // index 4 onward; any later verse-0 row is printed as an ordinary verse row.
                    if (!foundOverview &&
                        dr["verse"].ToString() == "0")
                    {
                        sb.AppendFormat("<tr><td nowrap class=emphasis>Overview</td><td class=litehighlight>{0}</td></tr>",
                                        dr["body"].ToString().Substring(4));
                        foundOverview = true;
                    }
                    else
                    {
                        sb.AppendFormat("<tr><td nowrap><a name=#{4} href='{0}+{1}:{2}'>{0} {1}:{2}</a></td><td>{3}</td></tr>",
                                   bookAbbreviation, ZeroBasedChapterID + 1, dr["verse"], dr["body"], verse);
                    }
                    
                }
                sb.Append("</table>");
                sb.Append(HTML.NavButtonsHTML());
            }

            return sb.ToString();
        }

    }
}
