/*
 * Runs a text search over the selected book's tblMain table and renders the hits as an HTML
 * fragment. GetSearchResultHTML builds a LIKE query from the query's SearchText, and GetDataTable
 * runs it on the book reader's connection. Each row's comments are then stripped of HTML and
 * matched against an escaped, case-insensitive pattern, and GetFront and GetBack cut them to short
 * context around the term. Each hit links to a pipe-separated BOOK reference made of the book's
 * long name, the matched term and the row ID.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.Core.Data;
using Bible.Core.Error;
using System.Data;
using System.Text.RegularExpressions;
using Bible.Core.Common;

namespace Bible.SmartParts.Controls.BookReader
{
    public class BookReaderSearch
    {
        #region Properties
        public BookReaderQuery BookReaderQuery
        {
            get { return bookReaderQuery; }
            set { bookReaderQuery = value; }
        }
        public OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }
        #endregion

        #region Fields
        private BookReaderQuery bookReaderQuery;
        private OleDbConnection connection;
        #endregion

        #region Ctor
        public BookReaderSearch(BookReaderQuery BookReaderQuery)
        {
            this.BookReaderQuery = BookReaderQuery;
        }
        #endregion

        #region GetSearchResultHTML
        public string GetSearchResultHTML()
        {
            // A null search text is treated as empty, and doubling single quotes keeps the text
            // inside the SQL string literal.
            string searchText = this.BookReaderQuery.SearchText ?? string.Empty;
            // Asking for the top 101 rows lets the check further down tell when more than 100 rows
            // exist.
            string SQL = string.Format("select top 101 ID,comments from tblMain where comments like '%{0}%' ", searchText.Replace("'", "''"));
            StringBuilder sb = new StringBuilder();

            DataTable tb = GetDataTable(SQL);
            // A null table means either no book reader is set or the query returned no table. With
            // no book reader, the method returns an empty string.
            if (tb != null && tb.Rows.Count > 0)
            {
                int RecordCount = tb.Rows.Count;

                sb.AppendFormat("<h2>{0}<br><span>Search: {1} Found: {2}</span></h2>",
                    this.BookReaderQuery.BookReader.LongName,
                    this.BookReaderQuery.SearchText,
                    RecordCount);

                if (RecordCount > 100)
                    sb.AppendFormat("More than 100 found.");

                sb.AppendFormat("<ol>");
                // FRONT is greedy, so when the term occurs more than once on a line, TERM captures
                // the last occurrence. IgnoreCase lets "lord" match "LORD", and TERM keeps the
                // text's own casing in the output.
                Regex r = new Regex(string.Format("(?<FRONT>.*)(?<TERM>{0})(?<BACK>.*)", Regex.Escape(searchText)), RegexOptions.Compiled | RegexOptions.IgnoreCase);
                string comments;
                int ID;

                foreach (DataRow row in tb.Rows)
                {
                    comments = row["Comments"].ToString();
                    ID = (int) row["id"];
                    comments = HTMLStripper.StripHTMLTags(comments);

                    comments = comments.Trim();

                    // A row is skipped when its stripped text no longer contains the term, for
                    // example when the term appeared only inside markup.
                    if (r.IsMatch(comments))
                    {
                        Match m = r.Match(comments);
                        if (m.Groups.Count > 0)
                        {
                            string front = m.Groups["FRONT"].Value;
                            string term = m.Groups["TERM"].Value;
                            string back = m.Groups["BACK"].Value;

                            front = GetFront(front);
                            back = GetBack(back);

                            sb.AppendFormat("<li>{0}<strong><a href=\"BOOK|{1}|{2}|{3}\">{2}</a></strong>{4}</li>",
                                front,
                                this.BookReaderQuery.BookReader.LongName,
                                term,
                                ID,
                                back);
                        }
                    }
                }
                sb.AppendFormat("</ol>");
            }
            else
            {
                if (this.BookReaderQuery.BookReader != null)
                {
                    sb.AppendFormat("<h2>{0}<br><span>Search: {1} Found: 0</span></h2>", this.BookReaderQuery.BookReader.LongName, this.BookReaderQuery.SearchText);
                    sb.AppendFormat("None found. Please try a simpler search term.");
                }
            }

            return sb.ToString();
        }
        #endregion

        #region GetBack
        /// <summary>
        /// Keeps at most the first 120 characters after the term and always appends "...". A
        /// 300-character tail becomes 120 characters plus the ellipsis, and an empty tail becomes
        /// just "...".
        /// </summary>
        private string GetBack(string back)
        {
            int count = 120;
            int actuallen = back.Length;

            if (count > actuallen)
                count = actuallen;

            return back.Substring(0, count) + "...";
        }
        #endregion

        #region GetFront
        /// <summary>
        /// Keeps at most the last 120 characters before the term and always prefixes "...". For a
        /// 300-character front, start is 180, so characters 180 to 299 are kept; a 50-character
        /// front is kept whole.
        /// </summary>
        private string GetFront(string front)
        {
            int count = 120;
            int actuallen = front.Length;

            if (actuallen <= count)
                count = actuallen;

            int start = actuallen - count;

            return "..." + front.Substring(start);
        }
        #endregion

        #region GetDataTable
        /// <summary>
        /// Returns null when no book reader is selected or the dataset has no table. Any failure
        /// during execution is rethrown with the SQL text in the message and the original exception
        /// as the inner exception.
        /// </summary>
        public DataTable GetDataTable(string SQL)
        {
            if (this.BookReaderQuery.BookReader == null)
                return null;

            try
            {
                DataSet ds = SqlHelper.ExecuteDataset(
                    this.BookReaderQuery.BookReader.Connection,
                    CommandType.Text,
                    SQL);

                if (ds != null && ds.Tables.Count > 0)
                    return ds.Tables[0];

                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetDataTable: Unable to execute \n'{0}'", SQL), ex);
            }
        }
        #endregion
    }
}
