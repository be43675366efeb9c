/*
 * Adapts the lookup behaviour to a names table whose tblMain has NAME and DEFINITION columns. The
 * lookup list, topic entries and topic links match on NAME. GetSearch first tries an exact name,
 * then names or definitions that start with the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using Bible.SmartParts.Core.References.Base;
using Bible.Core.Common;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Core.References
{
    public class ReferenceNames : ReferenceLookupBase
    {

        public override DataTable GetLookupList()
        {
            if (_lookupList == null)
            {
                // NAME is aliased as WORD, so the cached table has the same column name as the
                // base class's list.
                string SQL = string.Format(@"Select distinct [NAME] as [WORD] from tblMain order by [NAME]");
                _lookupList = GetDataTable(SQL);
            }
            return _lookupList;
        }

        public override string GetSearch(string SearchText)
        {
            // Unlike the base search, no meta charset tag or close button is added.
            StringBuilder sb = new StringBuilder();
            sb.Append("<!-- SEARCH -->");
            // An exact name match, at most one row, is tried first.
            string SQL = string.Format(
@"Select top 1 [NAME],[DEFINITION] from tblMain where [NAME] = '{0}'", SearchText.Replace("'", "''"));
            sb.AppendFormat(
                @"<h2>{0}<br>Search Names: <span>{1}</span></h2>", ReferenceInfo.LongName, SearchText);
            DataTable dt = GetDataTable(SQL);

            // Without an exact match, every row whose name or definition starts with the text is
            // listed, sorted by name, with no row cap.
            if (dt.Rows.Count == 0)
            {
                SQL = string.Format(
              @"Select [NAME],[DEFINITION] from tblMain where [NAME] like '{0}%' or [DEFINITION] LIKE '{0}%' ORDER BY [NAME]", SearchText.Replace("'", "''"));

                dt = GetDataTable(SQL);
            }
            sb.Append("<table>");
            foreach (DataRow dr in dt.Rows)
            {
                sb.AppendFormat(
@"<tr><td nowrap><b>{0}</b></td><td><i>{1}</i></td></tr>", dr["NAME"], dr["DEFINITION"]);
            }
            sb.Append("</table>");
            return sb.ToString();
        }

        public override string GetTopicEntry(string Topic)
        {
            Topic = Topic.Replace("'", "''");
            StringBuilder sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");

            // Looks up by exact name and appends at most one definition under the name heading.
            string SQL = string.Format(@"Select Top 1 [Definition] from tblMain where [Name] ='{0}'", Topic);
            sb.AppendFormat("<h2>{0}</h2>", Topic);
            foreach (DataRow dr in GetDataTable(SQL).Rows)
            {
                sb.Append((string)dr["Definition"]);
            }
            return sb.ToString();
        }

        public override Dictionary<string,string> GetTopicLinkList(string TopicLike)
        {
            Dictionary<string, string> TopicLinks = new Dictionary<string, string>();
            string SQL = string.Format(@"
            select distinct [Name] from tblMain
            where [Name] like '{0}%'", TopicLike.Replace("'", "''"));

            DataTable dt = GetDataTable(SQL);
            string Name;
            foreach (DataRow dr in dt.Rows)
            {
                Name = (string)dr[0];
                // As in the base class, keys are upper-cased, and a repeated key makes Add throw.
                TopicLinks.Add(Name.ToUpper(), GetHref(Name, VerseMatrixLinkType.FullName));
            }
            return TopicLinks;
        }
    }
}
