namespace Bible.Core.CommonUI.Interfaces
{
    /// <summary>
    /// Marks a view that shows the pages of a resource
    /// </summary>
    public interface ICommonDisplayView
    {
        /// <summary>Shows the page (HTML)</summary>
        void LoadHtmlIntoBrowser(string HTML);

        /// <summary>Shows the page (HTML) through a file of the OKtoDelete folder, with the style sheet</summary>
        void LoadHtmlIntoBrowserViaLocalFile(string HTML);

        /// <summary>Scrolls the named anchor of the page into view</summary>
        void NamedLinkScrollIntoView(string namedLink);
    }
}
