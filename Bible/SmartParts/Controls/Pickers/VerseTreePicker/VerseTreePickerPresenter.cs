/*
 * Supplies the verse tree picker view with its data. OnViewReady passes the chosen reference from
 * the VerseGuideWorkItem to the view. GetTableOfChapterVerses turns the chapter and verse counts
 * of the work item's current book into a flat parent-child DataTable, with chapters as root rows
 * and verses as child rows linked to them by ParentID. Both work items are injected by the
 * container, and the table reads WorkItem.Reference, so that must be set before the table is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.Core.CommonUI.CAB;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Controls.VerseGuide;
using Bible.Core.Error;
using Microsoft.Practices.CompositeUI.WinForms;

namespace Bible.SmartParts.Controls.Pickers.VerseTreePicker
{
  public class VerseTreePickerPresenter : Presenter<IVerseTreePicker>
  {
    private VerseTreePickerWorkItem workItem;
    [ServiceDependency]
    public VerseTreePickerWorkItem WorkItem
    {
      get { return this.workItem; }
      set { this.workItem = value; }
    }

    private VerseGuideWorkItem workItemParent;
    [ServiceDependency]
    public VerseGuideWorkItem VerseGuideWorkItem
    {
      get { return this.workItemParent; }
      set { this.workItemParent = value; }
    }

    public override void OnViewReady()
    {
      View.SetBibleReference(VerseGuideWorkItem.ChosenBibleReference);
    }

    #region Model to TreeView

    /// <summary>
    /// Builds a DataTable of the chapters and verses of the current book
    /// from the current Bible.
    /// </summary>
    internal DataTable GetTableOfChapterVerses()
    {
      // Uses BibleList.Current, so the result follows whichever Bible is current at the time of
      // the call.
      return GetTableOfChapterVerses(BibleList.Current);
    }

    /// <summary>
    /// Builds a DataTable of the chapters and verses of the current book
    /// from the given Bible.
    /// </summary>
    internal DataTable GetTableOfChapterVerses(BibleBase Bible)
    {
      DataTable table = new DataTable();
      try
      {
        #region Create Table
        table.Columns.AddRange(
            new DataColumn[] {
                        new DataColumn("ID", typeof(int)),
                        new DataColumn("ParentID", typeof(int)),
                        new DataColumn("ImageIndex", typeof(int)),
                        new DataColumn("Name",typeof(string)),
                        new DataColumn("BookID",typeof(int)),
                        new DataColumn("ChapterID",typeof(int)),
                        new DataColumn("VerseID",typeof(int)),
                        new DataColumn("BibleReference",typeof(string))
                      }
          );
        #endregion
        #region Populate Table
        // MyIdentity numbers every row of the table, chapters and verses alike, in the order they
        // are added, starting at 1.
        int MyIdentity = 1;
        Dictionary<int, int?> versesForBook = Bible.GetListofVersesForBook(this.WorkItem.Reference); 
        int BookID = this.WorkItem.Reference.BookID;

        foreach (KeyValuePair<int, int?> versesOfChapter in versesForBook)
        {
          // Chapter rows get ParentID -1, ImageIndex 0, a one-based display name and VerseID 0.
          // For example, key 0 with 3 verses yields a chapter row with ID 1 named "1", then verse
          // rows with IDs 2, 3 and 4 named 1, 2 and 3 and with VerseID 0, 1 and 2, and the next
          // chapter starts at ID 5.
          int ChapterGlobal = MyIdentity++;
          BibleReference chapterReference = new BibleReference(BookID, versesOfChapter.Key, 0);
          table.Rows.Add(
                          new object[] {
                                    ChapterGlobal,
                                    -1,
                                    0,
                                    (versesOfChapter.Key+1).ToString(),
                                    BookID,
                                    versesOfChapter.Key,
                                    0
                                      ,chapterReference.UniqueIDOfReference
                          }
                      );
          // b runs from 1 to the verse count inclusive. A null count makes the bound 0, so that
          // chapter gets no verse rows.
          for (int b = 1; b < (versesOfChapter.Value.HasValue ? (versesOfChapter.Value + 1) : 0); b++)
          {
            BibleReference verseReference = new BibleReference(BookID, versesOfChapter.Key, b - 1);
            table.Rows.Add(
                            new object[] {
                                          MyIdentity++,
                                          ChapterGlobal,//Global Identity in this func
                                          1,
                                          b,
                                          BookID,
                                          versesOfChapter.Key,
                                          b-1
                                          ,verseReference.UniqueIDOfReference
                            }
                        );
          }
        }
        #endregion
      }
      catch(Exception ex)
      {
        // Any failure is rethrown wrapped in a new Exception named after this method, with the
        // original kept as the inner exception.
        throw new Exception("GetTableOfChapterVerses", ex);
      }

      return table;
    }
    #endregion
  }
}
