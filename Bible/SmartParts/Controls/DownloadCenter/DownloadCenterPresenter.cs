/*
 * Runs the download-center view. When the view is ready it loads a welcome page whose address
 * comes from app settings, then fills in the download links once after a short delay. Download
 * events prepare the destination folder and remove any old copy of the file. The view then starts
 * the download if the machine is online, or shows an error otherwise. ExtractDownloadedResource
 * launches a downloaded file, pushes its window above all others and closes the view, and any
 * failure is shown to the user in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bible.Core.CommonUI.CAB;
using System.Diagnostics;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Commands;
using DevExpress.XtraEditors;
using Microsoft.Practices.ObjectBuilder;
using System.Configuration;
using Bible.Core.Common;
using System.Runtime.InteropServices;

namespace Bible.SmartParts.Controls.DownloadCenter
{
    public class DownloadCenterPresenter : Presenter<IDownloadCenter>
    {
        /// <summary>
        /// Win32 call that, with HWND_TOPMOST and the SWP flags below, lifts the launched program's
        /// window above all non-topmost windows.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowPos(IntPtr hwnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        [DllImport("user32.dll")]
        public static extern int BringWindowToTop(IntPtr hwnd);

        /// <summary>
        /// These values match the Win32 constants for SetWindowPos's insert-after handle.
        /// </summary>
        public IntPtr HWND_TOPMOST = new IntPtr(-1);
        public IntPtr HWND_NOTOPMOST = new IntPtr(-2);
        /// <summary>
        /// Combined as 0x0003, these tell SetWindowPos to ignore the x, y, cx and cy arguments, so
        /// the zeros passed in ExtractDownloadedResource keep the window's position and size.
        /// </summary>
        public int SWP_NOSIZE = 0x0001;
        public int SWP_NOMOVE = 0x0002;
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so PopulateForm can touch the view
        /// directly.
        /// </summary>
        Timer timer = new System.Windows.Forms.Timer();

        private DownloadItem currentDownloadItem;
        private DownloadCenterDomain domain;

        public override void OnViewReady()
        {
            try
            {
                View.ShowAdWebPage(ConfigurationManager.AppSettings["DownloadResourcesWelcomeURL"]);
                timer.Enabled = true;
                timer.Interval = 500; //.5 second delay
                // The handler fires 500 ms after the view is ready; PopulateForm stops the timer
                // on that first tick, so the links are set only once per start.
                timer.Tick += (object sender, EventArgs args) => { PopulateForm(); };
                timer.Start();
            }
            catch (Exception ex)
            {
                // The failure is wrapped with the method name and thrown on to the caller, not
                // shown here.
                throw new Exception("OnViewReady DownloadCenterPresenter", ex);
            }

        }

        private void PopulateForm()
        {
            // The timer is stopped before the view is touched so that a slow SetDownloadLinks
            // cannot be re-entered by a later tick.
            timer.Stop();
            timer.Enabled = false;
            View.SetDownloadLinks();
        }

        /// <summary>
        /// ObjectBuilder fills this property when the presenter is built.
        /// </summary>
        [Dependency]
        public DownloadCenterDomain Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        /// <summary>
        /// ThreadOption.UserInterface delivers the event on the UI thread, which is where the View
        /// calls below must run.
        /// </summary>
        [EventSubscription("event://DownloadResourceEvent", ThreadOption.UserInterface)]
        public void OnDownload(object sender, DownloadResourceArgs e)
        {
            // The item is kept so ExtractDownloadedResource can name its file in an error message.
            currentDownloadItem = e.DownloadItem;
            try
            {
                try
                {
                    //check for creation or removal of the source file (download file)
                    DirectoryInfo dir = new DirectoryInfo(e.DownloadItem.DestinationFolder);
                    if (!dir.Exists) dir.Create();
                    if (File.Exists(currentDownloadItem.SourceFileOnFileSystem)) File.Delete(currentDownloadItem.SourceFileOnFileSystem);
                }
                catch (Exception exx)
                {
                    // This wrapped exception is caught by the outer catch, which only calls
                    // DownloadError, so its message is not shown.
                    throw new Exception("Download: " + e.DownloadItem, exx);
                }
                // The download is started only when online; offline, the user sees the same error
                // path as for a failure.
                if (OnLine.IsOnline())
                    View.Download(currentDownloadItem);       //action to start downloading the file
                else
                    View.DownloadError();
            }
            catch
            {
                // Any exception, including one thrown by View.Download, ends here and is not
                // rethrown.
                View.DownloadError();
            }
        }

        [EventSubscription("event://GetCDResourceEvent", ThreadOption.UserInterface)]
        public void OnGetCD(object sender, EventArgs e)
        {
            View.OpenCDWebSite();
        }

        /// <summary>
        /// Handles the stop command by telling the view the download was cancelled.
        /// </summary>
        [CommandHandler("command://CommandDownloadResources.Stop")]
        public void OnStop(object sender, EventArgs e)
        {
            View.CancelledDownload();
        }

        /// <summary>
        /// Path is the downloaded file to start as a process; the view is closed only after the
        /// launch succeeds.
        /// </summary>
        public void ExtractDownloadedResource(String Path)
        {
            try
            {
                FileInfo fi = new FileInfo(Path);
                string Extension = fi.Extension.ToUpper();
                try
                {
                    System.Diagnostics.Process process = new Process();
                    System.Diagnostics.ProcessStartInfo startInfo = new ProcessStartInfo(Path);
                    startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    process.StartInfo = startInfo;
                    process.Start();
                    // WaitForInputIdle waits for the new process's message loop, so
                    // MainWindowHandle is available for the window calls; it throws for a process
                    // with no graphical interface, which ends in the message box below.
                    process.WaitForInputIdle();
                    BringWindowToTop(process.MainWindowHandle);
                    SetWindowPos(process.MainWindowHandle, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE);
                    process.Dispose();
                }
                catch (Exception ex)
                {
                    // The message names the current download item's file, not Path.
                    throw new Exception("ExtractDownloadedResource " + currentDownloadItem.SourceFileOnFileSystem, ex);
                }
                try
                {
                    // A failure to close the view is ignored so that it is not reported as an
                    // extraction error after a successful launch.
                    View.Close();
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // For launch failures ex.Message is the wrapper's text, which includes the file
                // name.
                DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("Unable to extract downloaded resource.\n\n{0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
