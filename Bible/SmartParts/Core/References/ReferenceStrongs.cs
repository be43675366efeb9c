//ReferenceStrongs

using System;
using System.Data;
using Bible.SmartParts.Core.References.Base;
using Bible.SmartParts.Core.Common;
using Bible.Core.Common;
using System.Collections.Generic;
using Bible.Core.Data;

namespace Bible.SmartParts.Core.References
{
    /// <summary>
    /// Serves the Strong's concordance resource as HTML. It produces per-chapter lists of Strong's
    /// numbers with their KJV words, lookups by number or by word prefix, and searches. The user's
    /// current Book preference decides whether Hebrew or Greek views are queried.
    /// </summary>
    public class ReferenceStrongs : ReferenceChapterBase
    {
        /// <summary>
        /// The book and chapter IDs are zero-based, and the query adds 1 to each. For example, book
        /// 0 with chapter 2 queries book=1 and chapter=3, and the heading shows chapter 3.
        /// </summary>
        public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The book name comes from the long-name list for the current Bible language, indexed
            // by the zero-based book ID.
            string[] arrLongBookNames = Properties.BookNames.Default.LongBookNames(Properties.UserPrefs.Default.CurrentBibleLanguage);
            string bookName = arrLongBookNames[ZeroBasedBookID];
            sb.Append(HTML.NavButtonsHTML());
            sb.AppendFormat("<h2>{0}<br>{1} <span>{2}", ReferenceInfo.LongName, bookName, ZeroBasedChapterID + 1);
            sb.AppendFormat("<br>Strong's words per verse from KJV</span></h2>");

            List<int> strongNumbers = new List<int>();
            List<string> strWords = new List<string>();
            string sql = string.Format(
                @"SELECT  Verse,Strong, Words
						from vwNumbersWords
						where book={0} and chapter={1} 
                        order by book,chapter,verse"
            , ZeroBasedBookID + 1, ZeroBasedChapterID + 1);
            foreach (DataRow dr in GetDataTable(sql).Rows)
            {
                // Both lists are reused for each verse row, so they are cleared first.
                strongNumbers.Clear();
                strWords.Clear();
                string numbers = dr["Strong"].ToString();
                // Strong holds comma-separated numbers. Entries that do not parse as integers,
                // such as an empty one left by a trailing comma, are skipped.
                foreach (string s in numbers.Split(','))
                {
                    int strongNumber;
                    if (int.TryParse(s, out strongNumber))
                    {
                        strongNumbers.Add(strongNumber);
                    }
                }
                string words = dr["Words"].ToString();
                foreach (string s in words.Split(','))
                {
                    // every entry, so that each word keeps the place of its number
                    strWords.Add(s);
                }

          
                sb.AppendFormat("{0}&nbsp;", dr["Verse"]);
                // The i-th number is paired with the i-th word. The loop runs over the numbers,
                // and the extra check stops at the end of the word list. For example, Strong
                // "1,2,3" with Words "In,beginning" gives two links.
                for (int i = 0; i < strongNumbers.Count; i++)
                {
                    if (strongNumbers.Count > i &&  strWords.Count > i)
                        sb.AppendFormat(@"<a href='{0}'>{1}</a> ", strongNumbers[i], strWords[i]);
                }
                sb.Append("<br>");
            }

            sb.Append(HTML.NavButtonsHTML());
            return sb.ToString();
        }
        /// <summary>
        /// A topic that parses as an integer is looked up as a Strong's number, for example "26".
        /// Any other topic is matched by prefix as a word, for example "agape".
        /// </summary>
        public override string GetTopicEntry(string Topic)
        {
            int strong;
            if (int.TryParse(Topic, out strong))
                return GetTopicEntryNumber(strong);
            else
                return GetTopicEntryWord(Topic);
        }
        private string GetTopicEntryNumber(int TopicID)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(HTML.NavButtonsHTML());
            sb.AppendFormat(@"<h2>Strong #: {0}</h2>", TopicID);
            string sql;
            string view = "vwGreekLookup";
            string tableWord = "GreekWords"; ;
            string fontName = "Greek";
            string fontClass = "greek";
            // A Book preference below 39 switches the view, word-count table and font to Hebrew.
            // Otherwise the Greek defaults stay.
            if (Properties.UserPrefs.Default.Book < 39)
            {
                view = "vwHebrewLookup";
                fontName = "Hebrew";
                tableWord = "HebrewWords";
                fontClass = "hebrew";
            }

            sql = string.Format(@"SELECT top 1 Transliterated, [Word], Strong, Original, WordOrigin, Phonetic, PartofSpeech, HTMLDef
							FROM {0}
							WHERE strong = {1};",
           view, TopicID);



            DataTable dt = GetDataTable(sql);
            // When there is no match, only the heading and the navigation buttons are returned.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                FormatOutput(sb, fontClass, dr, fontName, tableWord);
            }
            sb.Append(HTML.NavButtonsHTML());
            return sb.ToString();
        }
        private string GetTopicEntryWord(string Topic)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(HTML.NavButtonsHTML());
            sb.AppendFormat(@"<h2>Strong: {0}</h2>", Topic);
            // Both languages are queried by prefix on the transliteration or the word, with
            // apostrophes doubled for the SQL literal. Each query returns at most one row, so the
            // output holds up to two entries, Greek first.
            string greek = string.Format(@"SELECT top 1 Transliterated, [Word], Strong, Original, WordOrigin, Phonetic, PartofSpeech, HTMLDef
							FROM vwGreekLookup
							WHERE Transliterated like '{0}%' or word like '{0}%';",
           Topic.Replace("'", "''"));
            string hebrew = string.Format(@"SELECT top 1 Transliterated, [Word], Strong, Original, WordOrigin, Phonetic, PartofSpeech, HTMLDef
							FROM vwHebrewLookup
							WHERE Transliterated like '{0}%' or word like '{0}%';",
           Topic.Replace("'", "''"));

            DataTable dtGreek = GetDataTable(greek);
            DataTable dtHebrew = GetDataTable(hebrew);
            if (dtGreek != null && dtGreek.Rows.Count > 0)
            {
                foreach (DataRow drGreek in dtGreek.Rows)
                {
                    FormatOutput(sb, "greek", drGreek, "Greek", "GreekWords");
                }
            }
            if (dtHebrew != null && dtHebrew.Rows.Count > 0)
            {
                foreach (DataRow drHebrew in dtHebrew.Rows)
                {
                    FormatOutput(sb, "hebrew", drHebrew, "Hebrew", "HebrewWords");
                }
            }
            sb.Append(HTML.NavButtonsHTML());
            return sb.ToString();
        }
        /// <summary>
        /// Writes one entry: a header with the word, the original in the given font class, the
        /// transliteration and the phonetic form, then the language, part of speech, origin and
        /// definition. It ends with a table of KJV words and counts, read from tableWords for the
        /// row's Strong's number.
        /// </summary>
        private void FormatOutput(System.Text.StringBuilder output, string fontClass, DataRow dr, string language, string tableWords)
        {
            // This opens an outer table and cell that stay open until the closing tags appended at
            // the end. The part of speech always has ", " in front of it.
            output.AppendFormat(@"
					<h3>{0} <span class={1}>{2}</span>&nbsp;<b><i>{3}</i></b> ({4})</h3>
                    <table>
					<tr>
					<td>
					 Word Origin: {5}{6}
                    <br>{7}
					<br>{8}
                    ",
            dr["Word"], fontClass, dr["Original"], dr["Transliterated"], dr["Phonetic"], language, ", " + dr["PartofSpeech"],
             dr["WordOrigin"], dr["HTMLDef"]);

            output.AppendFormat(@"<br><b>KJV Word Count (<span class={0}>{1}</span> #{2})</b>
                    <table border=0>", fontClass, dr["Original"], dr["strong"]);

            // The word-count rows are looked up with the strong value of the row being formatted,
            // not the original topic.
            string sql = string.Format("select word,count from {0} where strong={1}", tableWords, dr["strong"]);
            DataTable dt = GetDataTable(sql);
            foreach (DataRow dr1 in dt.Rows)
            {
                output.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>", dr1["word"], dr1["count"]);

            }
            output.Append("</table>");
            output.Append(@"</td></tr></table><br>");
        }
        /// <summary>
        /// Builds search results: a close button, a heading with the search text and a found count,
        /// then one table row per match.
        /// </summary>
        public override string GetSearch(string SearchText)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(HTML.CloseButtonHTML());
            sb.AppendFormat(@"<h2>{0}<br>Search: {1}", ReferenceInfo.LongName, SearchText);
            sb.Append("<!-- SEARCH -->");
            string sql = @"
                    select * from {0}
                    WHERE Word like '{1}%' or HTMLDef like '{1}%'
                    order by strong, word ";

            // The same Book rule picks the view: Hebrew below 39, Greek otherwise. Apostrophes in
            // the search text are doubled.
            if (Properties.UserPrefs.Default.Book < 39)
                sql = string.Format(sql, "vwHebrewLookup", SearchText.Replace("'", "''"));
            else
                sql = string.Format(sql, "vwGreekLookup", SearchText.Replace("'", "''"));
            DataTable dt = GetDataTable(sql);
            string strFor50Results;
            // Only the label is capped. For example, 73 rows shows "More than 50" but all 73 rows
            // are still listed, while 12 rows shows "12".
            if(dt.Rows.Count > 50)
            {
                strFor50Results = "More than 50";
            }
            else
            {
                strFor50Results = dt.Rows.Count.ToString();
            }

            sb.AppendFormat("<br><span>Found: {0}</span></h2>", strFor50Results);
            sb.AppendLine("<table>");
            string fontName = "greek";
            if (Properties.UserPrefs.Default.Book < 39)
            {
                fontName = "hebrew";
            }
            string langName;
            foreach (DataRow dr in dt.Rows)
            {
                langName = "Hebrew";
                // Each row is labelled Hebrew unless the Greek font is in use and LanguageOrigin
                // is "G". So while the Hebrew font is in use, every row reads Hebrew.
                if (fontName == "greek" && dr["LanguageOrigin"].ToString() == "G")
                    langName = "Greek";
                
                sb.AppendFormat(@"<tr>

						<td><STRONG>#{1} {2}</STRONG>
						<br>(<I>{3}</I>)
						</td>

						<td>
						{4} <SPAN CLASS={0}>{5}</SPAN>
						<BR>
						{6}, from {7}
						<BR>
						{8}
						</td>
						</tr>",
                    fontName, dr["Strong"], dr["Word"], dr["PartofSpeech"],
                    dr["Transliterated"], dr["Original"], dr["WordOrigin"], langName, dr["htmlDef"]
                    );

            }
            sb.AppendLine("</table>");
            return sb.ToString();
        }
        /// <summary>
        /// Returns one row per book and chapter that has a verse 1 in strongVerse. ChapterReference
        /// is the literal text 'PLACEHOLDER'.
        /// </summary>
        protected override string getChapterListPickerSQL()
        {
            return @"
				select distinct 'PLACEHOLDER' as ChapterReference, Book, Chapter 
				from strongVerse
                where verse=1 
				Order by Book,chapter";
        }
        public override BibleReference GetNavigationReference(BibleReference reference, Bible.Core.Enums.NavigationDirection next)
        {
            // Moving between chapters is handed to NavigationHelper, using this resource's
            // connection.
            return NavigationHelper.GetNavigationReferenceStrongs(reference, next, Connection);
        }
        public override Dictionary<string, string> GetTopicLinkList(string TopicLike)
        {
            // This resource builds no topic link list and returns null.
            return null;
        }
    }
}
