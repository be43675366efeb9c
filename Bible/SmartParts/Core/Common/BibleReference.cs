/*
 * Parses and formats Bible references with zero-based book, chapter and verse numbers. A text
 * reference is uppercased, trimmed and cut after its last "/". It is then matched against a "Book
 * Chapter" pattern at the start, or a "-Book+Chapter" pattern as fallback. The book name becomes
 * an ID through BibleBookNamesDictionary. Verses come from a single ":n" ending or from comma
 * lists with ranges expanded. Numeric constructors store the IDs as given and leave the text
 * empty, so display properties fall back to the book name tables in BookNames.Default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Bible.Core.Error;
using Bible.Constants;

namespace Bible.SmartParts.Core.Common
{
    public class BibleReference
    {
        private readonly System.Text.RegularExpressions.RegexOptions regOptions = RegexOptions.Compiled | RegexOptions.IgnoreCase
                                                                                                                         | RegexOptions.IgnorePatternWhitespace
                                                                                                                         | RegexOptions.CultureInvariant;

        /// <summary>
        /// Book is two or more letters or digits, followed by "+", space or comma and then the
        /// chapter digits. For example, "GEN 2:25" yields Book "GEN" and Chapter "2".
        /// </summary>
        private const string regExBible = @"^(?<Book>[a-zA-Z0-9]{2,})[\+ , ](?<Chapter>[0-9]+)";
        /// <summary>
        /// Not anchored, so it finds a "-Book+Chapter" part anywhere in the text; it is only tried
        /// when the first pattern fails.
        /// </summary>
        private const string regExBibleRefCom = @"-(?<Book>[a-zA-Z0-9]{2,})\+(?<Chapter>[0-9]+)";
        private int bookID = -1;
        private int chapterID = -1;
        private readonly List<int> verses = new List<int>();
        private string textBibleReference = "";
        private static readonly Dictionary<string, int> longList1 = new Dictionary<string, int>();
        private static readonly Dictionary<string, int> mediumList1 = new Dictionary<string, int>();
        private static readonly Dictionary<string, int> shortList1 = new Dictionary<string, int>();
        private static readonly Dictionary<string, int> shortList2 = new Dictionary<string, int>();
        private static readonly Dictionary<string, int> shortList3 = new Dictionary<string, int>();
        private static bool isInitialized = false;

        /// <summary>
        /// Returns null when no book or chapter could be found, for example an unknown book name or
        /// chapter 0, which becomes -1. Any exception, including the ArgumentNullException for null
        /// text, is rethrown wrapped as "GetBibleReference".
        /// </summary>
        public static BibleReference GetBibleReference( string TextBibleReference ) 
        {
            BibleReference r = null;

            try
            {
                r = new BibleReference( TextBibleReference );
                if ( r.bookID < 0 || r.chapterID < 0 )
                    r = null;
            }
            catch ( Exception ex )
            {
                throw new Exception( "GetBibleReference", ex );
            }
            return r;
        }
        
        public static BibleReference GetBibleReference ( int BookID , int ChapterID )
        {
            return new BibleReference( BookID, ChapterID );
        }
        
        public static BibleReference GetBibleReference(int BookID, int ChapterID, int VerseID)
        {
            return new BibleReference(BookID, ChapterID, VerseID);
        }

        // Provide BibleReference with a Text reference such as Gen 2:25
        public BibleReference( string TextBibleReference ) 
        {
            textBibleReference = CleanTextReference( TextBibleReference );
            Process();
        }

        /// <summary>
        /// Values are stored as given, with no conversion, so callers must already pass zero-based
        /// IDs.
        /// </summary>
        public BibleReference(int ZeroBookID , int ZeroChapterID , int ZeroVerseID ) 
        {
            BookID = ZeroBookID;
            ChapterID = ( ZeroChapterID );
            Verses.Add(ZeroVerseID);           
        }
        
        public BibleReference(int BookID,int ChapterID)
        {
            this.BookID = BookID;
            this.ChapterID = ChapterID;
        }
        
        /// <summary>
        /// "x/GEN+2:25" becomes "GEN+2:25", because only the text after the last "/" is kept.
        /// </summary>
        private static string CleanTextReference( string textBibleRef ) 
        {
            if ( textBibleRef == null ) throw new ArgumentNullException( "textBibleRef" );
            textBibleRef = textBibleRef.ToUpper().Trim();
            if ( textBibleRef.Contains( "/" ) ) {
                textBibleRef = textBibleRef.Substring( textBibleRef.LastIndexOf( "/" ) + 1 );
            }
            return textBibleRef;
        }

        /// <summary>
        /// If neither pattern matches, bookID and chapterID stay -1 and no verses are read.
        /// </summary>
        private void Process() 
        {
            Regex r = new Regex( regExBible, regOptions );
            if ( !r.IsMatch( TextBibleReference ) ) 
            {
                r = new Regex( regExBibleRefCom, regOptions );
            }

            Match match = r.Match( TextBibleReference );

            if ( match.Success ) 
            {
                if ( match.Groups.Count < 2 )
                    return;

                GetBookNumber( match );
                GetChapterNumber( match );
                GetVerseRange();
            } 
        }

        /// <summary>
        /// A single trailing ":n" adds n-1. Otherwise each "a-b" range is rewritten as a list and
        /// every number after the colon is parsed. For example, "GEN 2:3-5,8" becomes "GEN
        /// 2:3,4,5,,8", then "GEN 2:3,4,5,8", giving verses 2, 3, 4 and 7. Duplicates are kept.
        /// </summary>
        private void GetVerseRange() {
            string referenceString = TextBibleReference;
            string onlyOneVerseRegularExpression = @":(?<Verse>\d+)$";

            Regex regex2 = new Regex( onlyOneVerseRegularExpression, regOptions );

            Match match2 = regex2.Match( TextBibleReference );

            if ( match2.Success ) {
                verses.Add( int.Parse( match2.Groups["Verse"].Value ) - 1 );
            }
            else {
                // The range pattern runs over the whole reference text, not only the part after
                // the colon.
                regex2 = new Regex( @"(?<Verse1>\d+)-(?<Verse2>\d+)", regOptions );

                MatchCollection matchCollection = regex2.Matches( TextBibleReference );

                if ( matchCollection.Count > 0 ) {
                    foreach ( Match match in matchCollection ) {
                        string verseReplaced = "";
                        int verseFrom = int.Parse( match.Groups[ "Verse1" ].Value );
                        int verseTo = int.Parse( match.Groups[ "Verse2" ].Value );
                        // The search text is built before verseTo is adjusted, so the original
                        // "a-b" is what gets replaced.
                        string verseSearchText = string.Format( "{0}-{1}", verseFrom, verseTo );

                        // A backwards range such as "7-3" is read as verses 7 to 12.
                        if ( verseTo < verseFrom )
                            verseTo = verseFrom + 5;

                        for ( int i = verseFrom; i <= verseTo; ++i )
                            verseReplaced += i + ",";

                        referenceString = referenceString.Replace( verseSearchText, verseReplaced );
                        // Removes the double comma left where the expanded list, which ends in a
                        // comma, meets the comma that followed the range.
                        referenceString = referenceString.Replace( ",,", "," );
                    }
                }

                regex2 = new Regex( @":(?<Verses>.+)$", regOptions );

                match2 = regex2.Match( referenceString );

                if ( match2.Success ) {
                    string verseNumbers = match2.Groups[ "Verses" ].Value;

                    foreach ( string verseNumber in verseNumbers.Split( ',' ) ) {
                        int intVerseNumber;

                        // Pieces that are not whole numbers are skipped.
                        if ( int.TryParse( verseNumber, out intVerseNumber ) ) {
                            verses.Add( intVerseNumber - 1 );
                        }
                    }
                }
            }
        }

        private void GetChapterNumber( Match match ) 
        {
            int iChapter = -1;
            // A failed parse leaves 0, so chapterID becomes -1, the same as chapter "0".
            int.TryParse( match.Groups["Chapter"].Value, out iChapter );
            chapterID = iChapter - 1;
        }

        private void GetBookNumber( Match match ) 
        {
            string bookName = match.Groups[ "Book" ].Value.ToUpper();
            int? ret = Bible.Constants.BibleBookNames.BibleBookNamesDictionary.GetZeroBasedBookID( bookName );

            if ( ret.HasValue )
                BookID = ret.Value;
            else 
            {
                // -1 marks an unknown book; GetBibleReference treats it as no match.
                BookID = -1;
            }
        }

        //-------------------------------------------------
        // Book Number Property - Zero Based
        //-----------------------------------------------------------------

        /// <summary>Zero Based BookID</summary>.        
        public int BookID 
        {
            get { return bookID; }
            set { bookID = value; }
        }

        //-------------------------------------------------
        // Chapter Number - Zero Based
        //-----------------------------------------------------------------

        /// <summary>Zero based Chapter ID</summary>.        
        public int ChapterID 
        {
            get { return chapterID; }
            set { chapterID = value; }
        }

        //-------------------------------------------------
        // Verse Number - Zero Based
        //-----------------------------------------------------------------

        /// <summary>Zero based Verse ID</summary>.        
        public List<int> Verses 
        {
            // Sorts the backing list in place on every read. Later reads of verses[0] elsewhere in
            // this class then see the lowest verse rather than the first one parsed.
            get 
            {
                verses.Sort();
                return verses; 
            }
        }

        public string TextBibleReference 
        {
            get { return textBibleReference.ToUpper(); }
        }

        public string TextBibleReferenceForDisplay 
        {
            get 
            {
                if ( !string.IsNullOrEmpty( textBibleReference ) )
                    return textBibleReference.ToUpper().Replace( "+", " " );
                else 
                {
                    // Used only when there is no source text. Book ID 0 and chapter ID 1 give the
                    // first short name followed by "2".
                    return string.Format( "{0} {1}", Bible.SmartParts.Properties.BookNames.Default.ShortBookNames[BookID], ChapterID + 1 );
                }
            }
        }

        public string TextBibleReferenceLargeForDisplay
        {
            get
            {
                return string.Format("{0} {1}", Bible.SmartParts.Properties.BookNames.Default.LongBookNames(Bible.Core.Enums.LanguageType.English)[BookID], ChapterID + 1);
            }
        }

        public string TextBibleReferenceSmallForDisplay
        {
            get
            {
                return string.Format("{0} {1}", Bible.SmartParts.Properties.BookNames.Default.MediumBookNames[BookID], ChapterID + 1);
            }
        }

        public string TextBibleReferenceForDisplayWithVerse 
        {
            get 
            {
                string versePart = "";
                if (verses.Count > 0)
                    versePart = ":" + (verses[0]+1).ToString();

                // The verse part is one-based and comes from the first stored verse only; with no
                // verses it is left out.
                return string.Format("{0} {1}{2}", Bible.SmartParts.Properties.BookNames.Default.LongBookNames(Bible.Core.Enums.LanguageType.English)[BookID], ChapterID + 1, versePart);
            }
        }

        /// <summary>
        /// A zero-based "book+chapter+verse" key where the verse defaults to 0. For example, book
        /// 0, chapter 1 and verse 24 give "0+1+24".
        /// </summary>
        public string UniqueIDOfReference 
        {
            get 
            {
                int iVerseID = 0;

                if ( verses.Count > 0 )
                    iVerseID = verses[ 0 ];

                return string.Format( "{0}+{1}+{2}", bookID, chapterID, iVerseID );
            } // get
        } // prop

        /// <summary>
        /// A one-based comma list wrapped in spaces, for example verses 2, 3 and 4 give " 3,4,5 ";
        /// with no verses it is an empty string.
        /// </summary>
        public string WhereVersesInClause 
        {
            get 
            {
                string returnString = "";
                if ( Verses.Count > 0 ) 
                {
                    string[] arrayStrings = new string[ Verses.Count ];
                    for ( int i = 0; i <= Verses.Count - 1; i++ ) 
                    {
                        arrayStrings[ i ] = ( Verses[ i ] + 1 ).ToString();
                    }
                    returnString = string.Format( " {0} ", string.Join( ",", arrayStrings ) );
                }
                return returnString;
            }
        }

        public string ClickableLink 
        {
            get 
            {
                // The verse is one-based here, so a reference without verses links to verse 1.
                int VerseID = 1; //default to first verse
                if ( verses.Count > 0 )
                    VerseID = verses[ 0 ] + 1;

                return string.Format( "{0}+{1}:{2}", Bible.SmartParts.Properties.BookNames.Default.ShortBookNames[BookID], ChapterID + 1, VerseID );
            }
        }

        public override string ToString() 
        {
            // Text references are echoed with "+" turned into spaces. Numeric ones are rebuilt as
            // "ShortName chapter:verse", with verse 1 when none is stored.
            if ( !string.IsNullOrEmpty( textBibleReference ) ) 
                return textBibleReference.ToUpper().Replace( "+", " " );
            else 
            {
                int VerseID = 0; //default to first verse (zero based)
                if (verses.Count > 0)
                    VerseID = verses[ 0 ];

                return string.Format( "{0} {1}:{2}", Bible.SmartParts.Properties.BookNames.Default.ShortBookNames[BookID], ChapterID + 1, VerseID + 1 );
            }
        }
    }
}
