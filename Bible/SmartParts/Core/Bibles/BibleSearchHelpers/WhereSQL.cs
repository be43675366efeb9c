/*
 * Builds the WHERE clause for a verse text search on the body and book columns from one set of
 * search parameters. The search mode picks the word conditions. Any exclusion words then add NOT
 * conditions, and the book range is always appended last.
 */
using System.Text;
using Bible.SmartParts.Controls.BibleSearchView;

namespace Bible.SmartParts.Core.Bibles.BibleSearchHelpers
{
	public class WhereSQL
	{
        readonly BibleSearchParameters parameters;

		public WhereSQL(BibleSearchParameters parameters)
		{

			this.parameters = parameters;

		}

		public string GetSQL()
		{
			// NOTE: WHERE {AND/OR} (body like '%[!a-z]{0}[!a-z]%' or body like '%[!a-z]{1}[!a-z]%') 

			// by default we look for whole words first

			string _where = " WHERE ";

			switch (parameters.SearchContaining)
			{
				case SearchContainingEnum.AllWords:
					_where += OrAndWords(OrAnd.AND);
					break;
				case SearchContainingEnum.AnyWord:
					_where += "(" + OrAndWords(OrAnd.OR) + ")";
					break;
				case SearchContainingEnum.Phrase:
					_where += Phrase();
					break;
			}

			// add in the exclude clause
			if (!string.IsNullOrEmpty(parameters.ExcludeText))
			{
				_where = AddExcludeClause(_where);
			}
			_where += BookRange();

			return _where;
		}

		private string BookRange()
		{
			// The stored book indexes are 0-based while the query uses 1-based numbers, and a
			// reversed range is swapped. For example, BookFrom 5 and BookTo 2 give " and (book>=3
			// and book<=6) ".
			var bookFrom = parameters.BookFrom + 1;
			var bookTo = parameters.BookTo + 1;

			if (bookFrom > bookTo)
			{
				bookFrom = parameters.BookTo + 1;
				bookTo = parameters.BookFrom + 1;
			}

			return string.Format(" and (book>={0} and book<={1}) ", bookFrom, bookTo);
		}

		private string AddExcludeClause(string where)
		{
			var sb = new StringBuilder();
			var words = parameters.ExcludeText.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);

			foreach (
				var word in words)
			{
				// Each excluded word is matched as a whole word in three places: inside the text
				// between non-letters, at the start, or at the end. Single quotes are doubled.
				sb.AppendFormat("and  not (body like '%[!a-z]{0}[!a-z]%' or body like '{0}[!a-z]%' or body like '%[!a-z]{0}') ",
												word.Replace("'", "''"));
			}

			return string.Format(" {0} {1} ", where, sb);
		}

		private string Phrase()
		{
			// Phrase mode matches the whole trimmed text as a substring and ignores the
			// partial-match flag.
			return string.Format(" BODY like '%{0}%' ", parameters.Text.Replace("'", "''"));
		}

		private string OrAndWords(OrAnd orand)
		{
			var _where = " ";
			var opword = "";
			var escape = "[!a-z]";
			// With partial match on, the non-letter boundary is dropped, so a word also matches
			// inside longer words.
			if (parameters.IncludePartialMatch) escape = "";

			switch (orand)
			{
				case OrAnd.OR:
					opword = " OR ";
					break;
				case OrAnd.AND:
					opword = " AND ";
					break;
			}

			var words = parameters.Words;
			foreach (var word in words)
			{
				// For "love" in AND mode, this appends " (body like '%[!a-z]love[!a-z]%' or body
				// like 'love[!a-z]%' or body like '%[!a-z]love')  AND ".
				_where += string.Format(" (body like '%{1}{0}{1}%' or body like '{0}{1}%' or body like '%{1}{0}') {2}", word.Replace("'", "''"), escape, opword);
			}

			// if true: remove N characters from the end string
			if (_where.EndsWith(opword))
			{
				// TrimEnd removes any trailing characters found in the operator's set and stops at
				// the closing parenthesis. This removes the last operator.
				_where = _where.TrimEnd(opword.ToCharArray()) + " ";
			}

			return _where;
		}
	}
}
