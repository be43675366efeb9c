/*
 * Shows ad area pages, either from HTML through a local file or by address.
 */
namespace Bible.SmartParts.Controls.AdCenter
{
    public interface IAdCenter
    {
        void LoadHtmlIntoBrowserViaLocalFile(string HTML);
        void Navigate(string URL);
    }
}
