/*
 * Presents a bookmark list held in a BookmarkDataTable through an IBookmark view, turning CAB
 * commands and events into edits of that table. UpdateDisplayBindings loads the table from
 * BookmarkDomain and binds it to the view. Adds, deletes and edits change only the bound rows in
 * memory, and only Save or application closing write the table back. Navigation publishes the
 * view's selected reference as a global chapter selection. The table stays null until OnViewReady
 * runs, so AddItem does nothing before then.
 */
using System;

using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;

using Bible.SmartParts.Controls.Bookmark;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.Delgates;
using Bible.SmartParts.Properties;

using Bible.Core.CommonUI.CAB;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.Bookmark
{
    public class BookmarkPresenter : Presenter<IBookmark>
    {
        /// <summary>
        /// The value is stored as an int in each new row, so folder rows carry 0 and bookmark rows
        /// carry 1.
        /// </summary>
        public enum ItemType { Folder = 0, Item = 1 };

        /// <summary>
        /// Shared by every handler and replaced by a fresh table from BookmarkDomain on each
        /// UpdateDisplayBindings, so rows changed but not saved before a reload are dropped.
        /// </summary>
        private BookmarkDataSet.BookmarkDataTable table;

        #region Event Publications

        /// <summary>
        /// Global scope lets subscribers outside this work item receive the book and chapter IDs of
        /// a navigated bookmark.
        /// </summary>
        [EventPublication("event://Core.NewChapterSelected", PublicationScope.Global)]
        public event EventHandler<ChapterSelectedArgs> ChapterSelected;

        #endregion Event Publications

        #region Public Methods

        /// <summary>
        /// Command handlers must be public so that the CAB can wire them up.
        /// </summary>
        [CommandHandler("command://NavigateToSelectedBookmark")]
        public void OnNavigateToSelectedBookmark(object sender, EventArgs e)
        {
            if (!View.IsLoading && View.SelectedBibleReference != null)
            {
                BibleReference br = View.SelectedBibleReference;
                if (br!= null)
                    ChapterSelected(this, new ChapterSelectedArgs(br.BookID, br.ChapterID));
            }
        }

        [CommandHandler("command://NavigateToSelectedBookmark.AddBookmark")]
        public void OnAddBookmark(object sender, EventArgs e)
        {
            AddItem(ItemType.Item);
        }

        [CommandHandler("command://NavigateToSelectedBookmark.AddFolder")]
        public void OnAddFolder(object sender, EventArgs e)
        {
            AddItem(ItemType.Folder);
        }

        [CommandHandler("command://NavigateToSelectedBookmark.Save")]
        public void OnSave(object sender, EventArgs e)
        {
            // Edits are committed in the view before Save writes the table, then reloads and
            // rebinds it, which also moves the view back to the first row.
            View.CommitEdits();
            Save();
        }

        [CommandHandler("command://NavigateToSelectedBookmark.DeleteSelected")]
        public void OnDeleteSelected(object sender, EventArgs e)
        {
            BookmarkDataSet.BookmarkRow bookRow = View.GetCurrentRow();

            if (bookRow != null)
            {
                // Under ADO.NET rules, a row added since the last load is removed at once, while a
                // loaded row is only marked deleted until the table is saved.
                bookRow.Delete();
            }
        }

        [EventSubscription("event://Core.ApplicationClosing", ThreadOption.UserInterface)]
        public void OnApplicationClosing(object sender, EventArgs e)
        {
            try
            {
                BookmarkDomain.Save(table);
            }
            catch (Exception ex)
            {
                throw new Exception("OnApplicationClosing", ex);
            }
        }

        [EventSubscription("event://Core.AddBookMarkFromExternalSource", ThreadOption.UserInterface)]
        public void OnAddBookMarkFromExternalSource(object sender, EventArgs e)
        {
            try
            {
                // If the view is a WinForms control and the caller is on another thread, the
                // handler re-invokes itself through Invoke so AddItem runs on the control's
                // thread. A view that is not a Control is skipped.
                System.Windows.Forms.Control control = View as System.Windows.Forms.Control;
                if (control != null)
                    if (!control.InvokeRequired)
                    {
                        AddItem(ItemType.Item);
                    }
                    else
                    {
                        control.Invoke(new DelegateEventArgs(OnAddBookMarkFromExternalSource), new object[] { sender, e });
                    }
            }
            catch (Exception ex)
            {
                throw new Exception("OnAddBookMarkFromExternalSource", ex);
            }
        }
        #endregion

        #region Non Public Methods

        public void AddItem(ItemType itemType)
        {
            // Any exception while adding is caught and discarded without a message.
            try
            {
                if (table != null)
                {
                    BookmarkDataSet.BookmarkRow newRow;
                    if (itemType == ItemType.Item)
                    {
                        // New bookmarks start at the user's current book and chapter from
                        // UserPrefs, with placeholder text, while folders use -1 for both.
                        newRow = table.AddBookmarkRow(0, UserPrefs.Default.Book, UserPrefs.Default.Chapter, "Edit Me", null, null, null, null, (int)itemType);
                        newRow.Comment = "Edit this description";
                    }
                    else
                    {
                        newRow = table.AddBookmarkRow(0, -1, -1, "Edit Folder Name", null, null, null, null, (int)itemType);
                        newRow.Comment = "Edit Folder Name";
                    }
                    View.MoveLast();
                }
            }
            catch { };
        }

        public override void OnViewReady()
        {
            UpdateDisplayBindings();
        }

        /// <summary>
        /// Called when the view is ready and after each save; it reloads the table, rebinds it and
        /// selects the first row.
        /// </summary>
        public void UpdateDisplayBindings()
        {
            table = BookmarkDomain.GetBookmarkTable();

            View.SetBindingSource(table);
            View.MoveFirst();
        }

        public void Save()
        {
            BookmarkDomain.Save(table);
            UpdateDisplayBindings();
        }

        #endregion Non Public Methods
    }

}
