/*
 * Produces, for each verse of a chapter, the HTML links to every loaded commentary and reference
 * work that the versematrix.BIX table marks for that verse. A single lazily created instance owns
 * one OLE DB connection to that file under the local application data folder. It also owns a cache
 * keyed by book, chapter and link type, so each combination is queried only once. All LinkHTML
 * overloads end in the (book, chapter, linkType) overload, with TLA as the default link type.
 */
using System.Text;
using Bible.SmartParts.Core.References;
using Bible.SmartParts.Core.Commentaries;
using Bible.SmartParts.Core.Commentaries.Base;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.OleDb;
using Bible.Core.Data;
using Bible.Core.Common;

namespace Bible.SmartParts.Core.Common
{
  public class VerseMatrix
  {
    #region Private Member

    private Dictionary<string, Dictionary<int, string>> cashe = new Dictionary<string, Dictionary<int, string>>();
    private OleDbConnection cn = null;

    #endregion

    #region Constructors

    private VerseMatrix()
    {
      string bixFilePathString = Path.Combine(FolderHelper.LocalApplicationData, "references\\versematrix.BIX");
      cn = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + bixFilePathString);
    }
    #endregion

    #region Singleton
    private static readonly object padlockThreadSafeSingleton = new object();
    private static bool instanceFlag = false;
    private static VerseMatrix singleton = null;
    #endregion

    #region API
    public static VerseMatrix Instance
    {
      get
      {
        // instanceFlag is checked and set inside the lock, so only the first access constructs the
        // instance.
        lock (padlockThreadSafeSingleton)
        {
          if (!instanceFlag)
          {
            instanceFlag = true;
            singleton = new VerseMatrix();
          }
          return singleton;
        }
      }
    }

    /// <summary>
    /// Returns the link HTML for each verse of the chapter.
    /// </summary>
    public Dictionary<int, string> LinkHTML(int book, int chapter)
    {
      return LinkHTML(book, chapter, VerseMatrixLinkType.TLA);
    }

    public Dictionary<int, string> LinkHTML(BibleReference reference)
    {
      return LinkHTML(reference.BookID, reference.ChapterID, VerseMatrixLinkType.TLA);
    }

    public Dictionary<int, string> LinkHTML(BibleReference reference, VerseMatrixLinkType VerseMatrixLinkType)
    {
      return LinkHTML(reference.BookID, reference.ChapterID, VerseMatrixLinkType);
    }

    public Dictionary<int, string> LinkHTML(int book, int chapter, VerseMatrixLinkType linkType)
    {
      Dictionary<int, string> d = new Dictionary<int, string>();

      //Check to see if this is chapter we have displayed before
      string name = string.Format("{0}:{1}:{2}", book,chapter,linkType);
      if (this.cashe.ContainsKey(name))
      {
        return this.cashe[name];
      }
      else
      {

        string sql = string.Format(@"
                          select  *
                          from tblmain 
						  where book={0} and chapter={1}
                          order by book,chapter,verse",
                                          book + 1, //Zero, to one, based conversion
                                          chapter + 1);//Zero, to one, based conversion
        DataSet ds = SqlHelper.ExecuteDataset(cn, CommandType.Text, sql);

        // verseIndex counts rows, so each row's key and BibleReference verse are its zero-based
        // position in the verse-ordered result, not a value read from the row.
        int verseIndex = 0;
        var commentaries = Bible.SmartParts.Core.Commentaries.CommentaryList.Instance;
        var references = ReferenceList.Instance;

        DataTable dt = ds.Tables[0];

        foreach (DataRow dr in dt.Rows)
        {
          var sb = new StringBuilder();
          BibleReference br = new BibleReference(book, chapter, verseIndex);

          #region Commentaries
          //Scan headings looking for availble commentaries
          foreach (CommentaryBase item in commentaries)
          {
            // Only works whose TLA is a column of the table are considered. That column must hold
            // a boolean for the cast to succeed, and a true value adds the work's link.
            if (dt.Columns.Contains(item.CommentaryInfo.TLA))
            {
              bool useThisCommentary = (bool)dr[item.CommentaryInfo.TLA];
              if (useThisCommentary == true)
                sb.Append(item.GetHref(br, linkType));
            }
          }
          #endregion

          #region References
          //Scan headings looking for availble references
          foreach (Bible.SmartParts.Core.References.Base.ReferenceBase item in references)
          {
            if (dt.Columns.Contains(item.ReferenceInfo.TLA))
            {
              bool useThisReference = (bool)dr[item.ReferenceInfo.TLA];
              if (useThisReference == true)
                sb.AppendLine(item.GetHref(br, linkType));
            }
          }
          #endregion

          d.Add(verseIndex, sb.ToString());
          verseIndex++;
        }

        this.cashe.Add(name, d);

        return d;
      }
    }
  }
  #endregion
}
