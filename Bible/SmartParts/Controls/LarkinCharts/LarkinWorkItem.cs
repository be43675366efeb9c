/*
 * Opens the Larkin charts view once its data file is present: either as a tab titled "Larkin
 * Charts" in a workspace the caller passes, or as a maximized window in this work item's own
 * window workspace. Both paths first check IsInstalled, which looks for
 * maps\CharlesLarkinCharts.bix under the local application data folder. When the file is missing,
 * Show does nothing, while ShowInWindow asks whether to download it and can open the Download
 * Center.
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
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.LarkinCharts
{
    public class LarkinWorkItem : WorkItem
    {
        private XtraWindowWorkspace displayWindow;

        /// <summary>
        /// CreateNew has ObjectBuilder build a fresh window workspace for this work item, and
        /// ShowInWindow relies on it being set.
        /// </summary>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        public void Show(IWorkspace Workspace)
        {
            // Without the file nothing is shown and no prompt appears; only ShowInWindow offers
            // the download.
            if (IsInstalled)
            {
                LarkinView view = new LarkinView();
                // The view is added to SmartParts before it is shown, so the work item builds it
                // and fills its dependencies.
                SmartParts.Add(view);

                // Show view in workspace.
                XtraTabSmartPartInfo smartPartInfo = new XtraTabSmartPartInfo();
                smartPartInfo.Title = "Larkin Charts";

                Workspace.Show(view, smartPartInfo);
            }
        }

        public void ShowInWindow()
        {
            if (IsInstalled)
            {
                LarkinView view = new LarkinView();
                SmartParts.Add(view);

                XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();
                smartPartInfo.Dock = DockStyle.Fill;
                smartPartInfo.Name = "Charles Larkin Charts";
                smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
                smartPartInfo.Title = "Charles Larkin Charts";
                smartPartInfo.ControlBox = true;
                smartPartInfo.Icon = Resources.FILE_TEXT;
                smartPartInfo.WindowState = FormWindowState.Maximized;

                DisplayWindow.Show(view, smartPartInfo); //show view as a window
            }
            else
            {
                AskForDownloadView dlg = new AskForDownloadView("Charles Larkin Charts");
                DialogResult Result = dlg.ShowDialog();
                if (Result == DialogResult.Yes)
                {
                    // The Download Center is created under the root work item, not under this one.
                    RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();  // show download center if user clicked yes
                }
            }
        }

        private bool IsInstalled
        {
            get
            {
                FolderHelper.EnsureFolderExists("Maps");
                string fileName = Path.Combine(FolderHelper.LocalApplicationData, @"maps\CharlesLarkinCharts.bix");
                return File.Exists(fileName);
            }
        }
    }
}
