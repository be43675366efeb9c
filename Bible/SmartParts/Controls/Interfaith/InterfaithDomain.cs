using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using Bible.Core.Common;

namespace Bible.SmartParts.Controls.Interfaith
{
    /// <summary>
    /// The texts of the interfaith folder: one folder per book (of a faith), holding its texts as plain .txt files
    /// </summary>
    public class InterfaithDomain
    {
        private const int MaximumHits = 100;
        private const int WordsAroundHit = 4;

        public string Folder
        {
            get { return Path.Combine(FolderHelper.LocalApplicationData, "interfaith"); }
        }

        #region Tree

        /// <summary>
        /// The folders and their texts for the tree: ID, ParentID (-1 at the top), Name, Path (full) and IsFile
        /// </summary>
        public DataTable GetFolderTree()
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] {
                    new DataColumn("ID", typeof(int)),
                    new DataColumn("ParentID", typeof(int)),
                    new DataColumn("Name", typeof(string)),
                    new DataColumn("Path", typeof(string)),
                    new DataColumn("IsFile", typeof(bool))
                });

            if (Directory.Exists(Folder))
                AddFolders(table, new DirectoryInfo(Folder), -1);

            return table;
        }

        private void AddFolders(DataTable table, DirectoryInfo parent, int parentID)
        {
            DirectoryInfo[] folders = parent.GetDirectories();
            // Sorted by name so the tree does not depend on the order the file system lists
            // folders.
            Array.Sort(folders, delegate(DirectoryInfo a, DirectoryInfo b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
            foreach (DirectoryInfo folder in folders)
            {
                // IDs are the row count plus one, so they are unique across the table and start at
                // 1. This leaves -1 free as the root parent, which the tree uses as RootValue.
                int id = table.Rows.Count + 1;
                table.Rows.Add(id, parentID, folder.Name, folder.FullName, false);
                // Subfolder rows are added before this folder's own texts. Each ID is taken at the
                // moment its row is added, so this order does not break uniqueness.
                AddFolders(table, folder, id);

                foreach (FileInfo file in TextFiles(folder))
                {
                    table.Rows.Add(table.Rows.Count + 1, id, Title(file), file.FullName, true);
                }
            }
        }

        #endregion

        #region Texts

        /// <summary>
        /// The whole text of a file as a page
        /// </summary>
        public string GetFullText(string FileName)
        {
            FileInfo file = new FileInfo(FileName);
            return Header(file) + ToHTML(ReadText(file));
        }

        /// <summary>
        /// The text of the chosen folder that holds the search hit (a phrase from a search result link),
        /// with the hit marked by the anchor INTERFAITH to scroll to and highlighted
        /// </summary>
        public string GetFullTextWithQuery(string Folder, string Query)
        {
            // A phrase taken from a link may carry URL escapes such as %20 for a space; they are
            // undone before matching.
            Query = Uri.UnescapeDataString(Query ?? "");
            // The first file in full-path order that holds the phrase is shown, and only its first
            // occurrence is marked.
            foreach (FileInfo file in AllTextFiles(Folder))
            {
                string text = ReadText(file);
                // IndexOf finds an empty query at 0, so the length test keeps an empty query from
                // marking the start of the first file.
                int at = text.IndexOf(Query, StringComparison.OrdinalIgnoreCase);
                if (Query.Length > 0 && at >= 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Header(file));
                    sb.Append(ToHTML(text.Substring(0, at)));
                    // The marked text is cut from the file, not from the query, so its own letter
                    // case is kept.
                    sb.AppendFormat("<a name=\"INTERFAITH\"></a><span class=highlight><b>{0}</b></span>", WebUtility.HtmlEncode(text.Substring(at, Query.Length)));
                    sb.Append(ToHTML(text.Substring(at + Query.Length)));
                    return sb.ToString();
                }
            }
            return string.Format("<div class=infobox>'{0}' was not found.</div>", WebUtility.HtmlEncode(Query));
        }

        #endregion

        #region Search

        /// <summary>
        /// Every line of the folder's texts holding the search text: the title of its text and the words around the hit,
        /// the hit a link (command:INTERFAITH:phrase) that opens the text there
        /// </summary>
        public string GetSearchResults(string Folder, string SearchText)
        {
            StringBuilder list = new StringBuilder();
            int found = 0;
            // The text is escaped so that regex characters match literally, and trimmed so edge
            // spaces need not match.
            Regex hit = new Regex(Regex.Escape(SearchText.Trim()), RegexOptions.IgnoreCase);

            foreach (FileInfo file in AllTextFiles(Folder))
            {
                // ReadText has already turned CRLF into LF, so no line keeps a trailing '\r'.
                foreach (string line in ReadText(file).Split('\n'))
                {
                    foreach (Match match in hit.Matches(line))
                    {
                        // Break ends only this line's matches. Every later match breaks at once,
                        // so found never passes MaximumHits.
                        if (found == MaximumHits)
                            break;
                        found++;

                        string phrase = PhraseAround(line, match.Index, match.Length);
                        // Trim may have shifted the hit, so its place in the phrase is found again
                        // to split the text before and after it.
                        int start = phrase.IndexOf(match.Value, StringComparison.Ordinal);
                        list.AppendFormat("<li><b>{0}</b>: ...{1}<a href=\"command:INTERFAITH:{2}\"><b>{3}</b></a>{4}...</li>",
                            WebUtility.HtmlEncode(Title(file)),
                            WebUtility.HtmlEncode(phrase.Substring(0, start)),
                            WebUtility.HtmlEncode(phrase),
                            WebUtility.HtmlEncode(match.Value),
                            WebUtility.HtmlEncode(phrase.Substring(start + match.Length)));
                    }
                }
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<h2>{0}<br><span>Search: {1} Found: {2}</span></h2>",
                WebUtility.HtmlEncode(new DirectoryInfo(Folder).Name), WebUtility.HtmlEncode(SearchText), found);
            if (found == 0)
                sb.Append("None found. Please try a simpler search term.");
            else
            {
                if (found == MaximumHits)
                    sb.AppendFormat("Only the first {0} are shown.", MaximumHits);
                sb.AppendFormat("<ol>{0}</ol>", list);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The hit with up to a few words on each side, within the letters, digits and spaces around it,
        /// so that it stands in a link as it is and is found again in the text
        /// </summary>
        private static string PhraseAround(string line, int index, int length)
        {
            int start = index;
            int words = 0;
            // With WordsAroundHit 4, "a b c d e f HIT" keeps "c d e f" before the hit, because the
            // fifth space stops the walk. Punctuation stops it earlier.
            while (start > 0 && IsPhraseChar(line[start - 1]) && !(line[start - 1] == ' ' && ++words > WordsAroundHit))
                start--;

            int end = index + length;
            words = 0;
            while (end < line.Length && IsPhraseChar(line[end]) && !(line[end] == ' ' && ++words > WordsAroundHit))
                end++;

            return line.Substring(start, end - start).Trim();
        }

        private static bool IsPhraseChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == ' ';
        }

        #endregion

        #region Files

        /// <summary>
        /// The texts of a folder and its folders; a file stands for its own folder
        /// </summary>
        private static FileInfo[] AllTextFiles(string Folder)
        {
            // A text's path is replaced by its folder, so the search covers the whole folder,
            // including nested folders.
            if (File.Exists(Folder))
                Folder = Path.GetDirectoryName(Folder);
            if (!Directory.Exists(Folder))
                return new FileInfo[0];
            FileInfo[] files = new DirectoryInfo(Folder).GetFiles("*.txt", SearchOption.AllDirectories);
            // Sorting by full path keeps the result order stable, and with it which file
            // GetFullTextWithQuery opens.
            Array.Sort(files, delegate(FileInfo a, FileInfo b) { return string.Compare(a.FullName, b.FullName, StringComparison.OrdinalIgnoreCase); });
            return files;
        }

        private static FileInfo[] TextFiles(DirectoryInfo folder)
        {
            FileInfo[] files = folder.GetFiles("*.txt");
            Array.Sort(files, delegate(FileInfo a, FileInfo b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
            return files;
        }

        private static string Title(FileInfo file)
        {
            return Path.GetFileNameWithoutExtension(file.Name);
        }

        private static string ReadText(FileInfo file)
        {
            return File.ReadAllText(file.FullName, Encoding.UTF8).Replace("\r\n", "\n");
        }

        private static string Header(FileInfo file)
        {
            return string.Format("<h2>{0}<br><span>{1}</span></h2>", WebUtility.HtmlEncode(file.Directory.Name), WebUtility.HtmlEncode(Title(file)));
        }

        /// <summary>
        /// Plain text as HTML: a blank line starts a paragraph, a line break stays one
        /// </summary>
        private static string ToHTML(string text)
        {
            // Encoding comes first, otherwise the added tags would be escaped. "\n\n" is replaced
            // before "\n", else no paragraph would be made; "a\n\n\nb" becomes "a<p><br>b".
            return WebUtility.HtmlEncode(text).Replace("\n\n", "<p>").Replace("\n", "<br>");
        }

        #endregion
    }
}
