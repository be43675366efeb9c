/*
 * Fills itself, when built, with Book objects for zero-based indexes 0 to 65, all sharing one
 * Bible, connection and language.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.Core.Enums;

namespace Bible.SmartParts.Core.Bibles
{
	public class BookList : List<Book>
	{
		protected BibleBase bible;
		LanguageType bookLanguage;
		OleDbConnection connection;
		public BookList(BibleBase Bible, OleDbConnection Connection, LanguageType BookLanguage)
		{
			connection = Connection;
			bookLanguage = BookLanguage;
			bible = Bible;
			Initialize();
		}

		private void Initialize()
		{
			for (int i = 0; i < 66; i++)
			{
				Book book = null;
				// A Book whose constructor throws is left out. The list can then hold fewer than
				// 66 entries, and a book's position no longer matches its BookID.
				try { book = new Book(bible, connection, i, bookLanguage); }
				catch (System.Exception) { }
				if (book != null)
					Add(book);
			}
		}
	}
}
