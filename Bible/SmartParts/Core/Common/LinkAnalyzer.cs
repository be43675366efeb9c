/*
 * Classifies a hyperlink string from the HTML views and extracts its parts. The constructor
 * upper-cases the URL, strips "ABOUT:" and trailing semicolons, and drops browser status texts. It
 * reduces absolute URIs to their fragment or file name, then tries the link patterns in a fixed
 * order. The first match sets LinkType, and for commentary and reference links it also fills TLA
 * as a side effect. The public getters then re-run their own regex against the cleaned url. Each
 * getter returns null or -1 when the link is of a different kind.
 */
using System;
using System.Text.RegularExpressions;
using Bible.SmartParts.Properties;
using Bible.Core;

namespace Bible.SmartParts.Core.Common
{
    public class LinkAnalyzer
    {

        /// <summary>
        /// Matches a book token of two or more letters or digits, a separator, then chapter digits,
        /// e.g. "GEN+3". The pattern is anchored only at the start, so verse suffixes are allowed.
        /// </summary>
        const string regExBible = @"^(?<Book>[a-zA-Z0-9]{2,})[\+ , ](?<Chapter>[0-9]+)";
        /// <summary>
        /// A full commentary link such as "COM|XYZ-ABC12" gives Type "XYZ" and Value "ABC12". The
        /// value cannot contain "+", so Bible-reference commentary links are matched by the pattern
        /// below instead.
        /// </summary>
        const string regExCOM = @"^(?<Kind>COM)\|(?<Type>\w+)-(?<Value>[a-zA-Z0-9]+)$";
        /// <summary>
        /// Four pipe-separated fields, e.g. "BOOK|Title|word|12". The row ID must be digits.
        /// </summary>
        const string regExBOOK = @"^(?<Kind>BOOK)\|(?<BookName>.+)\|(?<SearchWord>.+)\|(?<RowID>\d+)$";
        const string regExCOMBibleRef = @"^(?<Kind>COM)\|(?<Type>\w+)-(?<Book>[a-zA-Z0-9]{2,})\+(?<Chapter>[0-9]+)";
        const string regExCommand = @"^(?<Kind>COMMAND):(?<Command>.+)$";
        const string regExREF = @"^(?<Kind>REF)\|(?<Type>\w+)-(?<Value>.+)$";
        const string regExREFBibleRef = @"^(?<Kind>REF)\|(?<Type>\w+)-(?<Book>[a-zA-Z0-9]{2,})\+(?<Chapter>[0-9]+)";
        /// <summary>
        /// Stays UnKnown for status messages and for strings that match no pattern.
        /// </summary>
        LinkType linkType = LinkType.UnKnown;
        RegexOptions regOptions = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;
        string url = string.Empty;
        string tla = "";
        public LinkAnalyzer(string URL)
        {
            // The string is upper-cased before any matching, which is why the getters' regexes can
            // omit IgnoreCase. Every ";" is removed, not only the last one, once the URL ends with
            // one.
            URL = URL.ToUpper();
            URL = URL.Replace("ABOUT:", "");
            if (URL.EndsWith(";"))
                URL = URL.Replace(";", "");
            url = URL;
            // Example: "about:blank" becomes "BLANK", which is recognised as a status text here,
            // so url stays "BLANK" and the type stays UnKnown.
            if (IsSystemHoverMessage(url))
                return;
            // fix URL if Fragment
            url = CleanUrl();
            DetermineLinkType();

        }


        /// <summary>
        /// Order matters: COM, Bible, Bible with spaces removed, REF, COMMAND, BOOK, and finally a
        /// plain integer. A string matching several patterns takes the first kind in this list.
        /// </summary>
        private void DetermineLinkType()
        {
            Regex r = new Regex(regExCOM, regOptions);
            Regex r3 = new Regex(regExCOMBibleRef, regOptions);
            if (r.IsMatch(url) || r3.IsMatch(url))
            {
                linkType = LinkType.COM;
                // Called for its side effect of setting TLA; the returned ID is discarded here.
                GetCommentaryID();
            }
            else
            {

                r = new Regex(regExBible, regOptions);
                if (r.IsMatch(url))
                {
                    linkType = LinkType.Bible;
                }
                else if (r.IsMatch(url.Replace(" ", "")))
                {
                    url = url.Replace(" ", "");
                    linkType = LinkType.Bible;
                }
                else
                {
                    // Handle REF Links
                    r = new Regex(regExREF, regOptions);
                    r3 = new Regex(regExREFBibleRef, regOptions);
                    if (r.IsMatch(url) || r3.IsMatch(url))
                    {
                        linkType = LinkType.REF;
                        GetReferenceID();
                    }
                    else
                    {
                        //COMMAND
                        r = new Regex(regExCommand, regOptions);
                        if (r.IsMatch(url))
                        {
                            linkType = LinkType.Command;
                        }
                        else
                        {
                            r = new Regex(regExBOOK, regOptions);
                            if (r.IsMatch(url))
                            {
                                linkType = LinkType.BookReader;
                            }
                            else
                            {
                                // A bare integer such as "1234" is treated as a Strong's number,
                                // and TLA is fixed to "STR" so the Reference getter can resolve
                                // it.
                                int strongNumber = -1;
                                if (int.TryParse(url, out strongNumber))
                                {
                                    linkType = LinkType.STRONG;
                                    TLA = "STR";
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches case-insensitively against the empty string, "done", and status prefixes such as
        /// "downloading" or "waiting".
        /// </summary>
        public static bool IsSystemHoverMessage(String URL)
        {
            URL = URL.ToLower();
            if (URL == ""
                || URL == "done"
                || URL.StartsWith("start")
                || URL.StartsWith("downloading")
                || URL.StartsWith("blank")
                || URL.StartsWith("waiting")
                || URL.StartsWith("website"))
            {

                return true;
            }
            return false;
        }

        string CleanUrl()
        {

            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                if (uri.Fragment != "")
                {
                    url = uri.Fragment.Replace("#", "");
                }
                else
                    if (uri.LocalPath != "")
                    {
                        if ((uri.LocalPath != null) && (uri.LocalPath.Contains(@"\")) && (uri.IsFile))
                        {
                            try
                            {
                                url = uri.LocalPath.Substring(uri.LocalPath.LastIndexOf(@"\") + 1);
                            }
                            catch
                            {
                                url = "";
                            }
                        }

                    }
            }

            return url;
        }


        public LinkType LinkType
        {
            get { return linkType; }
            set { linkType = value; }
        }




        public CommandClickType Command
        {
            get
            {
                return GetCommand();
            }
        }
        /// <summary>
        /// Returns UnKnown unless the link was classified as a command. Any command text starting
        /// with "INTERFAITH" maps to one value, whatever follows it.
        /// </summary>
        CommandClickType GetCommand()
        {
            if (linkType != LinkType.Command)
                return CommandClickType.UnKnown;

            CommandClickType command = CommandClickType.UnKnown;

            Regex regExpr = new Regex(regExCommand);
            Match mMatch = regExpr.Match(url);
            if (mMatch.Success)
            {
                if (mMatch.Groups["Command"] != null)
                {
                    if (mMatch.Groups["Command"].Value.StartsWith("INTERFAITH"))
                    {
                        command = CommandClickType.INTERFAITH;
                    }
                    else
                    {
                        // Enum.Parse throws if the text after "COMMAND:" is not a CommandClickType
                        // name. It is case-sensitive, so it is matched against the upper-cased url
                        // text.
                        command = (CommandClickType)Enum.Parse(typeof(CommandClickType), mMatch.Groups["Command"].Value);
                    }
                }
            }
            return command;
        }


        public string CommentaryID
        {
            get { return GetCommentaryID(); }
        }
        /// <summary>
        /// For "COM|XYZ-GEN+1" the full pattern fails, so only TLA becomes "XYZ" and null is
        /// returned.
        /// </summary>
        string GetCommentaryID()
        {
            if (linkType != LinkType.COM)
                return null;

            string commentaryID = null;

            Regex regExpr = new Regex(regExCOM);
            Match mMatch = regExpr.Match(url);
            if (mMatch.Success)
            {
                if ((mMatch.Groups["Type"] != null) && mMatch.Groups["Type"].Success)
                {
                    TLA = mMatch.Groups["Type"].Value;
                }
                if ((mMatch.Groups["Value"] != null) && mMatch.Groups["Value"].Success)
                {
                    commentaryID = mMatch.Groups["Value"].Value;
                }
            }
            else
            {
                // Get Type Only
                regExpr = new Regex(regExCOMBibleRef);
                mMatch = regExpr.Match(url);
                if ((mMatch.Groups["Type"] != null) && mMatch.Groups["Type"].Success)
                {
                    TLA = mMatch.Groups["Type"].Value;
                }
            }
            return commentaryID;
        }
        public string ReferenceID
        {
            get { return GetReferenceID(); }
        }
        /// <summary>
        /// Same scheme as GetCommentaryID for REF links: the full form sets both TLA and the ID,
        /// while the Bible-reference form sets only TLA.
        /// </summary>
        string GetReferenceID()
        {
            if (linkType != LinkType.REF)
                return null;

            string referenceID = null;

            Regex regExpr = new Regex(regExREF);
            Match mMatch = regExpr.Match(url);
            if (mMatch.Success)
            {
                if ((mMatch.Groups["Type"] != null) && mMatch.Groups["Type"].Success)
                {
                    TLA = mMatch.Groups["Type"].Value;
                }
                if ((mMatch.Groups["Value"] != null) && mMatch.Groups["Value"].Success)
                {
                    referenceID = mMatch.Groups["Value"].Value;
                }
            }
            else
            {
                // Bible Reference Find
                regExpr = new Regex(regExREFBibleRef);
                mMatch = regExpr.Match(url);
                if ((mMatch.Groups["Type"] != null) && mMatch.Groups["Type"].Success)
                {
                    TLA = mMatch.Groups["Type"].Value;
                }
            }
            return referenceID;
        }
        public int StrongID
        {
            get { return GetStrongID(); }
        }
        /// <summary>
        /// Parses url again rather than storing the number from classification, and yields -1 for
        /// any other link type.
        /// </summary>
        int GetStrongID()
        {
            if (linkType != LinkType.STRONG)
                return -1;

            int StrongNumber = -1;
            int.TryParse(url, out StrongNumber);

            return StrongNumber;
        }

        /// <summary>
        /// Has no link-type check; the cleaned url is passed straight to
        /// BibleReference.GetBibleReference.
        /// </summary>
        public BibleReference BibleReference
        {
            get
            {
                return BibleReference.GetBibleReference(url);
            }
        }

        public Bible.SmartParts.Core.References.Base.ReferenceBase Reference
        {
            get
            {
                // Strong's links share this lookup because classification set TLA to "STR" for
                // them.
                if (linkType != LinkType.REF && linkType != LinkType.STRONG)
                    return null;
                return Bible.SmartParts.Core.References.ReferenceList.Instance.ReferenceByTLA(TLA);
            }
        }

        public Bible.SmartParts.Core.Commentaries.Base.CommentaryBase Commentary
        {
            get
            {
                if (linkType != LinkType.COM)
                    return null;
                return Bible.SmartParts.Core.Commentaries.CommentaryList.Instance.CommentaryByTLA(TLA);
            }
        }
        /// <summary>
        /// Has no link-type check. A url that does not match the BOOK pattern yields a reference
        /// with empty title and word and row ID -1.
        /// </summary>
        public BookReaderReference BookReader
        {
            get
            {
                string Title = "";
                string SearchWord = "";
                int rowid = -1;
                Regex regExpr = new Regex(regExBOOK, regOptions);
                Match mMatch = regExpr.Match(url);
                if (mMatch.Success)
                {
                    if ((mMatch.Groups["BookName"] != null) && mMatch.Groups["BookName"].Success)
                    {
                        Title = mMatch.Groups["BookName"].Value;
                    }
                    if ((mMatch.Groups["SearchWord"] != null) && mMatch.Groups["SearchWord"].Success)
                    {
                        SearchWord = mMatch.Groups["SearchWord"].Value;
                    }
                    if ((mMatch.Groups["RowID"] != null) && mMatch.Groups["RowID"].Success)
                    {
                        rowid = int.Parse(mMatch.Groups["RowID"].Value);
                    }
                }
                return new BookReaderReference(Title, SearchWord, rowid);
            }
        }
        public string TLA
        {
            get { return tla; }
            set { tla = value; }
        }
    }
}
