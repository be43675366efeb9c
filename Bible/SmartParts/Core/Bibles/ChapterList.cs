using System.Collections.Generic;
using Bible.Core.Enums;
using Bible.Core.Binders;
using Bible.SmartParts.Core.Bibles.Base;

namespace Bible.SmartParts.Core.Bibles
{
    /// <summary>
    /// Helper class to create the right chapters
    /// based upon the book we are working with.
    /// </summary>
    public class ChapterList : List<ChapterBase>
    {

        private readonly int bookID;
        private readonly System.Data.OleDb.OleDbConnection connection;
        private readonly LanguageType language;
        private BibleBase bible;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChapterList"/> class.
        /// </summary>
        /// <param name="Connection">The connection.</param>
        /// <param name="Bible">The bible.</param>
        /// <param name="BookID">The book ID.</param>
        /// <param name="Language">The language.</param>
        public ChapterList(System.Data.OleDb.OleDbConnection Connection, BibleBase Bible, int BookID, LanguageType Language)
        {
            connection = Connection;
            bookID = BookID;
            bible = Bible;
            language = Language;
            Initialize();
        }

        /// <summary>
        /// Initializes this object.
        /// </summary>
        private void Initialize()
        {
            // The chapter count comes from settings indexed by the zero-based bookID. Each chapter
            // is created with a zero-based index from 0 to count-1.
            int chapterCount = Properties.BookNames.Default.ChaptersPerBook[bookID];

            for (int index = 0; index < chapterCount; index++)
            {
                // The chapter class depends on the language. Plain Hebrew gets the right-to-left
                // chapter, and the HebrewGreek type gets the interlinear Greek/Hebrew chapter. Any
                // other language falls back to ChapterBase.
                switch (language)
                {
                    case LanguageType.Chinese:	//Big5
                        Add(new ChapterBig5(connection, bible, bookID, index, language));
                        break;
                    case LanguageType.Korean:	//Korean
                        Add(new ChapterKorean(connection, bible, bookID, index, language));
                        break;
                    case LanguageType.Hebrew:	//Hebrew Right-to-Left
                        Add(new ChapterRighttoLeft(connection, bible, bookID, index, language));
                        break;
                    case LanguageType.Russian:		//Cyrillic
                        Add(new ChapterCyrillic(connection, bible, bookID, index, language));
                        break;
                    case LanguageType.Thai:
                        Add(new ChapterThai(connection, bible, bookID, index, language));
                        break;
                    case LanguageType.HebrewGreek:
                        Add(new ChapterGreekHebrew(connection, bible, bookID, index, language));
                        break;
                    default:
                        Add(new ChapterBase(connection, bible, bookID, index, language));
                        break;
                }
            }
        }
    }
}
