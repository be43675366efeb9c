/*
 * Serves a word-keyed lookup resource as HTML and lists. Its tblMain table has Word and Body
 * columns. GetLookupList caches the sorted distinct words in _lookupList, and topic entries and
 * topic links match on Word. GetSearch tries a prefix match on Word, then falls back to a
 * substring match on Body. Single quotes in text placed into SQL literals are doubled, so a word
 * such as O'Brien stays one literal. Subclasses override the queries for tables with other
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using Bible.Core.Common;
using Bible.SmartParts.Core.Common;
using System.Data.OleDb;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Core.References.Base
{
    public class ReferenceLookupBase : ReferenceBase
    {

        /// <summary>
        /// Shared with overriding subclasses such as ReferenceNames, which fill the same cache.
        /// Null means the list has not been loaded yet.
        /// </summary>
        internal DataTable _lookupList = null;
        public virtual DataTable GetLookupList()
        {
            if (_lookupList == null) // make sure we only load this once per use
            {
                string SQL = string.Format(@"Select distinct [WORD] from tblMain order by [WORD]");
                _lookupList = GetDataTable(SQL);
            }
            return _lookupList;
        }

        public string GetBlank()
        {
            return string.Format(
                @"
				<h2>{0}</h2>
				<table><tr><td>
				   <div class=infobox>Use the &lt;Search&gt; box to find items for this resource.</div>
				</td></tr></table>", ReferenceInfo.LongName);
        }

        public override string GetTopicEntry(string Topic)
        {
            // Quotes are doubled for the SQL literal below, and the heading is written from this
            // same altered string.
            Topic = Topic.Replace("'", "''");
            StringBuilder sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");

            // Top 1 keeps at most one Body. When nothing matches, the page holds only the heading.
            string SQL = string.Format(@"Select Top 1 Body from tblMain where word ='{0}'", Topic);
            sb.AppendFormat("<h2>{0}</h2>", Topic);
            foreach (DataRow dr in GetDataTable(SQL).Rows)
            {
                sb.Append((string)dr["Body"]);
            }
            return sb.ToString();
        }

        public override List<string> GetTopicList()
        {
            List<string> tops = new List<string>();
            // ucase upper-cases each word inside the query, so the list holds upper-case forms.
            string SQL = string.Format(@"Select distinct ucase(word) from tblMain");
            foreach (DataRow dr in GetDataTable(SQL).Rows)
            {
                tops.Add((string)dr[0]);
            }
            return tops;
        }

        public override string GetSearch(string SearchText)
        {
            StringBuilder sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            sb.Append(Bible.Core.Common.HTML.CloseButtonHTML());
            sb.Append("<!-- SEARCH -->");
            // The first pass matches words that start with the text and is capped at 10 rows.
            string SQL = string.Format(
                @"Select top 10 [Word],[Body] 
				from tblMain 
				where [Word] like '{0}%'", SearchText.Replace("'", "''"));
            sb.AppendFormat("<h2>{0}<br>Search: <span>{1}</span>", ReferenceInfo.LongName, SearchText);
            DataTable dt = GetDataTable(SQL);

            // The body is searched for the text anywhere only when no word matches, capped at 50
            // rows.
            if (dt.Rows.Count == 0) // try body search
            {
                SQL = string.Format(
                    @"Select top 50 [Word],[Body] 
					from tblMain 
					where [Body] like '%{0}%'", SearchText.Replace("'", "''"));
                dt = GetDataTable(SQL);
            }
            string rows = "";
            // Because of the 50-row cap, reaching 50 is reported as More than 50. The prefix pass,
            // capped at 10, shows its exact count, for example 7.
            if (dt.Rows.Count >= 50)
            {
                rows = "More than 50";
            }
            else
            {
                rows = dt.Rows.Count.ToString();
            }
            sb.AppendFormat("<br><span>Found: {0}</span></h2>", rows);

            sb.Append("<table>");
            foreach (DataRow dr in dt.Rows)
            {
                sb.AppendFormat(
                    "<tr><td class=emphasis width=50>{0}</td><td>{1}</td></tr>", dr["Word"], dr["Body"]);
            }
            sb.Append("</table>");
            return sb.ToString();
        }

        public override Dictionary<string,string> GetTopicLinkList(string TopicLike)
        {
            Dictionary<string, string> TopicLinks = new Dictionary<string, string>();
            string SQL = string.Format(@"
            select distinct [Word] from tblMain
            where [Word] like '{0}%'", TopicLike.Replace("'", "''"));

            DataTable dt = GetDataTable(SQL);
            string word;
            foreach (DataRow dr in dt.Rows)
            {
                word = (string)dr[0];
                // Keys are upper-cased words and values are links from GetHref. Dictionary.Add
                // throws if two words upper-case to the same key.
                TopicLinks.Add(word.ToUpper(), GetHref(word, VerseMatrixLinkType.FullName));                
            }
            return TopicLinks;
        }
    }
}
