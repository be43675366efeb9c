/*
 * Opens the old style Bible maps in a maximized window when maps\OldMaps.bix is present under the
 * local application data folder. Otherwise it asks whether to download the maps and, on Yes, shows
 * the Download Center from the root work item. The window comes from the work item's own window
 * workspace, which is created when the work item is built.
 */
using System.IO;
using System.Windows.Forms;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Bible.Core.Common;
using Bible.SmartParts.Controls.AskForDownload;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Properties;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.OldMaps
{
    public class OldMapWorkItem : WorkItem
    {
        private XtraWindowWorkspace displayWindow;

        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        public void ShowInWindow()
        {
            if (IsInstalled)
            {
                OldMapView view = new OldMapView();
                // The view is added to SmartParts before it is shown, so the work item builds it
                // and fills its Presenter and WorkItem dependencies.
                SmartParts.Add(view);

                XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();
                smartPartInfo.Dock = DockStyle.Fill;
                smartPartInfo.Name = "Old Style Bible Maps";
                smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
                smartPartInfo.Title = "Old Style Bible Maps";
                smartPartInfo.ControlBox = true;
                smartPartInfo.Icon = Resources.FILE_TEXT;
                smartPartInfo.WindowState = FormWindowState.Maximized;

                DisplayWindow.Show(view, smartPartInfo); //show view as a window
            }
            else
            {
                // The using block disposes the dialog once its answer has been read, whatever the
                // answer is.
                using (AskForDownloadView dlg = new AskForDownloadView("Old Style Bible Maps"))
                {
                    DialogResult Result = dlg.ShowDialog();
                    if (Result == DialogResult.Yes)
                    {
                        RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();  // show download center if user clicked yes
                    }
                }
            }
        }

        private bool IsInstalled
        {
            get
            {
                // The Maps folder is ensured before the file check; only the presence of the file
                // counts as installed.
                FolderHelper.EnsureFolderExists("Maps");
                string fileName = Path.Combine(FolderHelper.LocalApplicationData, @"maps\OldMaps.bix");
                return File.Exists(fileName);
            }
        }
    }
}
