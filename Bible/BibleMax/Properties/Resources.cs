/*
 * Gives the menu and button pictures as properties. Every getter goes through Blank, so each read
 * returns a new 16 by 16 bitmap rather than one shared image. A caller that keeps a picture owns
 * that bitmap, and reading the same property twice gives two distinct objects.
 */
using System.Drawing;

namespace Bible.BibleMax.Properties
{
    /// <summary>
    /// The pictures of the menus and buttons. The art was not shipped: each is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Book { get { return Blank(); } }
        internal static Bitmap CheckUpdates { get { return Blank(); } }
        internal static Bitmap CopyVerses { get { return Blank(); } }
        internal static Bitmap FaceBook_16x16 { get { return Blank(); } }
        internal static Bitmap Help { get { return Blank(); } }
        internal static Bitmap InfoBlue { get { return Blank(); } }
        internal static Bitmap Map { get { return Blank(); } }
        internal static Bitmap PayPal { get { return Blank(); } }
        internal static Bitmap TopicGuide { get { return Blank(); } }
        internal static Bitmap TwoPeople { get { return Blank(); } }
        internal static Bitmap VerseGuide { get { return Blank(); } }
        internal static Bitmap ViewBibleCommentary { get { return Blank(); } }
        internal static Bitmap ViewBibleCommentaryReference { get { return Blank(); } }
        internal static Bitmap ViewBibleReference { get { return Blank(); } }
        internal static Bitmap ViewEmptyGrid { get { return Blank(); } }
        internal static Bitmap ViewJustBible { get { return Blank(); } }
        internal static Bitmap Web { get { return Blank(); } }
        internal static Bitmap WriteEmail { get { return Blank(); } }
        internal static Bitmap ZoomHS { get { return Blank(); } }
        internal static Bitmap _16android { get { return Blank(); } }
        internal static Bitmap _16apple_iphone { get { return Blank(); } }
        internal static Bitmap bookmark { get { return Blank(); } }

        private static Bitmap Blank()
        {
            // new Bitmap(16, 16) is 32-bit ARGB with every pixel zero, so the picture is fully
            // transparent. Its size matches the 16 by 16 icons that menus show.
            return new Bitmap(16, 16);
        }
    }
}
