/*
 * Grabs the primary screen into a bitmap and writes it to the given path as a JPEG. It first
 * yields to pending window messages and pauses half a second. It then opens a device context for
 * the whole display and wraps it in a Graphics. Through GDI BitBlt it block-copies a region the
 * size of the primary screen, starting at the origin, into a compatible bitmap. Every failure in
 * capture or saving is swallowed, so the caller gets no signal when no file is written.
 */
using System;
using System.Drawing.Imaging;

namespace Bible.Core.Common
{
    public class CaptureScreen
    {
        /// <summary>
        /// GDI raster operation that copies the source pixels unchanged into the destination.
        /// </summary>
        private const uint SRCCOPY = 0x00CC0020;

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDst, int xDst, int yDst, int cx, int cy, IntPtr hdcSrc, int xSrc, int ySrc, uint ulRop);

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern IntPtr CreateDC(string strDriver, string strDevice, string strOutput, IntPtr pData);

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);
       
        public static void CaptureUserScreen(string ScreenImagePath)
        {
            //gives the screen a little time to refresh
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(500);

            // display keeps the handle from CreateDC, so finally can delete it even after dc1 is
            // reused for the GetHdc handle below.
            IntPtr display = IntPtr.Zero;
            System.Drawing.Graphics gfxDesktop = null;
            System.Drawing.Bitmap bmpScreen = null;
            System.Drawing.Graphics gfxScreen = null;
            try
            {
                IntPtr dc1 = CaptureScreen.CreateDC("DISPLAY", null, null, IntPtr.Zero);
                display = dc1;
                gfxDesktop = System.Drawing.Graphics.FromHdc(dc1);

                bmpScreen = new System.Drawing.Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, gfxDesktop);
                gfxScreen = System.Drawing.Graphics.FromImage(bmpScreen);

                // Each GetHdc must be paired with ReleaseHdc before that Graphics is used or
                // disposed again, which is why both are released right after the copy.
                dc1 = gfxDesktop.GetHdc();
                IntPtr dc2 = gfxScreen.GetHdc();

                CaptureScreen.BitBlt(dc2, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, dc1, 0, 0, SRCCOPY);

                gfxDesktop.ReleaseHdc(dc1);
                gfxScreen.ReleaseHdc(dc2);

                try
                {
                    if (System.IO.File.Exists(ScreenImagePath))
                    {
                        System.IO.File.Delete(ScreenImagePath);
                    }
                    bmpScreen.Save(ScreenImagePath, ImageFormat.Jpeg);
                }
                catch
                {
                }
            }
            catch
            {
            }
            finally
            {
                if (gfxScreen != null) gfxScreen.Dispose();
                if (bmpScreen != null) bmpScreen.Dispose();
                if (gfxDesktop != null) gfxDesktop.Dispose();
                if (display != IntPtr.Zero) CaptureScreen.DeleteDC(display);
            }
        }
    }
}
