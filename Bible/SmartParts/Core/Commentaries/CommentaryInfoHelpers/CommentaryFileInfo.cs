/*
 * Holds the descriptive data of one commentary file. This covers its names, language, description
 * and premium flag, which testaments and resolutions it has, and its FileInfo and OleDbConnection.
 * The constructor sets every value once into public fields, and CommentaryKind derives a single
 * kind from the two testament flags.
 */
using Bible.Core.Enums;
using System.Data.OleDb;
using System.IO;

namespace Bible.SmartParts.Core.Commentaries.CommentaryInfoHelpers
{
  public class CommentaryFileInfo
  {
    #region Public Properties

    /// <summary>
    /// Note: This is an internal flag intended to be used to prevent this version on the program from seeing
    /// content reserved for a future version.
    /// </summary>
    public bool isPremiumContent;
    public bool HasOldTestament;
    public bool HasNewTestament;

    public bool HasVerseResolution;
    public bool HasChapterResolution;
    public bool HasBookResolution;
    public bool HasZeroVerseOverview;

    public FileInfo Path;

    public OleDbConnection Connection;

    public string LongName;
    public string TLA;
    public LanguageType Language;
    public string Description;

    #endregion

    #region Get Public Properties

    /// <summary>
    /// Both testaments give FullBible, only the New gives OnlyNewTestament, and only the Old gives
    /// OnlyOldTestament. With neither flag set, the initial FullBible value is returned.
    /// </summary>
    public CommentaryKind CommentaryKind
    {
      get
      {
        CommentaryKind ck = CommentaryKind.FullBible;

        if (HasNewTestament == true && HasOldTestament == true)
        {
          ck = CommentaryKind.FullBible;
        }
        if (HasNewTestament == true && HasOldTestament == false)
        {
          ck = CommentaryKind.OnlyNewTestament;
        }
        if (HasNewTestament == false && HasOldTestament == true)
        {
          ck = CommentaryKind.OnlyOldTestament;
        }

        return ck;
      }
    }

    #endregion

    #region Constructors

    public CommentaryFileInfo(
      string LongName,
      string ShortName,
      LanguageType Language,
      string Description,
      bool IsPremiumContent,
      bool HasOldTestament,
      bool HasNewTestament,
      bool HasVerse,
      bool HasChapter,
      bool HasBook,
      bool HasZeroVerseOverview,
      FileInfo Path,
      OleDbConnection Connection
      )
    {
      this.isPremiumContent = IsPremiumContent;
      this.HasOldTestament = HasOldTestament;
      this.HasNewTestament = HasNewTestament;
      this.HasVerseResolution = HasVerse;
      this.HasChapterResolution = HasChapter;
      this.HasBookResolution = HasBook;
      this.HasZeroVerseOverview = HasZeroVerseOverview;
      this.Path = Path;
      this.Connection = Connection;
      this.LongName = LongName;
      // ShortName is stored upper-cased as TLA and must not be null, since ToUpper is called on
      // it; for example, 'abc' becomes 'ABC'.
      this.TLA = ShortName.ToUpper();
      this.Language = Language;
      this.Description = Description;
    }
    

    #endregion
  }
}
