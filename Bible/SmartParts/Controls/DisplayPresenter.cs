/*
 * Presenter base for display views: it publishes status messages on the global status-update event
 * topic, and it turns each hover event into a tooltip. Hover text is parsed by LinkAnalyzer. The
 * title and body then depend on the link kind. A Bible link shows a verse range taken from the
 * current Bible. Commentary, reference and Strong's links get a fixed "click link" body. The tip
 * is shown through the single tooltip controller instance. The current Bible reference and display
 * source are plain state kept for the view; the code here does not read them.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Bible.Core.Common;
using Bible.Core.CommonUI.CAB;
using Bible.Core.Events;
using Bible.SmartParts.Core.Commentaries;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.References.Base;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Core.Commentaries.Base;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls
{
	public class DisplayPresenter<TView> : Presenter<TView>
	{
		#region "Declarations"

		public enum DisplaySource
		{
			Search,
			CurrentReference
		}
		private BibleReference currentBibleReference = null;

		#endregion

		#region Events

		[EventPublication("event://Core.STATUSMESSAGEUPDATE", PublicationScope.Global)]
		public event EventHandler<StatusMessageArgs> OnStatusMessage;

		#endregion

		#region Properties

		public BibleReference CurrentBibleReference
		{
			get { return currentBibleReference; }
			set { currentBibleReference = value; }
		}

		/// <summary>
		/// Records whether the view shows search output or the chapter at the current reference;
		/// starts as CurrentReference.
		/// </summary>
		public DisplaySource CurrentDisplaySource = DisplaySource.CurrentReference;

		/// <summary>
		/// Runs on the UI thread because it drives the tooltip controller. Empty hover text first
		/// hides an active hint and then goes through the same checks as any other text. System
		/// hover messages and unknown link types return before any tip is built.
		/// </summary>
		[EventSubscription("event://Core.OnHover", ThreadOption = ThreadOption.UserInterface)]
		public void OnHover(object sender, HoverArgs e)
		{
            BibleToolTipController StaticHintManager = BibleToolTipController.Instance();
            if (e.HoverText == "" && StaticHintManager.DefaultController.Active)
                StaticHintManager.DefaultController.HideHint();

            if (LinkAnalyzer.IsSystemHoverMessage(e.HoverText))
                return;

            LinkAnalyzer LA = new LinkAnalyzer(e.HoverText);
            if (LA.LinkType == LinkType.UnKnown)
                return;
           
            string title = "";
            string body = "";
            switch (LA.LinkType)
            {
               
                case LinkType.Bible:
                    if (LA.BibleReference != null)
                    {
                        // The title is the reference's display text, two spaces, then the current
                        // Bible's long name. The body is that Bible's text for the referenced
                        // verse range.
                        title = string.Format("{0}  {1}", LA.BibleReference.TextBibleReferenceForDisplay, BibleList.Current.BibleInfo.LongName);
                        body = BibleList.Current.GetVerseRange(LA.BibleReference);
                    }
                    break;

                case LinkType.COM:

                    if (LA.Commentary != null)
                    {
                        title = LA.Commentary.CommentaryInfo.LongName;
                        
                        body = " Click link for full text.";
                    }
                    break;

                case LinkType.REF:

                    if (LA.Reference != null)
                    {
                        title = LA.Reference.ReferenceInfo.LongName;
                        body = " Click link for full text.";
                    }
                    break;

                case LinkType.STRONG:
                    title = "Strong's Reference: #" + LA.StrongID;
                    body = " Click link for full text.";
                    break;
            }
            // The title stays empty when no case matched or the parsed object was null, and then
            // no tip is shown. HTML tags are stripped from the body before it is shown.
            if (title != "")
                StaticHintManager.ShowSuperTip(title, HTMLStripper.StripHTMLTags(body));
		}

		#endregion

		#region Methods

		/// <summary>
		/// Raises the status event with the given progress and no warning. The other two overloads
		/// fix progress at 100.
		/// </summary>
		public void FireOnStatusMessage(string Message, int PercentDone)
		{
            OnStatusMessage(this, new StatusMessageArgs(Message, PercentDone, false));
		}

		public void FireOnStatusMessage(string Message)
		{
            FireOnStatusMessage(Message, 100);
		}

        public void FireOnStatusMessage(string Message, bool ShowWarning)
        {
            OnStatusMessage(this, new StatusMessageArgs(Message, 100, ShowWarning));
        }
		#endregion
	}
}
