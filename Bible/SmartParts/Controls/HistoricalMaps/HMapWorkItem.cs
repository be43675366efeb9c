/*
 * A CAB work item that shows the historical maps view, either as a tab in a given workspace or in
 * its own window. Maps count as installed when the Maps folder under local application data holds
 * at least one .jpg file. The window path offers the download center when maps are not installed.
 */
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using CABDevExpress.SmartPartInfos;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.EventBroker;
using CABDevExpress.Workspaces;
using System.IO;
using System.Windows.Forms;

namespace Bible.SmartParts.Controls.HistoricalMaps
{
    public class HMapWorkItem : WorkItem
    {
        private XtraWindowWorkspace displayWindow;
        
        /// <summary>
        /// [CreateNew] has ObjectBuilder create and inject a new window workspace when this work
        /// item is built, which ShowInWindow then uses.
        /// </summary>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }


        /// <summary>
        /// Registers the view with SmartParts before the install check, so when maps are missing it
        /// is added but never shown. Errors while registering are swallowed.
        /// </summary>
        public void Show(IWorkspace Workspace)
        {
            HMapView hmap = new HMapView();
            try
            {
                if (SmartParts.ContainsObject(hmap)) SmartParts.Remove(hmap);
                SmartParts.Add(hmap);
            }
            catch { }


            if (IsInstalled)
            {
                XtraTabSmartPartInfo info = new XtraTabSmartPartInfo();
                info.Title = "Historical Maps";
                Workspace.Show(hmap, info);
            }
        }

        
        /// <summary>
        /// When maps are missing, a modal prompt asks about downloading. Only a Yes answer creates
        /// a DownloadCenterWorkItem under the root work item and opens its window.
        /// </summary>
        public void ShowInWindow()
        {
            if (IsInstalled)
            {
                
                HMapView hmap = new HMapView();
                if (SmartParts.ContainsObject(hmap)) SmartParts.Remove(hmap);
                SmartParts.Add(hmap);
                // The view fills the window, which opens centered on screen with a control box so
                // the user can close it.
                XtraWindowSmartPartInfo info = new XtraWindowSmartPartInfo();
                info.Dock = DockStyle.Fill;
                info.Name = "Historical Maps";
                info.StartPosition = FormStartPosition.CenterScreen;
                info.Title = "Historical Maps";
                info.ControlBox = true;

                DisplayWindow.Show(hmap, info);

            }
            else
            {
                AskForDownload.AskForDownloadView ask = new AskForDownload.AskForDownloadView("Historical Maps");
                DialogResult dr = ask.ShowDialog();
                if (dr == DialogResult.Yes)
                {
                    Bible.SmartParts.Controls.DownloadCenter.DownloadCenterWorkItem wi = this.RootWorkItem.WorkItems.AddNew<DownloadCenter.DownloadCenterWorkItem>();
                    wi.ShowInWindow();
                }

            }

        }

        private bool IsInstalled
        {
            get
            {
                // Called before listing the folder, since DirectoryInfo.GetFiles throws when the
                // directory does not exist.
                Bible.Core.Common.FolderHelper.EnsureFolderExists("Maps");

                string folder = Path.Combine(Bible.Core.Common.FolderHelper.LocalApplicationData,"Maps");
                DirectoryInfo di = new DirectoryInfo(folder);
                return di.GetFiles("*.jpg").Length > 0;

            }
        }
    }
}
