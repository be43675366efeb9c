/*
 * Builds the book-and-chapter tree as one flat self-referencing table and hands it to the view for
 * binding. The tree is refilled whenever a forced book/chapter selection event arrives on the UI
 * thread. Book rows use their list index as ID. Chapter rows point to that index through ParentID.
 */
using System;
using System.Data;
using Bible.Core.CommonUI.CAB;
using Bible.SmartParts.Properties;
using Microsoft.Practices.CompositeUI.EventBroker;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.BibleTree
{
	public class BibleTreePresenter : Presenter<IBibleTree>
	{
		private void FillTreeWithSelectedBible()
		{
			var dataTable = new DataTable();

			dataTable.Columns.AddRange(
				new[]{
						new DataColumn("ID", typeof(Int32)),
						new DataColumn("ParentID", typeof(Int32)),
						new DataColumn("ImageIndex", typeof(Int32)),
						new DataColumn("Name", typeof(String)),
						new DataColumn("Type", typeof(String)),
						new DataColumn("BookID", typeof(Int32)),
						new DataColumn("ChapterID", typeof(Int32))
					});

			int i = 0;
			// Chapter IDs start at 10000 so they stay apart from book IDs, which run from 0 up to
			// the book count minus one.
			int keyCount = 10000;
			int imageIndex = 0;

			foreach (string book in BookNames.Default.ShortBookNames)
			{
				// Books at index 39 and after get image 1 instead of 0, and chapters always use
				// image 2.
				if (i == 39) imageIndex = 1;
				dataTable.Rows.Add(i, -1, imageIndex, book, "B", i, 0);

				// ChaptersPerBook is read by the same index i, so it must follow the order of
				// ShortBookNames.
				for (int j = 0; j < BookNames.Default.ChaptersPerBook[i]; j++)
				{
					// Chapter names are 1-based but ChapterID keeps the 0-based j. For example,
					// the first chapter of book 0 gets ID 10000, ParentID 0, Name "1" and
					// ChapterID 0.
					dataTable.Rows.Add(keyCount++, i, 2, (j + 1).ToString(), "C", i, j);
				}
				i++;
			}

			View.SetBindingSource(dataTable);
		}

		#region event: force book chapter selected

		[EventSubscription("event://Core.ForceBookChapterSelected",
			ThreadOption = ThreadOption.UserInterface)]
		public void OnForceBookChapterSelected(object sender, ChapterSelectedArgs e)
		{
			try
			{
				View.SetChapterChoiceDefaults(e.Book, e.Chapter);
				FillTreeWithSelectedBible();
			}
			catch (Exception err)
			{
				// Wraps any failure with the handler name and rethrows it.
				throw new Exception("OnForceBookChapterSelected", err);
			}
		}
		
		#endregion
	}
}
