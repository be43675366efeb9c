/*
 * Base for reference works, read through the connection taken from a ReferenceFileInfo. Its query
 * helpers lock that connection, so concurrent readers run one at a time. They rethrow failures
 * with the SQL text attached. It builds REF| links for topics and verses. Its virtual search,
 * topic, topic-list and navigation members throw unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.References.ReferenceInfoHelpers;

namespace Bible.SmartParts.Core.References.Base
{
    public class ReferenceBase : ConnectionBase
    {
        private ReferenceFileInfo referenceInfo;

        /// <summary>
        /// Returns the first result table, or null when there is none. Any failure is rethrown with
        /// the SQL in the message and the original as the inner exception.
        /// </summary>
        public DataTable GetDataTable(string SQL)
        {
            try
            {
                DataSet ds;
                // a tab's page and its chapter picker are read at once, by two background workers, on this one connection
                lock (Connection)
                    ds = SqlHelper.ExecuteDataset(Connection, CommandType.Text, SQL);
                if (ds != null && ds.Tables.Count > 0)
                    return ds.Tables[0];
                else
                    return null;
            }
            catch (Exception innerE)
            {
                throw new Exception( string.Format("GetDataTable: Unable to execute \n'{0}'" , SQL ),innerE);
            }
        }

        /// <summary>
        /// Uses the same locking and error wrapping as GetDataTable, returning the scalar result of
        /// the query.
        /// </summary>
        public object GetScalar(string SQL)
        {
            try
            {
                lock (Connection)
                    return SqlHelper.ExecuteScalar(Connection, CommandType.Text, SQL);
            }
            catch (Exception innerE)
            {
                throw new Exception(string.Format("GetScalar: Unable to execute \n'{0}'", SQL), innerE);
            }
        }
     
        /// <summary>
        /// Setting the info also takes over its connection, so it must be set before any query
        /// runs.
        /// </summary>
        public ReferenceFileInfo ReferenceInfo
        {
            get { return referenceInfo; }
            set 
            { 
                referenceInfo = value; 
                Connection = referenceInfo.Connection; 
            }
        }
     
        /// <summary>
        /// This and the other throwing members below must be overridden by subclasses that use
        /// them.
        /// </summary>
        public virtual string GetSearch(string SearchText)
        {
            throw new NotImplementedException("GetSearch must be done in child classes");
        }

        public virtual string GetTopicEntry(string Topic)
        {
            throw new NotImplementedException("GetTopicEntry must be done in child classes");
        }

        public virtual BibleReference GetNavigationReference(BibleReference reference, NavigationDirection next)
        {
            throw new NotImplementedException("GetNavigationReferenceCommonTable must be done in child classes");
        }

        public virtual List<string> GetTopicList()
        {
            throw new NotImplementedException("GetTopicList must be done in child classes");
        }

        /// <summary>
        /// The link text is the TLA, or the long name for FullName links.
        /// </summary>
        public virtual string GetHref(string Topic, VerseMatrixLinkType VerseMatrixLinkType)
        {
            string ToolTip = ReferenceInfo.TLA;
            if (VerseMatrixLinkType == VerseMatrixLinkType.FullName)
                ToolTip = ReferenceInfo.LongName;
            return string.Format("<a href=\"REF|{0}-{1}\">{2}</a> ", ReferenceInfo.TLA, Topic, ToolTip);
        }

        /// <summary>
        /// Example: BookID 0, ChapterID 2 and no verses gives REF|TLA-&lt;first short name&gt;+3:1.
        /// With Verses [4], the verse part becomes 5.
        /// </summary>
        public virtual string GetHref(BibleReference Reference, VerseMatrixLinkType VerseMatrixLinkType)
        {
            string ToolTip = ReferenceInfo.TLA;
            string BookName = Bible.SmartParts.Properties.BookNames.Default.ShortBookNames[Reference.BookID];
            int VerseID = 1;
            if (Reference.Verses.Count > 0)
                VerseID = Reference.Verses[0] + 1;
            string ID = string.Format("{0}+{1}:{2}", BookName, Reference.ChapterID + 1, VerseID);
            
            if (VerseMatrixLinkType == VerseMatrixLinkType.FullName)
                ToolTip = ReferenceInfo.LongName;

            return string.Format("<a href=\"REF|{0}-{1}\">{2}</a> ", ReferenceInfo.TLA, ID, ToolTip);
        }

        public virtual Dictionary<string, string> GetTopicLinkList(string TopicLike)
        {
            throw new NotSupportedException("Must implement in child class");
        }
    }
}
