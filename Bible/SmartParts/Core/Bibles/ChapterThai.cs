/*
 * Chapter type for Thai bibles that inherits all rendering and highlighting from ChapterBase and
 * only forwards its constructor arguments.
 */
using System.Data.OleDb;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.SmartParts.Core.Bibles.Base;

namespace Bible.SmartParts.Core.Bibles
{
	internal class ChapterThai : ChapterBase
	{
		public ChapterThai(OleDbConnection connection,  BibleBase bible, 
			int bookID, int chapterID,LanguageType language)
			: base(connection, bible, bookID, chapterID, language)
		{
		}
	}
}
