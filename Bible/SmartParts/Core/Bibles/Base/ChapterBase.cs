/*
 * Builds the HTML for one Bible chapter from the rows of tblMain in the bible's OleDb database,
 * and writes per-verse highlight ranges back to the same table. GetChapterHTML chooses a layout.
 * Interlinear pairs each verse with the same verse from the comparison bible named in user
 * preferences, and every other format goes through FormatForVersePerLine. Each verse body passes
 * through ApplyHightlightOrRedBibleToRow, which wraps a stored red-letter range in a styled span
 * or, when there is none, a stored highlight range. Book and chapter IDs are held zero-based and
 * become the one-based values stored in tblMain when queries are built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.Core.Error;
using Bible.SmartParts.Controls;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.Bibles.Base
{
	/// <summary>
	/// Chapter Base Class
	/// </summary>
	public class ChapterBase
	{
		/// <summary>
		/// Database that every query and highlight update of this chapter runs against; set once in
		/// the constructor.
		/// </summary>
		private readonly OleDbConnection connection;
		internal BibleBase bible;
		internal BibleReference bibleReference;
		/// <summary>
		/// Zero-based indexes: SQL adds 1 to both and display adds 1 to chapterID, so book 0,
		/// chapter 0 queries book=1 and chapter=1 and shows chapter 1.
		/// </summary>
		internal int bookID;
		internal int chapterID;
		internal LanguageType language;


		public ChapterBase(OleDbConnection Connection, BibleBase Bible,
		                   int BookID, int ChapterID, LanguageType Language)
		{
			connection = Connection;
			bible = Bible;
			bookID = BookID;
			chapterID = ChapterID;
			language = Language;
			// Reference built from the zero-based IDs; it is used to ask whether the chapter has a
			// geo-coded map.
			bibleReference = new BibleReference(BookID, ChapterID);
		}

		/// <summary>
		/// True unless the bible's info marks it left-to-right; FormatForVersePerLine uses it to
		/// add the float:right/rtl span and to reverse the column order.
		/// </summary>
		public bool IsRightToLeft
		{
			get
			{
				if (bible.BibleInfo.isLeftToRight)
					return false;
				return true;
			}
		}

		/// <summary>
		/// Returns a whole chapter page. Any exception is passed to ReportError and the page ends
		/// with an error message instead of throwing, so a partly built page can come before that
		/// message.
		/// </summary>
		public virtual string GetChapterHTML(VerseDisplayFormat VerseDisplayFormat)
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendLine(bible.BibleInfo.MetaContentTypeTagForLanguage);
				// Book names are looked up in the user's current language, not in the bible's own
				// language.
				string bookName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[bookID];
            	var mapNotice = "";
            	if (Controls.GeoCodedMapsView.GeoCoderDomain.Instance().IsChapterHasGeoCodedMap(bibleReference))
                	mapNotice = HTML.MapNoticeButtonHTML();
				// The same query text is run against both bibles in interlinear mode, so it may
				// only name columns that both databases' tblMain contain.
				var sql = string.Format(@"
						select  Verse,Body,StartHighLight,LengthHighLight,ColorHighLight,StartRed,LengthRed 
						from tblMain where book={0} and chapter={1} 
						order by book,chapter,verse", (bookID + 1), (chapterID + 1));

				switch (VerseDisplayFormat)
				{
					// Interlinear returns early with its own two-column header; every other format
					// falls through to the single-bible layout below the switch.
					case VerseDisplayFormat.Interlinear:
						var dtMain = GetDataTable(sql);
						// The comparison bible is resolved by its short name from user preferences
						// on each call.
						var bible2 = BibleList.Instance.GetByShortName(UserPrefs.Default.CompareToBibleShortName);
						var dtBible2 = bible2.GetDataTable(sql);
						sb.Append(InterlinearCompareHeader(bible2, mapNotice));
						sb.Append(FormatForInterlinearCompare(dtMain, dtBible2, bible2));
						sb.Append(HTML.NavButtonsHTML(false, false));
						return sb.ToString();
				}
				var dt = GetDataTable(sql);
				sb.Append(HTML.NavButtonsHTML(false, Config.ShowDownloadButton()));
				// The heading is forced left-to-right even for right-to-left bibles, and it shows
				// the chapter number one-based.
				sb.AppendFormat("<span dir='ltr'><h2><span>{0}</span><br>{1} {2}{3}</h2></span>",
							   bible.BibleInfo.LongName, bookName, chapterID + 1,mapNotice);
				sb.Append( FormatForVersePerLine(dt, VerseDisplayFormat));
				sb.Append(HTML.NavButtonsHTML(false, false));
			}
			catch (Exception e)
			{
				ReportError.Show("GetChapterHTML " + VerseDisplayFormat, e);
				sb.AppendLine("Error. Please try again.");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Rows come from Table1 (this bible). For each verse Table2 is scanned for a row with the
		/// same verse number, so verses present only in Table2 are not shown, and a verse with no
		/// match leaves the right cell empty. Rows whose Verse does not parse as an integer are
		/// skipped. CompareBible is not read here.
		/// </summary>
		public virtual string FormatForInterlinearCompare(DataTable Table1, DataTable Table2, BibleBase CompareBible)
		{
			var sb = new StringBuilder();
			sb.AppendLine("<table>");
			const string line = "<tr><td width=50%><b>{0}</b>&nbsp;{1}</td><td width=50%>{2}</td></tr>";
			foreach (DataRow dr in Table1.Rows)
			{
				int verse;
				if(int.TryParse(dr["Verse"].ToString(), out verse))
				{
					// The reference has the form short book name + one-based chapter : verse and
					// goes into the anchor's BibleReference attribute.
					var bibleReference = string.Format("{0}+{1}:{2}", BookNames.Default.ShortBookNames[bookID], chapterID + 1, verse);
					var Body = ApplyHightlightOrRedBibleToRow(dr, dr["Body"].ToString()) ;
					Body = string.Format("<a class='nodecoration' name='#{0}' BibleReference='{2}'>{1}</a>", 
										verse.ToString(), Body, bibleReference);
					// Only the left column gets red-letter or highlight styling; GetBodyForVerse
					// returns the comparison body as it is stored.
					sb.AppendFormat(line, verse,Body, GetBodyForVerse(Table2, bookID,chapterID,verse.ToString()));
				}
			}
			sb.AppendLine("</table>");
			return sb.ToString();
		}

		/// <summary>
		/// Both column headers use this bible's book name and the same map notice, because both
		/// columns show the same book and chapter.
		/// </summary>
		private string InterlinearCompareHeader(BibleBase CompareBible, string mapNotice)
		{
			var sb = new StringBuilder();
			var bookName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[bookID];
			sb.AppendLine("<table width=100%>");
			sb.AppendFormat("<tr><td colspan=2>{0}</td></tr>",
									HTML.NavButtonsHTML(false, Config.ShowDownloadButton()));
			sb.AppendFormat("<tr><td width=50%><h2><span>{0}</span><br>{1} {2}{3}</h2></td>",
							   bible.BibleInfo.LongName, bookName, chapterID + 1, mapNotice);
			sb.AppendFormat("<td width=50%><h2><span>{0}</span><br>{1} {2}{3}</h2></td>",
							   CompareBible.BibleInfo.LongName, bookName, chapterID + 1, mapNotice);
			sb.AppendLine("</tr>");
			sb.AppendLine("</table>");
			return sb.ToString();
		}
		
		/// <summary>
		/// Does a linear scan that compares the text of the Verse column with OneBasedVerseID. It
		/// returns the first match wrapped in an anchor, or an empty string when no row matches.
		/// </summary>
		public static string GetBodyForVerse(DataTable table, int BookID, int ChapterID, string OneBasedVerseID)
		{
			foreach (DataRow dr in table.Rows)
			{
				if (dr["Verse"].ToString() == OneBasedVerseID)
				{
					var bibleReference = string.Format("{0}+{1}:{2}",
					                                   BookNames.Default.ShortBookNames[BookID],
					                                   ChapterID + 1,
					                                   OneBasedVerseID);
					return string.Format("<a class='nodecoration' name='#{0}' BibleReference='{1}'>{2}</a>",OneBasedVerseID, bibleReference, dr["Body"]);
				}
			}
			return "";
		}

		/// <summary>
		/// Picks one format string per layout, with {0} the verse anchor, {1} the body and {2} the
		/// geo picture HTML, then formats every row whose Verse parses as an integer. The two
		/// reference layouts open a table here and close it after the loop; the other layouts write
		/// no table. An empty table produces only an info box.
		/// </summary>
		public virtual string FormatForVersePerLine(DataTable Table, VerseDisplayFormat VerseDisplayFormat)
		{

			var sb = new StringBuilder();

			// Stays null except in the two reference layouts; its keys are zero-based verse
			// indexes.
			Dictionary<Int32, String> verse_pics_HTML_list = null;
			
			if(Table.Rows.Count == 0)
			{
			   sb.AppendLine(@"<table><tr><td>
				   <div class=infobox>No Verses Found.<br>(Some translations are limited to the New or Old Testament only.)</div>
				</td></tr></table>");
			}
			else 
			{
				string line = "";
				string topLine = "";
                if (IsRightToLeft)
                    topLine = " style='float:right;' dir='rtl' ";
                // For right-to-left bibles the body span floats right with dir='rtl'; otherwise
                // lineStart is a bare span.
                string lineStart = "<span " + topLine + ">"; 
				
				switch (VerseDisplayFormat)
				{
				case VerseDisplayFormat.OneVersePerLineReferencesHide:
					line = lineStart + "<b>{0}</b>&nbsp;{1}</span><br>";
					break;
				case VerseDisplayFormat.OneVersePerLineReferencesFar:
					if (IsRightToLeft)
						line = "<tr><td width=20%>{2}</td><td>" + lineStart + "{1}</span></td><td><b>{0}</b></td></tr>";
					else
						line = "<tr><td><b>{0}</b></td><td>{1}</td><td width=20%>{2}</td></tr>";
					// The loop looks entries up by verse-1, so verse 5 reads key 4.
					verse_pics_HTML_list = VerseMatrix.Instance.LinkHTML(bookID, chapterID);
					sb.AppendLine("<table>");
					break;
				case VerseDisplayFormat.OneVersePerLineReferencesUnder:
					if (IsRightToLeft)
						line = "<tr><td>" + lineStart + "{1}</span><br><span dir=ltr>{2}</span></td><td><b>{0}</b></td></tr>";
					else
						line = "<tr><td><b>{0}</b></td><td>{1}<br>{2}</td></tr>";
					verse_pics_HTML_list = VerseMatrix.Instance.LinkHTML(bookID, chapterID);
					sb.AppendLine("<table>");
					break;
				// The paragraph and Hide formats have no {2}, so the picture argument is ignored;
				// string.Format accepts unused arguments.
				case VerseDisplayFormat.VersesInParagraph:
					line = "<sup><b>{0}</b></sup>&nbsp;{1}&nbsp;";
					break;
				}
				int verse;
				foreach (DataRow dr in Table.Rows)
				{
					if(int.TryParse(dr["Verse"].ToString(), out verse))
					{
						var verse_anchor = string.Format("<a class='nodecoration' name='#{0}'>{0}&nbsp;</a>", verse.ToString());
						var Body = ApplyHightlightOrRedBibleToRow(dr, dr["Body"].ToString()) ;
						var bibleReference = string.Format("{0}+{1}:{2}", BookNames.Default.ShortBookNames[bookID], chapterID + 1, verse);
						Body = string.Format("<a class='nodecoration' name='#{0}' BibleReference='{1}'>{2}</a>",verse.ToString(), bibleReference, Body);
						var geo_verse_pic = "";
						// Other layouts get an empty picture, and a verse with no key in the list
						// also gets an empty one.
						if(VerseDisplayFormat == VerseDisplayFormat.OneVersePerLineReferencesFar ||
							VerseDisplayFormat == VerseDisplayFormat.OneVersePerLineReferencesUnder)
							if (verse_pics_HTML_list != null)
								if (verse_pics_HTML_list.ContainsKey(verse-1))
									geo_verse_pic = verse_pics_HTML_list[verse-1];
						
						sb.AppendFormat(line, verse_anchor, Body, geo_verse_pic);
					} 
				}
				if(VerseDisplayFormat == VerseDisplayFormat.OneVersePerLineReferencesFar ||
					VerseDisplayFormat == VerseDisplayFormat.OneVersePerLineReferencesUnder)
					sb.AppendLine("</table>");
			}
			return sb.ToString();
		}
		/// <summary>
		/// Red-letter and highlight are exclusive. If StartRed parses, the highlight columns are
		/// not read at all, even when LengthRed then fails to parse. Database nulls convert to
		/// empty strings, which fail TryParse and leave the line unchanged.
		/// </summary>
		public String ApplyHightlightOrRedBibleToRow(DataRow dr, string line)
		{
			// First we do the red words of jesus if they are pressent
			int StartRed;
			if (int.TryParse(dr["StartRed"].ToString(), out StartRed))
			{
				Int32 LengthRed;
				if(int.TryParse(dr["LengthRed"].ToString(), out LengthRed))
				{
					line = AddRedBibleToRow(StartRed, LengthRed, line);
				}
			}
			else
			{
				// if there is no red we then look for highlighted
				int StartHighLight;
				if (int.TryParse(dr["StartHighLight"].ToString(), out StartHighLight))
				{
					int LengthHighLight;
					if (int.TryParse(dr["LengthHighLight"].ToString(), out LengthHighLight))
						line = AddHighlightToRow(StartHighLight,
										LengthHighLight, dr["ColorHighLight"].ToString(), line);
				}
			}
			return line;
		}

		
		/// <summary>
		/// Splits the line by character offsets into a before part, a red part and an after part.
		/// When start+length reaches the last character or beyond, the red part runs to the end:
		/// with length 10, start 4 and length 5, 9 &gt;= 9, so part2 = Substring(4) covers 6
		/// characters. A negative argument leaves the line unchanged, and so does a start past the
		/// end, because the Substring exception is swallowed before the line is reassigned.
		/// </summary>
		private string AddRedBibleToRow(int start, int length, string line)
		{
			try
			{
				if (start > -1 && length > -1)
				{
					string part1 = "";
					string part2 = "";
					string part3 = "";

					if (start > 0 && line.Length > 0)
						part1 = line.Substring(0, start);
					if (length + start >= line.Length - 1)
						part2 = line.Substring(start);
					else
					{
						part2 = line.Substring(start, length);
						if( start + length < line.Length)
							part3 = line.Substring(start+length);
					}
					line = string.Format("{0}<span style='color:red;'>{1}</span>{2}", part1, part2, part3);
				}
			}
			catch
			{
			}
			return line;
		}

		/// <summary>
		/// Uses the same three-part split as the red version but wraps the middle part in a span
		/// with the stored background colour and black text. With a line of 20 characters, start 3
		/// and length 5, part1 is characters 0-2, part2 is characters 3-7 and part3 starts at 8.
		/// Any out-of-range Substring throws, is caught, and leaves the line unchanged.
		/// </summary>
		protected string AddHighlightToRow(int StartHighLight, int LengthHighLight, string ColorHighLight, string line)
		{
			try
			{
				if (StartHighLight > -1 && LengthHighLight > -1)
				{
					string part1 = "";
					string part2 = "";
					string part3 = "";

					if (StartHighLight > 0 && line.Length > 0)
						part1 = line.Substring(0, StartHighLight);
					if (LengthHighLight <= line.Length)
						part2 = line.Substring(StartHighLight, LengthHighLight);
					else
						part2 = line.Substring(StartHighLight, LengthHighLight - 1);
					if(StartHighLight+LengthHighLight < line.Length)
						part3 = line.Substring(StartHighLight + LengthHighLight);
					line = string.Format("{0}<span style='background-color:{1};color:black;'>{2}</span>{3}",
					                     part1, ColorHighLight, part2, part3);
				}
			}
			catch
			{
			}
			return line;
		}

		/// <summary>
		/// Gets pure Datatable.
		/// </summary>
		/// <param name="SQL">string of SQL</param>
		/// <returns>Datatable</returns>
		public DataTable GetDataTable(string SQL)
		{
			// Returns null when the query yields no table and rethrows failures with the SQL text
			// attached, so a caller can see both outcomes.
			try
			{
				// return just the first table in DataSet
				DataSet ds = SqlHelper.ExecuteDataset(connection, CommandType.Text, SQL);
				if (ds != null && ds.Tables.Count > 0)
					return ds.Tables[0];
				return null;
			}
			catch (Exception x)
			{
				throw new Exception(string.Format("GetDataTable: Unable to execute \n'{0}'", SQL.Trim()), x);
			}
		}

		/// <summary>
		/// Finds the first verse in this chapter whose body contains HighlightText, using a LIKE
		/// match. It then stores the offset and length of the text within that body, or clears the
		/// stored highlight when the colour is white. Text shorter than three characters is
		/// rejected before any query, and single quotes are doubled for the SQL literals.
		/// </summary>
		public HighlightResult HighLightVerse(string HighlightText, string ColorHEX)
		{
			var highlightResult = HighlightResult.NotFound;
			if (HighlightText == null || HighlightText.Length < 3)
				return HighlightResult.NoTextHighlighted;
			// Trimming happens after the length check, so "  a " passes the check and then
			// searches for "a".
			HighlightText = HighlightText.Trim();
			var escapedHighlightText = HighlightText.Replace("'", "''");
			
			var sql = string.Format(@"
						select top 1 ID , Body
						from tblMain where book={0} and chapter={1} 
                        and body like '%{2}%'
						order by book,chapter,verse", (bookID + 1), (chapterID + 1), escapedHighlightText);
			var dt = GetDataTable(sql);
			if (dt.Rows.Count == 0) highlightResult = HighlightResult.NotFound;

			if (dt.Rows.Count > 0)
			{
				int rowID;
				string bodyLine;
				int StartHighlight, LengthHighlight;
				foreach (DataRow dr in dt.Rows)
				{
					rowID = int.Parse(dr["ID"].ToString());
					bodyLine = dr["Body"].ToString();
					// The offset is found with a case-insensitive search in the current culture,
					// and it becomes the StartHighLight that AddHighlightToRow applies when the
					// chapter is rendered.
					StartHighlight = bodyLine.IndexOf(HighlightText, StringComparison.CurrentCultureIgnoreCase);
					LengthHighlight = HighlightText.Length;
					// A colour containing FFFFFF or White erases the highlight for that verse
					// instead of storing one.
					if (ColorHEX.Contains("FFFFFF") || ColorHEX.Contains("White"))
					{
						 sql = string.Format(@"
                            update tblMain
                            set StartHighLight=null,
                            LengthHighLight=null,
                            ColorHighLight=null
                            where ID={0}", rowID);
						highlightResult = HighlightResult.HighlightClearedForSingleVerse;
					}
					else
					{
						sql = string.Format(@"
                            update tblMain
                            set StartHighLight={0},
                            LengthHighLight={1},
                            ColorHighLight='{2}'
                            where ID={3}", StartHighlight, LengthHighlight, ColorHEX.Replace("'", "''"), rowID);
						highlightResult= HighlightResult.FoundAndHighlighted;
					}
					try
					{
						SqlHelper.ExecuteScalar(connection, CommandType.Text, sql);
					}
					catch (Exception x)
					{
						ExceptionHelper.UpdateErrorMessage("HighLightVerse", sql, x, connection);
					}
				}
			}
			return highlightResult;
		}

		/// <summary>
		/// Clears the highlight columns of every verse in this chapter and leaves the red-letter
		/// columns untouched; errors go to ExceptionHelper and are not thrown to the caller.
		/// </summary>
		public void ClearChapterHighlightVerses()
		{
			var sql = string.Format(@"
						update tblMain
                        set StartHighLight = null,
                        LengthHighLight = null,
                        ColorHighLight = null
                        where book={0} and chapter={1} ", (bookID + 1), (chapterID + 1));
			try
			{
			   SqlHelper.ExecuteScalar(connection, CommandType.Text, sql);
			}
			catch (Exception x)
			{
				ExceptionHelper.UpdateErrorMessage("ClearChapterHighlightVerses", sql, x, connection);
			}
		}
	}
}
