/*
 * Removes markup from HTML strings: one method drops every tag, the other extracts a page body and
 * unwraps a single enclosing paragraph using two precompiled case-insensitive patterns.
 */
using System;
using System.Text.RegularExpressions;

namespace Bible.Core.Common
{
    public class HTMLStripper
    {
        public static string StripHTMLTags(string HTML)
        {
            // The lazy match ends each tag at its first closing bracket and spans line breaks, so
            // "<b>Hi</b>" becomes "Hi".
            return Regex.Replace( HTML, @"<(.|\n)*?>", string.Empty);
        }

        internal static Regex regExStripMainHTML = new Regex
                   (@"<BODY>(?<HTMLBODY>.*)</BODY>",
                   RegexOptions.Compiled|RegexOptions.IgnoreCase
                   | RegexOptions.Singleline);

        internal static Regex regExStripWrapperP = new Regex
                   (@"^<P>(?<CORE>.*)</P>$", RegexOptions.Compiled|RegexOptions.IgnoreCase
                   | RegexOptions.Singleline);

        /// <summary>
        /// Each step works on the previous result:
        /// "&lt;body&gt;&lt;p&gt;Hi&amp;nbsp;there&lt;/p&gt;&lt;/body&gt;" becomes
        /// "&lt;p&gt;Hi&amp;nbsp;there&lt;/p&gt;", then "Hi&amp;nbsp;there", then "Hithere". On an
        /// exception the last result reached is returned.
        /// </summary>
        public static string GetInnerBodyHTML(string HTML )
        {
            string ret = HTML;

            try
            {
                Match match = regExStripMainHTML.Match(ret );
                if (match.Success)
                {
                    if (match.Groups["HTMLBODY"] != null)
                        ret = match.Groups["HTMLBODY"].Value;
                }

                match = regExStripWrapperP.Match(ret);
                if (match.Success)
                {
                    if (match.Groups["CORE"] != null)
                        ret = match.Groups["CORE"].Value;
                }

                ret = ret.Replace("&nbsp;", "");

            }
            catch { }

            return ret;
        }

    }

}
