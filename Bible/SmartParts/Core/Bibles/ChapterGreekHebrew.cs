/*
 * Renders one Hebrew or Greek chapter, given as DataTable rows with Verse and Body columns, as
 * HTML. It can produce either one anchored verse per line or a two-column table that pairs each
 * verse with the matching body from a second table. Every verse anchor carries a BibleReference
 * attribute built from the short book name, '+', the one-based chapter, ':' and the verse. The
 * verse text is wrapped in a span whose CSS class GetLanguageClass picks from the book index.
 */
namespace Bible.SmartParts.Core.Bibles
{
  using System.Data;
  using System.Data.OleDb;
  using System.Text;
  using Bible.Core.Enums;
  using Bible.SmartParts.Core.Bibles.Base;
  using Bible.SmartParts.Properties;

  /// <summary>
  /// Chapter from the Hebrew and Greek texts.
  /// </summary>
  internal class ChapterGreekHebrew : ChapterBase
  {   
    #region Constructors
    public ChapterGreekHebrew(OleDbConnection connection, BibleBase bible, int bookID, int chapterID,LanguageType language)
      : base(connection, bible, bookID, chapterID,language)
    {
    }
    #endregion

    #region Abstract API
    /// <summary>
    /// This is what is called from inside the Bible before it returns the result
    /// to the calling application.
    /// </summary>
    /// <param name="Table1">RAW DataTable prior to normalization.</param>
    /// <returns>Normalized HTML.</returns>
    public override string FormatForInterlinearCompare(DataTable Table1, DataTable Table2, Bible.SmartParts.Core.Bibles.Base.BibleBase CompareBible)
    {
      string languageClass = GetLanguageClass();

      var sb = new StringBuilder();
      sb.AppendLine("<table>");

        string rowFormat = @"<tr><td width=50%><b>{0}</b>&nbsp;{1}</td><td width=50%>{2}</td></tr>";

        foreach (DataRow dr in Table1.Rows)
        {
          int verse;
          // Rows whose Verse does not parse as an integer are left out of the comparison table.
          if (int.TryParse(dr["Verse"].ToString(), out verse))
          {
            // chapterID is zero-based, so chapterID 2 with verse 5 gives 'ShortName+3:5'; the
            // verse is used as it is stored in the row.
            string br = string.Format("{0}+{1}:{2}", Bible.SmartParts.Properties.BookNames.Default.ShortBookNames[bookID],(chapterID + 1),verse);
            string text = ApplyHightlightOrRedBibleToRow(dr, dr["Body"].ToString());
            text = string.Format("<a class='nodecoration' name='#{0}' BibleReference='{1}'><span class='{2}'>{3}</span></a>", verse, br, languageClass, text);
            sb.AppendFormat(rowFormat, verse, text, GetBodyForVerse(Table2, bookID, chapterID, verse.ToString()));
          }
        }
      
      sb.AppendLine("</table>");

      return sb.ToString();
    }

    public override string FormatForVersePerLine(DataTable Table, VerseDisplayFormat VerseDisplayFormat)
    {
      string languageClass = GetLanguageClass();
      var sb = new StringBuilder();
      foreach (DataRow dr in Table.Rows)
      {
        int verse;
        // Unlike in the comparison table, a Verse that does not parse is still written here, with
        // verse left at 0.
        int.TryParse(dr["Verse"].ToString(), out verse);
        string br = string.Format("{0}+{1}:{2}",
                                (Bible.SmartParts.Properties.BookNames.Default.ShortBookNames[bookID]),
                                (chapterID + 1),
                                (verse));
        var text = ApplyHightlightOrRedBibleToRow(dr, dr["Body"].ToString());
        sb.AppendFormat("<a class='nodecoration' name='#{0}' BibleReference='{1}'>{0}&nbsp;<span class='{2}'>{3}</span></a><br>",
          verse,
          br,
          languageClass,
          text);
      }


      return sb.ToString();
    }

    private string GetLanguageClass()
    {
      string languageClass = "hebrew";
      // Zero-based book IDs below 39 get 'hebrew' and IDs of 39 and above get 'greek'; for
      // example, 38 gives hebrew and 39 gives greek.
      if (bookID >= 39)
      {
        languageClass = "greek";
      }
      return languageClass;
    }

    #endregion
  }
}
