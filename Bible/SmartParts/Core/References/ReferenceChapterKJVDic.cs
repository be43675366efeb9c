/*
 * Builds HTML pages from the tblMain dictionary table, whose rows pair a word with a definition
 * and body text plus a 1-based book, chapter and verse. GetChapter lists one chapter's entries,
 * and GetTopicEntry lists every row for one word. GetSearch lists up to 50 words whose word or
 * definition starts with the given text, and GetTopicLinkList maps words by prefix to links. Pages
 * start with a UTF-8 meta tag, rows come from the base class's GetDataTable, and verse links take
 * the form "ShortName+chapter:verse".
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using Bible.Core.Common;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.References.Base;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.References
{
    /// <summary>
    /// Compilation of a Book based on the KJV Dictionary of the Holy Bible.  
    /// </summary>
    public class ReferenceChapterKJVDic : ReferenceChapterBase
    {
        /// <summary>
        /// Gets the HTML for the specified reference and book and chapter
        /// </summary>
        /// <param name="ZeroBasedBookID">**ZERO BASED INDEX*** the book id</param>
        /// <param name="ZeroBasedChapterID">**ZERO BASED INDEX*** the chapter id</param>
        public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbBody = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            // Book names are indexed by the zero-based id; long names follow the user's current
            // Bible language.
            string fullName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];
            string shortName = BookNames.Default.ShortBookNames[ZeroBasedBookID];

            sbBody.Append(Bible.Core.Common.HTML.NavButtonsHTML());
            // The heading shows the reference's long name, the book's long name and the 1-based
            // chapter, so ZeroBasedChapterID 2 prints 3.
            sbBody.Append(string.Format("<h2><span>{0}</span><br>{1} <span>{2}</span></h2>", this.ReferenceInfo.LongName, fullName, ZeroBasedChapterID + 1));
            sbBody.Append("<table>");


            //get the rows for this book
            string qry = string.Format(@"select WORD,Body, Definition, Book , Chapter, Verse 
from tblMain 
where book={0} and chapter={1} 
order by book,chapter,verse", ZeroBasedBookID + 1, ZeroBasedChapterID + 1);

            // The table stores 1-based book and chapter, so both ids got +1 in the query, and
            // ordering by verse keeps rows in reading order.
            DataTable dt = this.GetDataTable(qry);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // For chapter index 2 and verse 5 the cell links to "shortName+3:5" and shows
                    // "3:5", followed by the bold quoted word, its definition and the italic body.
                    sbBody.AppendLine(string.Format(@"
						<tr>
						 <td valign=top><a href='{0}+{1}:{2}'>{1}:{2}</a></td>   
						 <td>""<b>{3}</b>"": {4}<br><i>{5}</i></td>
						</tr>
						", shortName, ZeroBasedChapterID + 1, row["verse"], row["Word"], row["definition"], row["body"]));
                }
            }
            else
            {
                // An empty result still yields a complete table with a single info row.
                sbBody.AppendLine("<tr><td><div class=infobox>No entries found for this chapter.</div></td></tr>");
            }
            sbBody.AppendLine("</table>");

            // Navigation buttons go both above the heading and below the table.
            sbBody.Append(Bible.Core.Common.HTML.NavButtonsHTML());
            return sbBody.ToString();
        }

        /// <summary>
        /// Gets the HTML of a word: its definition and each verse it stands in (the Topic Guide links here)
        /// </summary>
        public override string GetTopicEntry(string Topic)
        {
            StringBuilder sbBody = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            // Single quotes in the topic are doubled so the value stays inside the SQL string
            // literal; Word must match exactly.
            string qry = string.Format(@"select WORD,Body, Definition, Book , Chapter, Verse 
from tblMain 
where Word = '{0}' 
order by book,chapter,verse", Topic.Replace("'", "''"));

            sbBody.Append(string.Format("<h2><span>{0}</span><br>{1}</h2>", this.ReferenceInfo.LongName, Topic));
            sbBody.Append("<table>");
            foreach (DataRow row in this.GetDataTable(qry).Rows)
            {
                // The book column is 1-based, so book 1 maps to index 0 of ShortBookNames.
                string shortName = BookNames.Default.ShortBookNames[Convert.ToInt32(row["book"]) - 1];
                // Unlike the chapter page, the link text includes the book name because these rows
                // can come from any book.
                sbBody.AppendLine(string.Format(@"
						<tr>
						 <td valign=top><a href='{0}+{1}:{2}'>{0} {1}:{2}</a></td>   
						 <td>""<b>{3}</b>"": {4}<br><i>{5}</i></td>
						</tr>
						", shortName, row["chapter"], row["verse"], row["Word"], row["definition"], row["body"]));
            }
            sbBody.AppendLine("</table>");
            return sbBody.ToString();
        }

        public override string GetSearch(string SearchText)
        {
            StringBuilder sbBody = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            try
            {
                // TOP 50 caps the rows; the pattern matches words or definitions that begin with
                // the search text.
                string qry = String.Format(
                    @"Select top 50 WORD, DEFINITION 
				FROM tblMain
				WHERE Word like '{0}%' or Definition like '{0}%'
				order by word", SearchText.Replace("'", "''"));


                sbBody.Append(Bible.Core.Common.HTML.CloseButtonHTML());
                // The h2 stays open here and is closed after the found count is added.
                sbBody.AppendFormat("<h2>{0}<br>Search: {1}", this.ReferenceInfo.LongName, SearchText);
                sbBody.Append("<!-- SEARCH -->");
                //execute the query
                DataTable dt = this.GetDataTable(qry);
                string foundCountText = "";
                // Exactly 50 rows may mean more exist, so 50 shows "More than 50" while 49 shows
                // "49".
                if (dt.Rows.Count < 50)
                {
                    foundCountText = dt.Rows.Count.ToString();
                }
                else
                {
                    foundCountText = "More than 50";
                }

                sbBody.AppendFormat("<br><span>Found: {0}</span></h2>", foundCountText);

                //Add the table header

                sbBody.AppendLine("<table>");
                foreach (DataRow row in dt.Rows)
                {
                    sbBody.AppendFormat("<tr><td><strong>{0}</strong></td><td>{1}</td></tr>", row[0], row[1]);
                }
                sbBody.AppendLine("</table>");

            }
            catch (Exception ex)
            {
                // A failure is appended as error text, and the page is still returned and
                // highlighted.
                sbBody.Append("Error: " + ex.Message);
            }

            // Highlighting runs over the whole page, including the heading that repeats the search
            // text.
            return HighLightSearchResults.Process(SearchText, sbBody.ToString());

        }

        public override Dictionary<string, string> GetTopicLinkList(string TopicLike)
        {
            Dictionary<string, string> results = new Dictionary<string, string>();
            string qry = string.Format(@"
            select distinct [Word] from tblMain
            where [Word] like '{0}%'", TopicLike.Replace("'", "''"));

            DataTable dt;
            dt = this.GetDataTable(qry);
            string word;
            foreach (DataRow row in dt.Rows)
            {
                word = (string)row[0];
                // The key is the upper-cased word and the value is the base class's href for that
                // word in full-name form.
                results.Add(word.ToUpper(), this.GetHref(word, VerseMatrixLinkType.FullName));
            }
            return results;
        }

    }

}
