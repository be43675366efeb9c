/*
 * Renders a book-level commentary as HTML pages. GetChapter takes every body row for one book from
 * tblMain and wraps them in a title, navigation buttons and a table. GetSearch finds rows whose
 * body contains a term and turns each one into a link through GetSearchResultLink. It then passes
 * the whole page to HighLightSearchResults. Both methods use GetDataTable and CommentaryInfo from
 * the base class, and both return a short message page when the query gives null.
 */
using System;
using System.Text;
using Bible.Core.Common;
using System.Data;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.Commentaries.Base 
{
	public class CommentaryBookBase  : CommentaryBase 
	{
        #region Base Overrides
        /// <summary>
        /// The table stores one-based book numbers, so book index 0 queries book=1. Rows are
        /// matched by book alone, and the chapter index is used only in the anchor href.
        /// </summary>
        public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
		{
			//The purpose of this method is to create an HTML string which is dynamically
			//built from the database.

			StringBuilder Html = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");


			//---------------[Verses]------------------------------------
			//Query Database for all book and body rows of the specified book

			string SQL= string.Format(@"
                 Select book, body from tblMain
                 Where book={0}
                 Order by Book ",ZeroBasedBookID+1);


            //Book
            string BookLongName=BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];
            string BookShortName=BookNames.Default.ShortBookNames[ZeroBasedBookID];
		

			//----Start Writing Html Here-----

            string BookTitle = string.Format("<h2><span>{0}</span><br>{1} <span> <i>Book Commentary</i></span></h2>",
                                CommentaryInfo.LongName,
                                BookLongName);


		
			//Fill DataTable based on SQL
			DataTable text=GetDataTable(SQL);
			
			// There are three outcomes. A null table gives an error message. An empty table gives
			// the title plus the base class's blank text. Rows give the titled table between two
			// sets of navigation buttons.
			if (text == null)
				Html.Append(BookTitle).Append("<p>Unable to get texts. Please try again.<p>");
			else if (text.Rows.Count == 0)
			{
				Html.Append(BookTitle);
				Html.Append(GetBlank());
			}
			else
			{
				
				//Add Bible Appropriate Navigation
                Html.Append(HTML.NavButtonsHTML());
                Html.Append(BookTitle);

				//Write one paragraph per verse
				Html.Append("<table>");
				foreach(DataRow r in text.Rows)
				{
					// Each row becomes one table row whose anchor links to the short book name
					// plus the one-based chapter, so chapter index 2 gives '+3'.
					Html.AppendFormat("<tr><td><a name=#1 href='{0}+{1}'></a>{2}</td></tr>",
						BookShortName, ZeroBasedChapterID+1,
						r["body"]);                        
				}
				Html.Append("</table>");
                Html.Append(HTML.NavButtonsHTML());
			}

			return Html.ToString();
		}



        public override string GetSearch(string SearchText)
        {

            const int MaximumSearchResultsReturned=500;

            StringBuilder sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            sb.Append(HTML.CloseButtonHTML());
            sb.AppendFormat("<h2>{0}<br>Search: {1}",
                            CommentaryInfo.LongName,
                            SearchText);

            sb.Append("<!-- SEARCH -->");
            int SearchedBookID;
            int SearchedChapterID;
            int SearchedVerseID;
            // Single quotes in the term are doubled so the term stays inside the quoted LIKE
            // pattern, so don't becomes don''t.
            string sql;
		
            // Chapter and verse stay at 1, so every result link points at 1:1 of its book, and
            // only the book changes from row to row.
            SearchedBookID=-1;
            SearchedChapterID=1;
            SearchedVerseID=1;
		
            //--Top is required, else infinite loop--
            sql=string.Format(@"
                select top {0} book, body 
                from tblmain 
                where body like '%{1}%'
                Order by Book",MaximumSearchResultsReturned+1,SearchText.Replace("'","''"));


            // One row more than the limit is requested so that going over 500 can be detected. If
            // 501 rows come back, the count reads 'More than 500'.
            DataTable dt=GetDataTable(sql);
            if (dt == null)
                return sb.Append("</h2><p>Unable to get texts. Please try again.<p>").ToString();
            string Results=dt.Rows.Count.ToString();
            if (dt.Rows.Count > MaximumSearchResultsReturned)
                Results="More than " + MaximumSearchResultsReturned.ToString();

            sb.AppendFormat("<br><span>Found: {0}</span></h2>",Results);
			
            foreach(DataRow r in dt.Rows)
            {
                // The book is read back as a one-based number and passed on unchanged.
                // GetSearchResultLink subtracts one to index the short names.
                SearchedBookID =Convert.ToInt16(r["book"]);
                sb.Append(GetSearchResultLink(SearchedBookID,SearchedChapterID,SearchedVerseID,SearchText,(string)r["body"]));
                sb.Append("<p>");
            }

            //Finalise highlighting
            return Bible.SmartParts.Core.Common.HighLightSearchResults.Process(SearchText,sb.ToString());
        }

    
 


		/// <summary>
		/// Strips HTML tags from the found body, then builds a link of the form
		/// COM|TLA-ShortName+chapter:verse that shows the same reference as its text. It then
		/// appends the search term in its context, in bold.
		/// </summary>
		protected internal string GetSearchResultLink(int OneBasedBookID, int OneBaseChapterID, 
			int OneBaseVerseID, string SearchTerm,string FoundText) 

		{
            StringBuilder sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");

			
			//Remove HTML tags from FoundText if applicable (RWP type commentaries)
			FoundText = HTMLStripper.StripHTMLTags (FoundText);
					
			sb.AppendFormat("<a href='COM|{0}-{1}+{2}:{3}'>{0} {1} {2}:{3}</a>&nbsp;",
							CommentaryInfo.TLA,
                            BookNames.Default.ShortBookNames[OneBasedBookID-1],
							OneBaseChapterID,
                            OneBaseVerseID);
			
            sb.Append(SearchTermExtractor.GetSearchTermInContextAndBold(SearchTerm, FoundText));

			return sb.ToString();
		}

        //Included for completeness - not required by any commentaries currently
        protected override string getChapterListPickerSQL()
        {
            // Returns one row per distinct book, with the chapter fixed at '1' and a placeholder
            // reference label.
            return @"
				select distinct 'PLACEHOLDER' as ChapterReference,Book, '1' as Chapter 
				from tblMain
				Order by Book";
        }
        #endregion 
	}
}
