/*
 * Supplies every menu and button picture as a 16 by 16 pixel image built fresh on each read, with
 * no image data loaded from any resource stream. Bitmap getters call Blank and Icon getters call
 * BlankIcon, which turns a Blank bitmap into an icon handle. Nothing is cached, so each access
 * allocates a new GDI+ object that then belongs to the caller.
 */
using System.Drawing;

namespace Bible.SmartParts.Properties
{
    /// <summary>
    /// The pictures of the menus and buttons. The art was not shipped: each is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each getter below returns a new object on every read, so two reads of the same name
        /// never give the same instance; a caller that needs one image should keep the reference it
        /// got rather than read the property again.
        /// </summary>
        internal static Bitmap Backward { get { return Blank(); } }
        internal static Bitmap BookArrow { get { return Blank(); } }
        internal static Bitmap bookmark { get { return Blank(); } }
        internal static Bitmap cd { get { return Blank(); } }
        /// <summary>
        /// Icon properties go through BlankIcon instead of Blank because their type is Icon, which
        /// a Bitmap cannot be cast to.
        /// </summary>
        internal static Icon CDICON { get { return BlankIcon(); } }
        internal static Bitmap CDSmall { get { return Blank(); } }
        internal static Bitmap Copy { get { return Blank(); } }
        internal static Bitmap CopyVerses { get { return Blank(); } }
        internal static Bitmap Document { get { return Blank(); } }
        internal static Bitmap download { get { return Blank(); } }
        internal static Bitmap DownloadSmall { get { return Blank(); } }
        internal static Bitmap Excel { get { return Blank(); } }
        internal static Icon FILE_TEXT { get { return BlankIcon(); } }
        internal static Bitmap Forward { get { return Blank(); } }
        internal static Icon GeoMap { get { return BlankIcon(); } }
        internal static Bitmap HighLightPen { get { return Blank(); } }
        internal static Icon Info { get { return BlankIcon(); } }
        internal static Icon Info1 { get { return BlankIcon(); } }
        internal static Bitmap Interlinear { get { return Blank(); } }
        internal static Bitmap LinePerVerseNoReferences { get { return Blank(); } }
        internal static Bitmap LinePerVerseReferenceFar { get { return Blank(); } }
        internal static Bitmap LinePerVerseReferenceUnder { get { return Blank(); } }
        internal static Icon Network_File_Server { get { return BlankIcon(); } }
        internal static Bitmap OpenBook1 { get { return Blank(); } }
        internal static Bitmap paste { get { return Blank(); } }
        internal static Bitmap Pen { get { return Blank(); } }
        internal static Icon PenBinderBook { get { return BlankIcon(); } }
        internal static Bitmap Plus2 { get { return Blank(); } }
        internal static Bitmap Print { get { return Blank(); } }
        internal static Bitmap PrintPreview { get { return Blank(); } }
        internal static Bitmap RedX { get { return Blank(); } }
        internal static Bitmap RepeatHS { get { return Blank(); } }
        internal static Bitmap saveHS { get { return Blank(); } }
        internal static Bitmap Script { get { return Blank(); } }
        internal static Icon Search { get { return BlankIcon(); } }
        internal static Bitmap SearchLight { get { return Blank(); } }
        internal static Bitmap StoporDelete { get { return Blank(); } }
        internal static Bitmap TopicGuide { get { return Blank(); } }
        internal static Bitmap TwoPeople { get { return Blank(); } }
        internal static Icon VerseGuideICO { get { return BlankIcon(); } }
        internal static Bitmap VerseParagraph { get { return Blank(); } }
        internal static Bitmap Warning { get { return Blank(); } }
        internal static Bitmap Web { get { return Blank(); } }
        internal static Bitmap Word { get { return Blank(); } }
        internal static Bitmap Zoom { get { return Blank(); } }

        private static Bitmap Blank()
        {
            // A new Bitmap(16, 16) uses 32 bits per pixel with alpha, and all its pixels start at
            // zero, so the image is fully transparent.
            return new Bitmap(16, 16);
        }

        private static Icon BlankIcon()
        {
            // GetHicon copies the pixels into a separate icon handle, so disposing the bitmap when
            // the using block ends leaves the returned Icon usable.
            using (Bitmap blank = Blank())
                return Icon.FromHandle(blank.GetHicon());
        }
    }
}
