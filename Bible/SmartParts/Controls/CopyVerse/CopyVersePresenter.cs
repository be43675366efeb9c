/*
 * Presenter for the copy-verses window. TextToCopy builds the verse range from the view's current
 * choices. A background worker renders that same text as an HTML preview. Copy puts it on the
 * clipboard as HTML or plain text, Save writes it stripped to a file, and CopyToNotes publishes it
 * as an event. Each of these three actions then closes the window through the work item's display
 * window.
 */
using System;
using Bible.Core.CommonUI.CAB;
using Bible.Core.Events;
using Bible.Core.Common;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.ObjectBuilder;
using Bible.SmartParts.Core.Bibles;
using System.ComponentModel;
using System.IO;

namespace Bible.SmartParts.Controls.CopyVerse
{
	public class CopyVersePresenter : Presenter<ICopyVerse>
	{
		/// <summary>
		/// Fires when 'add copy verse to notes' is clicked
		/// </summary>
		[EventPublication("event://Core.AddCopyVerseToNote")]
		public event EventHandler<SimpleTextArgs> AddCopyVerseToNote;

		private readonly BackgroundWorker worker = new BackgroundWorker();

		public CopyVersePresenter()
		{
			// Builds the verse range on the worker thread. It reads the view's choices there, and
			// the finished text is passed as the result.
			worker.DoWork += (sender, e) =>
								 {
									 e.Result = TextToCopy;
								 };

			// Hands the finished text to the view's HTML preview.
			worker.RunWorkerCompleted += (sender, e) =>
											 {
												 View.SetHTMLView(e.Result.ToString());
											 };
		}

		public override void OnViewReady()
		{
			SetUIDefaults();
		}

		private CopyVerseWorkItem workItem;

		[Dependency]
		public CopyVerseWorkItem WorkItem
		{
			get { return workItem; }
			set { workItem = value; }
		}
   
		private void SetUIDefaults()
		{
			// Starts the view on the book and chapter held by the injected work item.
			View.SetDefaultChoices(WorkItem.BookChoice, WorkItem.ChapterChoice);
		}

		#region Actions

		[CommandHandler("command://CopyVersesConstants.VerseCopyCancel")] //CompositeUI
		public void OnCancel(object sender, EventArgs e)
		{
			WorkItem.DisplayWindow.Close(View);
		}

		[CommandHandler("command://CopyVersesConstants.Copy")] //CompositeUI
		public void OnCopy(object sender, EventArgs e)
		{
			// HTML goes to the clipboard only when the look-and-feel option is set and the current
			// Bible is not Unicode Asian. Otherwise the text is stripped of tags and copied as
			// Unicode text.
			if (View.KeepLookAndFeelHTMLFormat && 
				!BibleList.Current.BibleInfo.isUnicodeAsian)
			{
				ClipBoardHelper.CopyHtmlToClipBoard(TextToCopy);
			}
			else Clipboard.SetText(HTMLStripper.StripHTMLTags(TextToCopy), TextDataFormat.UnicodeText);

			WorkItem.DisplayWindow.Close(View);
		}

		[CommandHandler("command://CopyVersesConstants.Save")] //CompositeUI
		public void OnSave(object sender, EventArgs e)
		{
			// An empty or null path writes no file, but the window still closes.
			var strFilePath = View.SaveFileName();
         if (!string.IsNullOrEmpty(strFilePath))
			{
				StreamWriter sw = File.CreateText(strFilePath);
				sw.Write(HTMLStripper.StripHTMLTags(TextToCopy));
				sw.Close();
			}

			WorkItem.DisplayWindow.Close(View);
		}

		/// <summary>
		/// Computed anew on every read from the view's current settings, so each action copies what
		/// the view shows at that moment.
		/// </summary>
		string TextToCopy
		{
			get
			{
				return BibleList.Current.GetVerseRange(
					View.From,
					View.To,
					View.ShortBookNames,
					View.IncludeVerseReference,
					View.IncludeTranslationReference,
					View.KeepLookAndFeelHTMLFormat,
					View.BibleReferenceDelimiterType);
			}
		}

		[CommandHandler("command://CopyVersesConstants.CopyToNotes")] //CompositeUI
		public void OnCopyToNotes(object sender, EventArgs e)
		{
			AddCopyVerseToNote(this, new SimpleTextArgs( TextToCopy));
			WorkItem.DisplayWindow.Close(View);
		}

		public void UpdateHTMLView()
		{
			// A request made while a render is still running is dropped, not queued.
			if(!worker.IsBusy)	worker.RunWorkerAsync();
		}
               
		#endregion
	}
}
