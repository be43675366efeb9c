/*
 * Chapter type for Korean Bibles; the constructor passes all its arguments straight to ChapterBase
 * and adds no behaviour.
 */
using System.Data.OleDb;
using Bible.Core.Error;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.Core.Enums;



namespace Bible.SmartParts.Core.Bibles
{
    class ChapterKorean : ChapterBase
    {
        public ChapterKorean(OleDbConnection connection, Bible.SmartParts.Core.Bibles.Base.BibleBase bible, int bookID, int chapterID,LanguageType language)
            : base(connection, bible, bookID, chapterID,language)
        {
        }
    }
}
