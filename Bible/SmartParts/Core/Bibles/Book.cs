/*
 * Holds one book of a Bible. Its long and short names are looked up by index in the book-name
 * settings when it is built. Its chapter list is created from the shared connection on the first
 * read of Chapters and cached after that.
 */
using System.Data.OleDb;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.Core.Enums;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.Bibles
{
	public class Book
	{
		public BibleBase Bible;
		public int BookID;
		public OleDbConnection Connection;
		public LanguageType language;
		public string LongName;
		public string ShortName;

		private ChapterList chapters = null;

		public Book(BibleBase Bible, OleDbConnection Connection, int BookID, LanguageType language)
		{
			this.Connection = Connection;
			this.Bible = Bible;
			this.BookID = BookID;
			this.language = language;
			// The zero-based BookID is the index into both name tables. An index outside a table
			// throws here, and BookList catches that and skips the book.
			LongName = BookNames.Default.LongBookNames(language)[this.BookID];
			ShortName = BookNames.Default.ShortBookNames[this.BookID];
		}



		public ChapterList Chapters
		{
			get	{
				if (chapters == null)
				{
					chapters = new ChapterList(Connection, Bible, BookID, language);
				}
				return chapters;
			}
		}
	}
}
