using System.Drawing;

namespace Bible.SmartParts.Properties
{
    /// <summary>
    /// The pictures of the menus and buttons. The art was not shipped: each is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Warning { get { return Blank(); } }

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
