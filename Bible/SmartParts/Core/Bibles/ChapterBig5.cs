/*
 * Chapter type for Big5 Bibles; the constructor passes all its arguments straight to ChapterBase
 * and adds no behaviour.
 */
using System.Data.OleDb;
using Bible.Core.Error;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.Core.Enums;

namespace Bible.SmartParts.Core.Bibles
{
    class ChapterBig5 : ChapterBase
    {
        public ChapterBig5(OleDbConnection connection, Bible.SmartParts.Core.Bibles.Base.BibleBase bible, int bookID, int chapterID,LanguageType language)
            : base(connection, bible, bookID, chapterID,language)
        {
        }
    }
}
