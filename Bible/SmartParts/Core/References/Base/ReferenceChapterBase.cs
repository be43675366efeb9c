/*
 * Adds chapter-based reading to reference works. ReferenceChapterBase supplies a cached
 * chapter-picker table and table-based navigation. ReferenceNormalBase narrows this to one
 * author's entries in a shared topic database. The author's enum value filters the verse-topic
 * data, and its name selects the author's table (tbl plus the name) and the matching tblTopic
 * column. A chapter page takes two queries: first the topic IDs linked to the chapter's verses,
 * then those entries' topics and descriptions. It also renders single entries, prefix searches,
 * topic lists and topic-to-link maps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.References.ReferenceInfoHelpers;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.References.Base
{
    public class ReferenceChapterBase : ReferenceBase
    {
        /// <summary>
        /// The base version throws; ReferenceNormalBase overrides it.
        /// </summary>
        public virtual string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            throw new NotImplementedException("ReferenceChapterBase GetChapter");
        }

        public override BibleReference GetNavigationReference(BibleReference reference, NavigationDirection next)
        {
            return NavigationHelper.GetNavigationReferenceCommonTable(reference, next, Connection);
        }

        /// <summary>
        /// Filled on the first GetChapterPickerList call and reused after that.
        /// </summary>
        DataTable dtChapterList = null;
        /// <summary>
        /// Loads the chapter pairs once, then fills each row's ChapterReference with the short book
        /// name and chapter. A row whose book is null, non-numeric or outside the name table keeps
        /// PLACEHOLDER.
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
        /// Default picker query over tblMain; ReferenceNormalBase replaces it with an
        /// author-filtered one.
        /// </summary>
        protected virtual string getChapterListPickerSQL()
        {
            return @"
				select distinct 'PLACEHOLDER' as ChapterReference, Book, Chapter 
				from tblMain
				Order by Book,chapter";
        }
    }

    public class ReferenceNormalBase :ReferenceChapterBase
    {
        #region fields
        /// <summary>
        /// Its numeric value is used as AuthorID in queries.
        /// </summary>
        public EnumAuthor Author;
        private string TableFieldName;
        public string TableName;
        #endregion fields

        #region ctor
        /// <summary>
        /// Derives the storage names from the enum member: Nave gives TableName tblNave and the
        /// tblTopic column Nave.
        /// </summary>
        public ReferenceNormalBase(EnumAuthor AuthorID)
        {
            Author = AuthorID;
            string authorName = Enum.GetName(AuthorID.GetType(), AuthorID);
            this.TableName = "tbl" + authorName;
            this.TableFieldName = authorName;
        }
        #endregion ctor

        #region methods
        /// <summary>
        /// First reads the TopicID values for this author's verses in the chapter. Each value may
        /// hold several IDs separated by '|', and all of them are joined into one comma list. For
        /// example, '12|15' and '20' give '12,15,20'. That list feeds an IN clause against the
        /// author's table, listing topic and description in ID order. With no IDs, an info box is
        /// shown instead.
        /// </summary>
        public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            StringBuilder sbVerses = new StringBuilder();
            StringBuilder sbOutput = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            string BookName = BookNames.Default.LongBookNames(UserPrefs.Default.CurrentBibleLanguage)[ZeroBasedBookID];

            sbOutput.Append( HTML.NavButtonsHTML() );
            sbOutput.Append(string.Format("<h2><span>{0}</span><br>{1} <span>{2}</span></h2>", ReferenceInfo.LongName, BookName, ZeroBasedChapterID + 1));

            sbOutput.Append("<table>");
            string sql = string.Format(@"
                 Select TopicID as [Name], verse as [Value] from vwVerseTopic
                 Where book={0} and chapter={1} and AuthorID={2}
                 Order by Book,Chapter,verse;", ZeroBasedBookID + 1, ZeroBasedChapterID + 1, (int)Author);

            foreach (DataRow row in GetDataTable(sql).Rows)
            {
                string tmp = (string)row[0];
                foreach (string tmpID in tmp.Split('|'))
                {
                    sbVerses.Append(tmpID);
                    sbVerses.Append(",");
                }
            }

            if (sbVerses.ToString().Length > 0)
            {
                // Drops the trailing comma left by the loop.
                string s = sbVerses.ToString().Substring(0, sbVerses.Length - 1);

                sql = string.Format(@"SELECT {0}.TopicID, TblTopic.Topic, {0}.Description, {0}.ID
                  FROM {0} INNER JOIN TblTopic ON {0}.TopicID = TblTopic.TopicID
                  where {0}.ID in ({1})
                  order by {0}.ID;", TableName, s);
                foreach (DataRow row in GetDataTable(sql).Rows)
                {
                    // The anchor name is the topic text with spaces removed.
                    sbOutput.AppendLine(string.Format(@"
						<tr>
						 <td valign=top><a class='nodecoration' name='#{3}'><strong>{0}</strong></a></td>   
						 <td>{1}</td>
						</tr>
						", row["Topic"], row["Description"], row["ID"], row["Topic"].ToString().Replace(" ", "")));
                }
            }
            else
            {
                sbOutput.AppendLine("<tr><td><div class=infobox>No entries found for this chapter.</div></td></tr>");
            }
            
            sbOutput.AppendLine("</table>");
            sbOutput.Append(HTML.NavButtonsHTML());
            return sbOutput.ToString();
        }


        /// <summary>
        /// Returns each distinct topic, upper-cased by ucase; no author filter is applied.
        /// </summary>
        public override List<string> GetTopicList()
        {
            List<string> tmp = new List<string>();
            string SQL = string.Format("Select distinct ucase(Topic) from tblTopic");
            foreach(DataRow row in GetDataTable(SQL).Rows)
            {
                tmp.Add((string)row[0]);
            }
            return tmp;
        }

        /// <summary>
        /// Renders one entry as a table row. A numeric Topic is taken as an ID in the author's
        /// table. Any other text must match tblTopic.Topic exactly, with quotes doubled. The join
        /// links the author's tblTopic column to the entry ID, and top 1 limits the result to a
        /// single row.
        /// </summary>
        public override string GetTopicEntry(string Topic)
        {
            StringBuilder sbOutput = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            string sql = "";

            sbOutput.AppendLine("<table>");
            if (GeneralTools.IsNumeric(Topic))
            {
                sql = string.Format(
                        @"SELECT top 1  tblTopic.Topic, {0}.Description
					FROM  {0} inner join tblTopic on tblTopic.{1} = {0}.id  
					where {0}.ID = {2};"
                            , TableName, TableFieldName, Topic);
            }
            else
            {
                sql = string.Format(
                        @"SELECT top 1  tblTopic.Topic, {0}.Description
					FROM  {0} inner join tblTopic on tblTopic.{1} = {0}.id  
					where tblTopic.Topic = '{2}';"
                            , TableName, TableFieldName, Topic.Replace("'","''"));
            }

            foreach (DataRow row in GetDataTable(sql).Rows)
            {
                sbOutput.AppendLine(string.Format(@"
						<tr>
						  <td valign=top>
                            <a class='nodecoration' name='#{0}'><strong>{1}</strong></a>
                          </td>   
						 <td>{2}</td>
						</tr>
						", row["Topic"].ToString().Replace(" ", ""),row["Topic"],  row["Description"]));
            }
            sbOutput.AppendLine("</table>");
            return sbOutput.ToString();
        }

        /// <summary>
        /// Lists up to 50 rows from vwAllReferences whose Topic or author column starts with the
        /// search text; 50 rows is shown as "More than 50". The SEARCH marker lets
        /// PersonalNote.Save recognise the page.
        /// </summary>
        public override string GetSearch(string SearchText)
        {
            string sql = string.Format(@"Select top 50 Topic, {0}
				FROM vwAllReferences
				WHERE Topic like '{1}%' or {0} like '{1}%'
				order by Topic ", TableFieldName, SearchText.Replace("'","''")); 

            StringBuilder sbOutput = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            sbOutput.Append(HTML.CloseButtonHTML());

            sbOutput.AppendFormat("<h2>{0}<br>Search: {1}", ReferenceInfo.LongName, SearchText);
            sbOutput.Append("<!-- SEARCH -->");
            DataTable dtSearch = GetDataTable(sql);
            string cWord = "";
            if (dtSearch.Rows.Count < 50)
            {
                cWord = dtSearch.Rows.Count.ToString();
            }
            else { cWord = "More than 50"; }

            sbOutput.AppendFormat("<br><span>Found: {0}</span></h2>", cWord);
            sbOutput.AppendLine("<table>");
            foreach (DataRow row in dtSearch.Rows)
            {
                sbOutput.AppendFormat("<tr><td><strong>{0}</strong></td><td>{1}</td></tr>", row[0], row[1]);
            }
            sbOutput.AppendLine("</table>");
            return HighLightSearchResults.Process(SearchText, sbOutput.ToString());
        }

        /// <summary>
        /// Selects the book and chapter pairs that have at least one verse-topic link for this
        /// author. The placeholder column is filled later by GetChapterPickerList.
        /// </summary>
        protected override string getChapterListPickerSQL()
        {
            return string.Format(@"
		
				SELECT distinct 'PLACEHOLDER' as ChapterReference ,tblVerseList.book, tblVerseList.chapter, tblVerseTopic.AuthorID
				FROM tblVerseList 
				INNER JOIN tblVerseTopic ON tblVerseList.ID = tblVerseTopic.VerseID
				WHERE AuthorID={0}
				Order by tblVerseList.book, tblVerseList.chapter", (int)this.Author);
        }

        /// <summary>
        /// Uses the author-aware navigation helper, passing this object instead of the connection.
        /// </summary>
        public override Core.Common.BibleReference GetNavigationReference(Core.Common.BibleReference reference, Bible.Core.Enums.NavigationDirection next)
        {
            return NavigationHelper.GetNavigationReferenceNormalRef(reference, next, this);
        }


        #region enums
        /// <summary>
        /// Each member's value is its AuthorID, and its name forms the author's table and column
        /// names.
        /// </summary>
        public enum EnumAuthor
        {
            Easton = 1,
            Hitchcock = 2,
            Nave = 3,
            Torrey = 4,
            Smith = 5,
        }
        #endregion enums

        /// <summary>
        /// Maps each upper-cased topic that starts with TopicLike and has a positive author column
        /// value to a FullName REF| link. Two topics differing only in case give the same key, and
        /// Dictionary.Add throws on the second.
        /// </summary>
        public override Dictionary<string, string> GetTopicLinkList(string TopicLike)
        {
            Dictionary<string, string> topicLinks = new Dictionary<string,string>();
            string SQL = string.Format(@"
            select Topic from tblTopic
            where Topic like '{0}%' and
            {1} > 0",TopicLike.Replace("'","''") , TableFieldName);
            DataTable dtTmp = this.GetDataTable(SQL);
            string tmpTopic;
            foreach (DataRow row in dtTmp.Rows)
            {
                tmpTopic = (string)row[0];
                topicLinks.Add(tmpTopic.ToUpper(), GetHref(tmpTopic, VerseMatrixLinkType.FullName));
            }
            return topicLinks;
        }
        #endregion methods
    }

}
