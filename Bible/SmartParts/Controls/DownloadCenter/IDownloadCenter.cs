/*
 * Defines a download center view: it sets links, shows a web page by URL, reports cancel and
 * error, and downloads a given item. The delegate carries download progress arguments.
 */
using System;
using System.Windows.Forms;
using CABDevExpress.Workspaces;


namespace Bible.SmartParts.Controls.DownloadCenter
{
    public delegate void DownloadProgressHandler(object sender, DownloadEventArgs e);

    public interface IDownloadCenter
    {
        void SetDownloadLinks();
        void ShowAdWebPage(String URL);
        void CancelledDownload();
        void OpenCDWebSite();
        void DownloadError();
        void Close();
        void Download(DownloadItem DownloadItem);
    }
}
