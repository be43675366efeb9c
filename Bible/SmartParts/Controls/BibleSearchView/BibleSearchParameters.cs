/*
 * Holds the options for one Bible search. Text and ExcludeText trim their stored values and return
 * an empty string for null, so callers never see null or surrounding spaces.
 */
namespace Bible.SmartParts.Controls.BibleSearchView
{
	public class BibleSearchParameters
	{
		public string text; // value of find text box
		public SearchContainingEnum SearchContaining;
		public bool IncludePartialMatch;
		private string excludeText;
		public int BookFrom;
		public int BookTo;
		public int BibleID;

		public string Text
		{
			get
			{
				if (text != null) return text.Trim();
				return string.Empty;
			}
			set { text = value; }
		}

		public string[] Words
		{
			get
			{
				// Splits the trimmed text on single spaces and drops empty entries, so "  love
				// one another " gives three words.
				return Text.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
			}

		}

		public string ExcludeText
		{
			get
			{
				if (excludeText != null) return excludeText.Trim();
				return string.Empty;
			}
			set { excludeText = value; }
		}
	}
}
