/*
 * Shows a borderless, topmost window with the program name and a loading line while startup work
 * runs, and closes it afterwards. ShowSplashScreen and HideSplashScreen share the static splash
 * field, so they are called as a pair on the UI thread.
 */
using System.Drawing;
using System.Windows.Forms;
using Bible.Constants;

namespace Bible.Core.CommonUI.Splash
{
    /// <summary>
    /// The window shown while the program loads its resources
    /// </summary>
    public class BibleMaxSplashForm : Form
    {
        private static BibleMaxSplashForm splash;

        public BibleMaxSplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(400, 150);
            ShowInTaskbar = false;
            TopMost = true;

            Label lblName = new Label();
            lblName.Dock = DockStyle.Fill;
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblName.Font = new Font(FontFamily.GenericSansSerif, 16);
            lblName.Text = AppConfigNames.ApplicationName() + "\nLoading...";
            Controls.Add(lblName);
        }

        public static void ShowSplashScreen()
        {
            splash = new BibleMaxSplashForm();
            splash.Show();
            // DoEvents lets the window paint before the caller goes on with blocking load work.
            Application.DoEvents();
        }

        public static void HideSplashScreen()
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }
    }
}
