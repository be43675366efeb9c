/*
 * Cuts text down to the context around search terms and wraps each hit in an emphasis span for
 * display.
 */
using System;
using System.Text.RegularExpressions;

namespace Bible.Core.Common
{
    public static class SearchTermExtractor
    {
        public static string GetSearchTermInContextAndBold(string SearchTerm, string FullText)
        {
            string[] terms = new string[] { SearchTerm };
            return GetSearchTermInContextAndBold(terms, FullText);
        }

        public static string GetSearchTermInContextAndBold(string[] SearchTerms, string FullText)
        {
            foreach (string term in SearchTerms)
            {
                // Keeps up to about 900 characters either side of the first case-insensitive hit,
                // stopping at line breaks; later terms search only this excerpt, and no hit leaves
                // the text unchanged.
                string pat = @"^{0,1}(?:^|\W).?.{0,900}(" + Regex.Escape(term) + ").{0,900}\\W${0,1}";
                Match m = Regex.Match(FullText, pat, RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    // The lookahead skips hits followed by '>' before any '<', that is inside a
                    // tag, such as "emphasis" in an already inserted span.
                    FullText = Regex.Replace(m.Value, Regex.Escape(term) + "(?![^<]*>)", "<span class=emphasis>$0</span>", RegexOptions.IgnoreCase);
                }
            }

            return FullText;
        }
    }
}
