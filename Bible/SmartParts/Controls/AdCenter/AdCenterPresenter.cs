/*
 * Presents the ad-center view inside the shared "BibleWorkSpace" workspace. On load it shows an
 * instruction box. A globally published community-link click brings the view to the front and
 * sends its browser to the link. A URL click that arrives while this view is in front hands focus
 * to the workspace's first smart part and then publishes the URL again on the global topic. The
 * workspace is looked up by name from the root work item and cached, and the community-link
 * handler moves itself onto the view's UI thread when it is called from another thread.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Commands;
using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.Core.Events;
using Microsoft.Practices.CompositeUI.Services;
using Bible.Constants;
using System.Windows.Forms;
using Bible.Core.Common;
namespace Bible.SmartParts.Controls.AdCenter
{
    public class AdCenterPresenter : Presenter<IAdCenter>
    {
        /// <summary>
        /// Matches the signature of OnBibleCommunityClicked so that Control.Invoke can call that
        /// handler again on the control's own thread.
        /// </summary>
        private delegate void BibleCommunityLinkArgsDelegate(object sender,BibleCommunityLinkArgs e);
        #region Events

        /// <summary>
        /// Published globally under the same topic that OnBibleURLClick subscribes to, so the
        /// republished click is also delivered to that handler.
        /// </summary>
        [EventPublication("event://Core.BibleURLClick", PublicationScope.Global)]
        public event EventHandler<UrlArgs> OnBibleURLClicked;
        #endregion


        private IWorkspace workspace = null;
        /// <summary>
        /// Resolved from the root work item's Workspaces collection on first access and then
        /// cached. If the lookup yields null, it is tried again on the next access.
        /// </summary>
        public IWorkspace Workspace
        {
            get
            {
                if (workspace == null)
                {
                    workspace = base.WorkItem.RootWorkItem.Workspaces["BibleWorkSpace"];
                }
                return workspace;
            }
        }

        public override void OnViewReady()
        {
            string strInfoText = string.Format(@"<div class=infobox>{0}</div>", "Click a <span style='color:blue;'><u>blue underlined</u></span> Bible Community link at the top of this form.");
            // The view renders the HTML by way of a local file rather than setting it directly.
            View.LoadHtmlIntoBrowserViaLocalFile(strInfoText);
        }

        [EventSubscription("event://Core.BibleCommunityLinkClick", ThreadOption.UserInterface)]
        public void OnBibleCommunityClicked(object sender, BibleCommunityLinkArgs e)
        {
            try
            {
                // When the view is not a Control, nothing is activated or navigated and the event
                // is dropped.
                Control con = this.View as Control;
                if (con != null)
                {
                    // Invoke runs this same method with the same sender and args on the control's
                    // thread. There InvokeRequired is false, so the activation and navigation
                    // branch runs.
                    if (!con.InvokeRequired)
                    {
                        // The view is activated only when another smart part is in front, so
                        // repeated clicks just navigate.
                        if (View != Workspace.ActiveSmartPart as IAdCenter)
                        {
                            Workspace.Activate(this.View);
                        }
                        ShowAdWebSite(e.BibleCommunityLink);
                    }
                    else
                    {
                        con.Invoke(
                    new BibleCommunityLinkArgsDelegate(this.OnBibleCommunityClicked),
                    new object[] { sender, e }
                    );

                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure, including one raised inside the marshalled call, is rethrown with
                // the method signature as its message.
                throw new Exception("public void OnBibleCommunityClicked(object sender, BibleCommunityLinkArgs e)",ex);
            }
        }

        [EventSubscription("event://Core.BibleURLClick", ThreadOption.UserInterface)]
        public void OnBibleURLClick(object sender, UrlArgs e)
        {
            try
            {
                // The handler acts only while the ad center is the active smart part. Otherwise
                // the click is left to the other subscribers of the topic.
                if (View == Workspace.ActiveSmartPart as IAdCenter)
                {
                    // Brings the workspace's first smart part to the front, so the URL is shown
                    // there instead of in the ad view.
                    Workspace.Activate(Workspace.SmartParts[0]);
                    System.Threading.Thread.Sleep(100); //Provide a split-second delay to allow workspace to sync properly.
                    // Publishes again with the original sender and UrlArgs unchanged.
                    OnBibleURLClicked(sender, e);
                }
            }
            catch (Exception ex)
            {

                throw new Exception("OnBibleURLClick",ex);
            }
            
        }

        /// <summary>
        /// Any link whose Href contains "google", in any letter case, is ignored. Every other link
        /// is passed to the view's Navigate.
        /// </summary>
        private void ShowAdWebSite(BibleCommunityLink Link)
        {
            if (Link.Href.ToLower().Contains("google"))
                return;
            View.Navigate(Link.Href);
        }
    }
}
