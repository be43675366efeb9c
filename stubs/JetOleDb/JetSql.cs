// Stands in for Microsoft Jet's OLE DB provider (System.Data.OleDb), which Mono lacks, over SQLite:
// turns the Jet SQL the program sends into SQLite's, and SQLite's values into the types Jet gives.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private static readonly Regex Literal = new Regex(@"'(?:[^']|'')*'");
        private static readonly Regex Placeholder = new Regex("\u0001(\\d+)\u0002");
        private static readonly Regex ComparedLiteral = new Regex("([=<>]\\s*)(\u0001\\d+\u0002)");
        private static readonly Regex OrderBy = new Regex(@"\border\s+by\s+(?<list>[\w.\[\]]+(?:\s+(?:asc|desc)\b)?(?:\s*,\s*[\w.\[\]]+(?:\s+(?:asc|desc)\b)?)*)", RegexOptions.IgnoreCase);
        private static readonly Regex OrderByItem = new Regex(@"([\w.\[\]]+)(\s+(?:asc|desc)\b)?", RegexOptions.IgnoreCase);
        private static readonly Regex Top = new Regex(@"\bselect(\s+distinct)?\s+top\s+(\d+)\b", RegexOptions.IgnoreCase);
        private static readonly Dictionary<string, Regex> likes = new Dictionary<string, Regex>();

        /// <summary>
        /// Jet SQL to SQLite SQL. String literals are kept as they are; outside them:
        /// a literal compared with = &lt;&gt; &lt; &gt; compares without case (Jet's text comparison),
        /// ORDER BY sorts text without case, SELECT [DISTINCT] TOP n becomes LIMIT n at the end of that select.
        /// ucase() and LIKE are SQLite functions of JetFunctions; [identifiers] SQLite reads as they are.
        /// </summary>
        public static string Translate(string sql)
        {
            List<string> literals = new List<string>();
            sql = Literal.Replace(sql, m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0002";
            });

            sql = ComparedLiteral.Replace(sql, "$1$2 COLLATE JETTEXT");
            sql = OrderBy.Replace(sql, m => m.Value.Substring(0, m.Groups["list"].Index - m.Index)
                + OrderByItem.Replace(m.Groups["list"].Value, "$1 COLLATE JETTEXT$2"));

            Match top;
            while ((top = Top.Match(sql)).Success)
            {
                int start = top.Index + top.Length;
                int end = EndOfSelect(sql, start);
                sql = sql.Substring(0, top.Index) + "select" + top.Groups[1].Value
                    + sql.Substring(start, end - start) + " LIMIT " + top.Groups[2].Value + sql.Substring(end);
            }

            return Placeholder.Replace(sql, m => literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// Where a select starting at start ends: the parenthesis closing its subquery, or the end of the statement
        /// </summary>
        private static int EndOfSelect(string sql, int start)
        {
            int depth = 0;
            for (int i = start; i < sql.Length; i++)
            {
                if (sql[i] == '(')
                    depth++;
                else if (sql[i] == ')' && depth-- == 0)
                    return i;
            }
            int end = sql.Length;
            while (end > start && (char.IsWhiteSpace(sql[end - 1]) || sql[end - 1] == ';'))
                end--;
            return end;
        }

        /// <summary>
        /// Jet's LIKE (ANSI-92 wildcards, as through OLE DB): % any run, _ one character,
        /// [abc] [a-z] one of, [!a-z] none of; without case.
        /// </summary>
        public static bool Like(string value, string pattern)
        {
            Regex regex;
            lock (likes)
            {
                if (!likes.TryGetValue(pattern, out regex))
                {
                    regex = new Regex(LikeToRegex(pattern), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    likes.Add(pattern, regex);
                }
            }
            return regex.IsMatch(value);
        }

        private static string LikeToRegex(string pattern)
        {
            StringBuilder sb = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                int close = c == '[' ? pattern.IndexOf(']', i + 1) : -1;
                if (c == '%')
                    sb.Append(".*");
                else if (c == '_')
                    sb.Append('.');
                else if (close > i + 1)
                {
                    string set = pattern.Substring(i + 1, close - i - 1);
                    sb.Append('[');
                    if (set[0] == '!' && set.Length > 1)
                    {
                        sb.Append('^');
                        set = set.Substring(1);
                    }
                    foreach (char s in set)
                        sb.Append(s == '\\' || s == '[' || s == ']' || s == '^' ? "\\" + s : s.ToString());
                    sb.Append(']');
                    i = close;
                }
                else
                    sb.Append(Regex.Escape(c.ToString()));
            }
            return sb.Append('$').ToString();
        }

        /// <summary>
        /// Jet has no 64-bit integers: its Long (and AutoNumber, Count) is Int32
        /// </summary>
        public static object Value(object value)
        {
            if (value is long)
            {
                long l = (long)value;
                if (l >= int.MinValue && l <= int.MaxValue)
                    return (int)l;
            }
            return value;
        }

        public static Type ColumnType(Type type)
        {
            return type == typeof(long) ? typeof(int) : type;
        }
    }
}
