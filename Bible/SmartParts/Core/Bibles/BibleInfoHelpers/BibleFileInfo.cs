/*
 * Holds the descriptive and connection details for one Bible text file. The constructor copies
 * each argument into the public field of the same meaning, for example IsPremiumContent into
 * isPremiumContent. Every field stays public and writable, so callers read or change them
 * directly, and nothing here opens, checks or closes the connection.
 */
using System.IO;
using System.Data.OleDb;
using Bible.Core.Enums;

namespace Bible.SmartParts.Core.Bibles.BibleInfoHelpers
{
	public class BibleFileInfo
	{
		public bool isPremiumContent;
		public FileInfo Path;
		public OleDbConnection Connection;
		public bool isLeftToRight;
		public bool isUnicodeAsian;
		public string LongName;
		public string ShortName;
		public Bible.Core.Enums.LanguageType Language;
		public string Description;
		public string MetaContentTypeTagForLanguage;

		public BibleFileInfo(string LongName, string ShortName, Bible.Core.Enums.LanguageType Language, string Description, string MetaContentTypeTagForLanguage, bool IsUnicodeAsian, bool IsLeftToRight, bool IsPremiumContent, FileInfo Path, OleDbConnection Connection)
		{
			this.isPremiumContent = IsPremiumContent;
			this.Path = Path;
			this.Connection = Connection;
			this.isLeftToRight = IsLeftToRight;
			this.isUnicodeAsian = IsUnicodeAsian;
			this.LongName = LongName;
			this.ShortName = ShortName;
			this.Language = Language;
			this.Description = Description;
			this.MetaContentTypeTagForLanguage = MetaContentTypeTagForLanguage;
		}
	}
}
