/*
 * Small GDI+ drawing helpers that paint onto images they are given or onto new 16-by-16 bitmaps
 * for icons. The in-place helpers modify and return the same image object they received, so
 * callers see the change through their own reference.
 */
using System.Drawing;
using System.Drawing.Imaging;


namespace Bible.Core.Common
{
    public class ImageCreation
    {
        public static Bitmap OverLay(Bitmap Top, Bitmap Bottom)
        {
            Graphics gr = Graphics.FromImage(Bottom);
            // MakeTransparent changes Top itself; pixels matching Color.Transparent become
            // transparent before Top is drawn at the origin over Bottom.
            Top.MakeTransparent(Color.Transparent);
            gr.DrawImage(Top, 0, 0);
            gr.Dispose();
            return Bottom;
        }


        public static Image ColorReplace(Image SourceImage,
                                        Color SourceColor,
                                        Color ReplaceColor)
        {
            Graphics gr = Graphics.FromImage(SourceImage);

            ImageAttributes attr = new ImageAttributes();

            ColorMap colorMap = new ColorMap();

            colorMap.OldColor = SourceColor;
            colorMap.NewColor = ReplaceColor;

            attr.SetRemapTable(new ColorMap[] { colorMap });

            Rectangle rect = new Rectangle(0, 0, SourceImage.Width, SourceImage.Height);

            // Drawing the image onto itself through the remap table replaces only pixels whose
            // color equals SourceColor.
            gr.DrawImage(SourceImage, rect, 0, 0, SourceImage.Width,
              SourceImage.Height, GraphicsUnit.Pixel, attr);

            return SourceImage;
        }




        public static Image MakeSolidIconImage(Color Color)
        {
            Bitmap icon = new Bitmap(16, 16);
            Graphics g = Graphics.FromImage(icon);

            g.FillRectangle(new SolidBrush(Color.FromArgb(255, Color)), 0, 0, 16, 16);

            return icon;
        }

        public static Image MakeNumberIconImage(int number)
        {
            Bitmap icon = new Bitmap(16, 16);
            Graphics g = Graphics.FromImage(icon);

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            int PosX = 8;
            // A two-digit number starts near the left edge so both digits fit in the 16-pixel
            // width; a single digit starts at x 8.
            if (number >= 10) PosX = 1;

            g.DrawString(number.ToString(), new Font("Tahoma", 8), Brushes.Red, PosX, 0);

            return icon;
        }
    }
}
