/*
 * Reads a commentary database through the connection taken from its CommentaryFileInfo and renders
 * it as HTML: chapter pages, search pages, and a message box for chapters with no entries. Every
 * query goes through GetDataTable, which returns the first result table or null. Callers turn null
 * into an "Unable to get texts" line. It also provides a cached chapter-picker table with readable
 * labels, table-based navigation, and COM| link markup for hints and verse matrices. Book and
 * chapter numbers are zero-based in the method parameters but one-based in the tblMain columns.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Bible.Core.Data;
using Bible.SmartParts.Core.Commentaries.CommentaryInfoHelpers;
using System.Text;
using Bible.Core.Common;
using Bible.Core.Enums;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;


namespace Bible.SmartParts.Core.Commentaries.Base
{
	public class CommentaryBase : ConnectionBase
	{
		#region fields / properties
		private CommentaryFileInfo commentaryFileInfo;
		/// <summary>
		/// Setting the info also replaces the connection, so it must be set before any query method
		/// runs.
		/// </summary>
		public CommentaryFileInfo CommentaryInfo
		{
			get { return commentaryFileInfo; }
			set
			{
				commentaryFileInfo = value;
				Connection = commentaryFileInfo.Connection;
			}
		}
		#endregion

		/// <summary>
		/// Cache for GetChapterPickerList; filled on the first call and kept for the object's
		/// lifetime.
		/// </summary>
		DataTable dtChapterList = null;

		/// <summary>
		/// Returns the first table of the result, or null when there is none. On a first failure
		/// the connection is closed and reopened and the query runs once more. The data from that
		/// retry, if it ran, is what gets returned.
		/// </summary>
		public DataTable GetDataTable(string SQL)
		{
            DataSet ds = null;
            
            try
            {
                ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, SQL);
            }
            catch (Exception innerE)
            {
                Connection.Close();
                Connection.Open();

                try
                {
                    ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, SQL);
                    throw new Exception(string.Format("GetDataTable: Unable to execute \n'{0}'", SQL.Trim()),innerE);
                }
                catch {}
            }

            if (ds != null && ds.Tables.Count > 0)
                return ds.Tables[0];
            else
                return null;

		}

		/// <summary>
		/// Builds the search page: a close button, a heading with the commentary name and search
		/// text, then one linked snippet per matching row. The SEARCH marker comment is what
		/// PersonalNote.Save checks so that a search page is never saved as a note.
		/// </summary>
		public virtual string GetSearch(string SearchText)
		{
			StringBuilder sbOutput = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");

			sbOutput.Append( HTML.CloseButtonHTML() );


			sbOutput.AppendFormat("<h2>{0}<br>Search: {1}", CommentaryInfo.LongName, SearchText);
			sbOutput.Append("<!-- SEARCH -->");
			int BookID = -1;
			int ChapterID = -1;
			// Single quotes in the search text are doubled so they stay inside the SQL literal. At
			// most 25 rows come back, in book and chapter order.
			string SQL = string.Format(@"
                select top 25 book,chapter, body 
                from tblmain 
                where body like '%{0}%'
                Order by Book,Chapter ", SearchText.Replace("'","''"));

			DataTable dt = GetDataTable(SQL);
			if (dt == null)
				return sbOutput.Append("</h2><p>Unable to get texts. Please try again.<p>").ToString();
			string cWord = dt.Rows.Count.ToString();

			// Exactly 25 rows is reported as "More than 25", because the top-25 limit can't tell a
			// full result from a cut one.
			if (dt.Rows.Count >= 25) cWord = "More than 25";
			sbOutput.AppendFormat("<br><span>Found: {0}</span></h2>", cWord);

			foreach (DataRow row in dt.Rows)
			{
				// The stored book and chapter are one-based, which is what GetSearchResultLink
				// expects.
				BookID = Convert.ToInt16(row["book"]);
				ChapterID = Convert.ToInt16(row["chapter"]);
				sbOutput.Append(GetSearchResultLink(BookID, ChapterID, SearchText, (string)row["body"]));
				sbOutput.Append("<p>");
			}
			// Highlighting runs over the whole assembled page, heading included.
			return HighLightSearchResults.Process(SearchText, sbOutput.ToString());
		}
		
		#region GetChapter

        /// <summary>
        /// Builds the message box for a chapter with no rows. The text depends on which testaments
        /// the commentary covers; any other kind gives an empty box.
        /// </summary>
        public virtual string GetBlank()
        {
            string html = "<table><tr><td><div class=infobox>{0}</div></td></tr></table>";

            string msg = "";
            switch (CommentaryInfo.CommentaryKind)
            {
                case CommentaryKind.OnlyNewTestament:
                    msg = "This commentary is limited to the New Testament, or has no entry for this chapter.";
                    break;
                case CommentaryKind.OnlyOldTestament:
                    msg = "This commentary is limited to the Old Testament, or has no entry for this chapter.";
                    break;
                case CommentaryKind.FullBible:
                    msg = "There are no comments for this Chapter.";
                    break;
            }
            return string.Format(html, msg);
        }

        /// <summary>
        /// Renders one chapter: a heading with commentary, book and chapter number, then each body
        /// row followed by a paragraph break, framed by navigation buttons. A null table writes
        /// only the heading and an error line. Zero rows write the heading and GetBlank's box.
        /// Neither of those cases adds navigation buttons. Example: book 0, chapter 2 queries
        /// book=1, chapter=3 and shows chapter 3.
        /// </summary>
        public virtual string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            StringBuilder sbOutput = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            string sql = "";

            sql = string.Format(@"
                 Select body from tblMain
                 Where book={0} and chapter={1}
                 Order by Book,Chapter ", ZeroBasedBookID + 1, ZeroBasedChapterID + 1);

            // Book names follow the current Bible language preference, not the commentary.
            string BookName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];
            string Heading = string.Format("<span><h2><span>{0}</span><br>{1} <span>{2}</span></h2></span>",CommentaryInfo.LongName, BookName, ZeroBasedChapterID+1);

            DataTable dtChapter = GetDataTable(sql);
            if (dtChapter == null)
                sbOutput.Append(Heading).Append("<p>Unable to get texts. Please try again.<p>");
            else if (dtChapter.Rows.Count == 0)
            {
                sbOutput.Append(Heading);
                sbOutput.Append(GetBlank());
                
            }
            else
            {
                sbOutput.Append(HTML.NavButtonsHTML());
                sbOutput.Append(Heading);
                foreach (DataRow row in dtChapter.Rows)
                {
                    sbOutput.AppendFormat("{0}<p>",row["body"]);
                }
                sbOutput.Append(HTML.NavButtonsHTML());
            }
            return sbOutput.ToString();
        }


		#endregion GetChapter

		#region helper

		public bool HighlightSearchResults = true;

		/// <summary>
		/// GetSearchResultLink
		/// </summary>
		/// <param name="OneBasedBookID">1= gen, 66 = Rev</param>
		/// <param name="OneBaseChapterID">1 = chapter 1 in a book.</param>
		protected internal string GetSearchResultLink(int OneBasedBookID, int OneBaseChapterID, string SearchTerm, string FoundText)
		{
			// Builds one search hit: a COM| link to the commentary chapter, then the found text
			// stripped of HTML with the term shown in context and bold. Example: TLA ABC, book 1,
			// chapter 3 gives href COM|ABC-<short name at index 0>+3. Each hit starts with its own
			// charset meta tag. Any exception ends the hit early, with whatever was built so far.
			StringBuilder sbOutput = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");

			FoundText = HTMLStripper.StripHTMLTags(FoundText);
			try
			{
				if (BookNames.Default.ShortBookNames != null)
				{
					// A book number of zero or less writes no link, but the snippet is still
					// added.
					if (OneBasedBookID > 0)
					{
						sbOutput.AppendFormat("<a href='COM|{0}-{1}+{2}'>{0} {1} {2}</a>&nbsp;", CommentaryInfo.TLA, BookNames.Default.ShortBookNames[OneBasedBookID - 1], OneBaseChapterID);
					}
				} 
				sbOutput.Append(SearchTermExtractor.GetSearchTermInContextAndBold(SearchTerm, FoundText));
			}
			catch { }
			return sbOutput.ToString();
		}
		#endregion helper

		#region ChapterSelectionPicker
		
		/// <summary>
		/// Loads the distinct book and chapter pairs once. Each row's PLACEHOLDER label is then
		/// replaced with the short book name and the chapter; book 1, chapter 3 becomes the first
		/// short name followed by 3. A row whose book is null, non-numeric or outside the name
		/// table keeps PLACEHOLDER, because each row's failure is caught on its own.
		/// </summary>
		public DataTable GetChapterPickerList()
		{
            if (dtChapterList == null)
            {
                dtChapterList = GetDataTable(getChapterListPickerSQL());
                if (dtChapterList != null)
                {
                    int intTest;
                    foreach (DataRow row in dtChapterList.Rows)
                    {
                        try
                        {
                            if (!row.IsNull("book"))
                                if (int.TryParse(row["book"].ToString(), out intTest))
                                {
                                    intTest = Convert.ToInt32(row["book"]) - 1;
                                    row["ChapterReference"] = string.Format("{0} {1}", BookNames.Default.ShortBookNames[intTest], row["chapter"]);
                                }
                        }
                        catch { }
                    }
                }
            }
			return dtChapterList;
		}

		/// <summary>
		/// Overridable query behind the picker. The constant column gives every row a
		/// ChapterReference field for the label.
		/// </summary>
		protected virtual string getChapterListPickerSQL()
		{
			return @"
				select distinct 'PLACEHOLDER' as ChapterReference, Book, Chapter 
				from tblMain
				Order by Book,chapter";
		}
		#endregion
	
		#region Navigation

		/// <summary>
		/// Moves through tblMain on this connection in the given direction, using the shared
		/// table-based helper.
		/// </summary>
		public virtual BibleReference GetNavigationReference(BibleReference reference, NavigationDirection navigationDirection)
		{
			return NavigationHelper.GetNavigationReferenceCommonTable(reference, navigationDirection, Connection);
		}

		#endregion Navigation

		#region VerseMatrix / Hint Support
		#region Links

		/// <summary>
		/// The link text is the TLA, or the long name for FullName links; the href is
		/// COM|TLA-Topic.
		/// </summary>
		public virtual string GetHref(string Topic, VerseMatrixLinkType VerseMatrixLinkType)
		{
			string ToolTip = CommentaryInfo.TLA;
			if (VerseMatrixLinkType == VerseMatrixLinkType.FullName)
				ToolTip = CommentaryInfo.LongName;
			return string.Format("<a href=\"COM|{0}-{1}\">{2}</a> ", CommentaryInfo.TLA, Topic, ToolTip);
		}

		/// <summary>
		/// Builds a COM| link to book+chapter:verse with one-based chapter and verse. It uses the
		/// reference's first verse, or verse 1 when there is none. Example: BookID 0, ChapterID 2,
		/// Verses [4] gives &lt;first short name&gt;+3:5.
		/// </summary>
		public virtual string GetHref(BibleReference Reference, VerseMatrixLinkType VerseMatrixLinkType)
		{
			string ToolTip = CommentaryInfo.TLA;
			string BookName = BookNames.Default.ShortBookNames[Reference.BookID];
			int VerseID = 1;
			if (Reference.Verses.Count > 0)
				VerseID = Reference.Verses[0] + 1;
			string ID = string.Format("{0}+{1}:{2}", BookName, Reference.ChapterID + 1, VerseID);
					
			if (VerseMatrixLinkType == VerseMatrixLinkType.FullName)
				ToolTip = CommentaryInfo.LongName;

			return string.Format("<a href=\"COM|{0}-{1}\">{2}</a> ", CommentaryInfo.TLA, ID, ToolTip);
		}
		#endregion Links
		
		#endregion VerseMatrix
	}
}
