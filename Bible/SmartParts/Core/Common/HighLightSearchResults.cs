/*
 * Wraps search hits in HTML text with a highlight span. Each non-empty search word is escaped and
 * matched without regard to case, together with any letters around it, so the whole word
 * containing it is wrapped. The lookahead stops matches inside a tag. Any exception stops the work
 * and appends its message to the result after a "<P>".
 */
using System;
using System.Text.RegularExpressions;

namespace Bible.SmartParts.Core.Common
{
    public class HighLightSearchResults
    {

        public static string Process(string SearchWord, string QueryResult)
        {
            
            // A single word goes through the array overload.
            return Process(new string[] { SearchWord }, QueryResult);
        }

        public static string Process(string[] SearchWords, string QueryResult)
        {
            try
            {
                foreach (string SearchWord in SearchWords)
                {
                    if (string.IsNullOrEmpty(SearchWord)) continue;
                    // the word in the text only, never inside a tag or its attributes
                    string find = string.Format("([a-zA-Z]*{0}[a-zA-Z]*)(?![^<]*>)", Regex.Escape(SearchWord));
                    // $1 is the whole matched word, so "love" turns "loved" into a span around
                    // "loved".
                    string replace = "<span class='highlight'>$1</span>";

                    Regex regEx = new Regex(find, RegexOptions.Compiled
                                                 | RegexOptions.Multiline
                                                 | RegexOptions.IgnoreCase);

                    // Words are applied in turn, so a later word is matched against text that
                    // already holds earlier spans.
                    QueryResult = regEx.Replace(QueryResult, replace);

                }//foreach

            }
            catch (Exception ex)
            {
                QueryResult = QueryResult + "<P>" + ex.Message;
            }

            return QueryResult;
        }//func

    }//eoc

}//ens
