using Bible.Core.CommonUI.CAB;

namespace Bible.SmartParts.Controls.CommunityLinksView
{
    public class CommunityLinksPresenter : Presenter<ICommunityLinks>
    {
        /// <summary>
        /// The community strip shows the community page of a book chosen at random
        /// </summary>
        public override void OnViewReady()
        {
            // ShowRandomAd does nothing when offline, so the strip then stays blank.
            View.ShowRandomAd();
        }
    }
}
