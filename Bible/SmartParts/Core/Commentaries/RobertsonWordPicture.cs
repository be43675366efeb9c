/*
 * Builds the HTML page for one chapter of a verse-based commentary read from the commentary's
 * tblMain. The heading names the commentary, the book in the current Bible language and the
 * chapter. Entries are listed in id order as linked verse references, each with an italic title
 * and a body. A chapter with no entries gets the heading and the GetBlank notice instead.
 */
using System.Text;
using Bible.Core.Common;using Bible.Core.Data; 
using Bible.SmartParts.Core.Commentaries.Base; 
using Bible.SmartParts.Core.Common; 
using Bible.SmartParts.Properties; 
using System.Data; 
using System.Data.OleDb; 
using System.Windows.Forms; namespace Bible.SmartParts.Core.Commentaries 
{ 
  public class RobertsonWordPicture : CommentaryVerseBase
  { 
    public override string GetBlank()
    {
  return @"<table><tr><td>
						<div class=infobox>This commentary is limited to the New Testament.</div>
					</td></tr></table>";
    }

    public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
    {
      string bookNameLong = Bible.SmartParts.Properties.BookNames.Default.LongBookNames(Bible.SmartParts.Properties.UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];
      string bookNameShort = Bible.SmartParts.Properties.BookNames.Default.ShortBookNames[ZeroBasedBookID];
      StringBuilder sb = new StringBuilder();

      #region sql
      // Book and chapter are stored one-based in the table, so zero-based book 42 and chapter 2
      // are queried as book=43 and chapter=3.
      string sql = string.Format(@"
                 Select Verse,Title,Body from tblMain
                 Where book={0} and chapter={1}
                 Order by Book,Chapter,id",
                                 ZeroBasedBookID + 1,
                                 ZeroBasedChapterID + 1);
      #endregion

      DataTable dt = this.GetDataTable(sql);

      string heading = string.Format(@"<h2>{0}<br>{1} <span>{2}</span></h2>",
        CommentaryInfo.LongName,
        bookNameLong,
        ZeroBasedChapterID + 1);
      // An empty chapter gets no navigation buttons, only the heading and the blank notice.
      if (dt.Rows.Count == 0)
      {
        sb.Append(heading);
        sb.Append(GetBlank());
      }
      else
      {

        sb.Append(Bible.Core.Common.HTML.NavButtonsHTML());
        sb.Append(heading);

        sb.Append("<table>");

        foreach (DataRow dr in dt.Rows)
        {
          // Each entry takes two table rows. A link cell spans both, and its href is
          // 'ShortName+chapter:verse', using the one-based chapter and the verse as stored. The
          // first row then holds the title and the second holds the body.
          sb.AppendFormat(@"
                            <tr>
                            <td rowspan=2 nowrap>
                               <a href='{0}+{1}:{2}'>{0} {1}:{2}</a>
                            </td>
                            <td>
                               <i>{3}</i>
                            </td>
                            </tr>
                            <tr>
                            <td>
                              {4} 
                            </td>
                            </tr>",
                          bookNameShort,
                          ZeroBasedChapterID + 1,
                          dr["verse"],
                          dr["Title"],
                          dr["Body"]
                          );
        }
        sb.Append("</table>");
        sb.Append(Bible.Core.Common.HTML.NavButtonsHTML());
      }
      return sb.ToString();
    }

  }
}
