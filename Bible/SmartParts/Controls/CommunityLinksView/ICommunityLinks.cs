/*
 * Defines a view that can show a randomly chosen ad.
 */
namespace Bible.SmartParts.Controls.CommunityLinksView
{
    public interface ICommunityLinks
    {
        void ShowRandomAd();
    }
}
