/*
 * Opens the historical atlas view either as a tab in a given workspace or as its own maximized
 * window, depending on whether the atlas data file is present. Show registers a new view before
 * checking installation, so a missing file leaves the view registered but not displayed, with no
 * prompt. ShowInWindow checks first, and if the data is missing it asks whether to download and
 * opens the download center on Yes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bible.Core.Common;
using Bible.Core.Error;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Bible.SmartParts.Controls.AskForDownload;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Controls.GeoCodedMapsView;
using Bible.SmartParts.Core.Common;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Controls.HistoricalAtlas
{
    public class AtlasWorkItem : WorkItem
    {
        private XtraWindowWorkspace displayWindow;

        /// <summary>
        /// ObjectBuilder creates a new window workspace for this work item, used by ShowInWindow.
        /// </summary>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        public void Show(IWorkspace Workspace)
        {
            AtlasView view = new AtlasView();
            try
            {
                // A failure here is reported through ReportError and ends the method before the
                // installation check.
                if (SmartParts.Contains(view)) SmartParts.Remove(view);
                SmartParts.Add(view);
            }
            catch (Exception ex)
            {
                ReportError.Show("Error in Show(IWorkspace Workspace)", ex);
                return;
            }

            // The tab is shown only when the atlas file exists; otherwise the method ends quietly.
            if (IsInstalled)
            {
                // Show view in workspace.
                XtraTabSmartPartInfo smartPartInfo = new XtraTabSmartPartInfo();
                
                smartPartInfo.Title = "Historical Atlas";

                Workspace.Show(view, smartPartInfo);
            }
        }

        public void ShowInWindow()
        {
            if (IsInstalled)
            {
                AtlasView view = new AtlasView();

                if (SmartParts.Contains(view)) SmartParts.Remove(view);
                SmartParts.Add(view);

                XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();

                smartPartInfo.Dock = DockStyle.Fill;
                smartPartInfo.Name = "Historical Atlas by William R. Shepherd, 1923/1926";
                smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
                smartPartInfo.Title = "Historical Atlas by William R. Shepherd, 1923/1926";
                smartPartInfo.ControlBox = true;
                smartPartInfo.Icon = Resources.FILE_TEXT;
                // Because the window opens maximized, no width or height is set.
                smartPartInfo.WindowState = FormWindowState.Maximized;

                DisplayWindow.Show(view, smartPartInfo); //show view as a window
            }
            else
            {
                AskForDownloadView dlg = new AskForDownloadView("Historical Atlas (Shepherd)");
                DialogResult Result = dlg.ShowDialog();
                // Unlike the other work items, this checks the value returned by ShowDialog.
                if (Result == DialogResult.Yes)
                {
                    RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();  // show download center if user clicked yes
                }
            }

        }

        /// <summary>
        /// The Maps folder is made sure to exist; the result is true only when
        /// maps\HistoricalAtlas.bix exists under local application data.
        /// </summary>
        private bool IsInstalled
        {
            get
            {
                FolderHelper.EnsureFolderExists("Maps");
                bool IsInstalled = false;
                string fileName = Path.Combine(FolderHelper.LocalApplicationData,@"maps\HistoricalAtlas.bix");
                if (File.Exists(fileName))
                {
                    IsInstalled = true;
                }
                return IsInstalled;
            }
        }
    }
}
