/*
 * Presenter for the user's verse lists. For the Bible named in the view, it loads a dataset of
 * lists and their verse rows from the domain service and binds it to the view. It renders the
 * selected list as an HTML report. The dataset field is replaced whenever the Bible changes.
 * Adding, duplicate checks and copying all work on whichever dataset is loaded at that moment. The
 * current data is saved before each switch.
 */
using System;
using Bible.Core.CommonUI.CAB;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bible.Core;
using Bible.Core.Events;
using DevExpress.XtraEditors;
using Microsoft.Practices.ObjectBuilder;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Common;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Commands;

namespace Bible.SmartParts.Controls.VerseList
{
	#region presenter

	public class VerseListPresenter : Presenter<IVerseList>
	{
		private VerseListDomain verseListDomain;

		private VerseListWorkItem workItem;

		[ServiceDependency]
		public VerseListWorkItem VerseListWorkItem
		{
			get { return workItem; }
			set { workItem = value; }
		}
				
		[ServiceDependency]
		public VerseListDomain VerseListDomain
		{
			get {
				return verseListDomain;
			}
			set { verseListDomain = value; }
		}
        
		/// <summary>
		/// Starts empty and is replaced by the domain's dataset once the view is ready.
		/// </summary>
		private VerseListDataset dataset = new VerseListDataset();
		
		public override void OnViewReady()
		{
			View.SetTLADataSource(BibleList.Instance.BibleTLAsInstalled, BibleList.Current.BibleInfo.ShortName);
			PopulateFormWithBibleChoice(BibleList.Current.BibleInfo.ShortName);
		}

		#region actions

		[CommandHandler("command://CommandVerseLists.Save")]
		public void OnSave(object sender, EventArgs e)
		{
			Save();
		}

		[CommandHandler("command://CommandVerseLists.Copy")]
		public void OnCopy(object sender, EventArgs e)
		{
			var sb = new System.Text.StringBuilder();
			if (View.SelectedVerseList != null)
			{
				sb.AppendLine(View.SelectedVerseList.ListName);
				// The description line is added only when the list has one.
				if(!View.SelectedVerseList.IsDescriptionNull())sb.AppendLine(View.SelectedVerseList.Description);
				if (dataset.VerseListDetail != null)
				{
					foreach (DataRow rec in View.SelectedVerseList.GetVerseListDetailRows())
					{
						// Each verse becomes its reference and text joined by a tab.
						sb.AppendFormat("{0}\t{1}\n", rec["DisplayReference"], rec["DisplayText"]);
						sb.AppendLine();
					}
				}
				Clipboard.SetText(sb.ToString(), TextDataFormat.Text);
			}
		}

		[CommandHandler("command://CommandVerseLists.BibleChanged")]
		public void OnBibleChanged(object sender, EventArgs e)
		{
			// Saves the current Bible's lists before loading the newly chosen Bible's dataset.
			Save();
			PopulateFormWithBibleChoice(View.BibleTLA);
		}

		[CommandHandler("command://CommandVerseLists.VersesToBeAdded")]
		public void OnVerseAdded(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(View.VersesToBeAdded)) return;

			// A null result means the typed text did not parse as a reference. That case is
			// reported through ShowBadFormattedBibleReference.
			var reference = BibleReference.GetBibleReference(View.VersesToBeAdded);

			if (reference != null)
			{
				// add verse to list
				try
				{
					foreach(var verse in reference.Verses)
					{
						// Filter for rows already in the list. For example, verse 16 of a
						// reference whose BookID is 43 and ChapterID is 3 gives "Book=43 and
						// Chapter=3 and Verse=16 and ListFK='<list guid>'". With no list selected,
						// Guid.Empty stands in for the key.
						var checkExists = String.Format("Book={0} and Chapter={1} and Verse={2} and ListFK='{3}'",
									reference.BookID, reference.ChapterID, verse, View.SelectedVerseList == null ? Guid.Empty : View.SelectedVerseList.ListPK);

						// Only verses not already in the selected list are added, so entering the
						// same reference twice adds nothing.
						if (dataset.VerseListDetail.Select(checkExists).Length == 0)
						{
							if (View.SelectedVerseList != null)
							{
								VerseListDataset.VerseListDetailRow newItem = dataset.VerseListDetail.NewVerseListDetailRow();
								newItem.ListDetailPK = Guid.NewGuid();
								newItem.Book = reference.BookID;
								newItem.Chapter = reference.ChapterID;
								newItem.Verse = verse;
								BibleReference verseRef = new BibleReference(newItem.Book, newItem.Chapter, verse);
								newItem.DisplayReference = verseRef.TextBibleReferenceForDisplayWithVerse;
								// The verse text is taken from the Bible chosen in the view, not
								// from the current Bible.
								newItem.DisplayText = BibleList.Instance.GetByShortName(View.BibleTLA).GetSingleVerse(verseRef);
								
								newItem.ListFK = View.SelectedVerseList.ListPK;
								dataset.VerseListDetail.AddVerseListDetailRow(newItem);
							}
							else
							{
								// With no list selected, this message appears once for each new
								// verse in the reference.
								XtraMessageBox.Show(
									   "Please select/create a Verse List from the left first.",
									   "Slect Verse List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						// The dataset is saved after every verse, added or not.
						dataset.Save();
					}
				}
				catch (Exception ex)
				{
					Bible.Core.Error.ReportError.Show("MyVerseLists", ex);
				}
			}
			else
			{
				View.ShowBadFormattedBibleReference(View.VersesToBeAdded);
			}
		}

		
		[CommandHandler("command://CommandVerseLists.UpdateHTMLReport")] // CompositeUI
		public void OnVerseListChosen(object sender, EventArgs e)
		{
			View.SetHTMLReport(GetHTML(View.SelectedVerseList));
		}

		//Implementation

		private void Save()
		{
			View.CloseAllEditors();
			
			try
			{
				// Saves through the domain service and then redraws the report. Errors are shown
				// to the user and not rethrown.
				verseListDomain.Save();
				View.SetHTMLReport(GetHTML(View.SelectedVerseList));
			}
			catch (Exception ex)
			{
				Bible.Core.Error.ReportError.Show("MyVerseLists", ex);
			}
		}
        
		private void PopulateFormWithBibleChoice(string BibleTLA)
		{
			// Replaces the shared dataset, so later adds and copies use this Bible's data.
			dataset = verseListDomain.GetVerseListDataset(BibleTLA);
			View.SetVerseListDataSource(dataset);

			View.SetHTMLReport(GetHTML(View.SelectedVerseList));
		}

		private string GetHTML(VerseListDataset.VerseListRow list)
		{
			// No selection gives an empty report.
			if (list == null) return string.Empty;

			var sb = new System.Text.StringBuilder();

			var description = "";
			if (!list.IsDescriptionNull())
				description = list.Description;

			// The heading shows the list name with the description in a span. A null description
			// becomes empty text.
			sb.AppendFormat("<h2>{0}<br><span>{1}</span></h2>", list.ListName, description);

			if (list.GetVerseListDetailRows().Length > 0)
			{
				foreach (var row in list.GetVerseListDetailRows())
				{
					// Rows missing a reference or a text are left out of the report.
					if (!row.IsDisplayReferenceNull() && !row.IsDisplayTextNull())
						sb.AppendFormat("{0} {1}<br>", row.DisplayReference,
										row.DisplayText);

				}
			}

			return sb.ToString();
		}

		#endregion
	}

	#endregion
}
