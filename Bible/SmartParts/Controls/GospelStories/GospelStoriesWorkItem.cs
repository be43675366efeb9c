/*
 * Opens the Gospel Stories view in its own centred window when the stories data file is present.
 * Otherwise it asks the user whether to download it and, on Yes, opens the download center.
 * Installation is checked by the presence of one file under the local application data folder.
 */
using System.IO;
using System.Windows.Forms;
using Bible.Core.Common;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Bible.SmartParts.Controls.AskForDownload;
using Bible.SmartParts.Controls.DownloadCenter;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using csExWB;
using Bible.SmartParts.Properties;
using Microsoft.Practices.CompositeUI.WinForms;

namespace Bible.SmartParts.Controls.GospelStories
{
    public class GospelStoriesWorkItem : WorkItem
    {
        private XtraWindowWorkspace displayWindow;

        /// <summary>
        /// ObjectBuilder creates a new window workspace for this work item, which ShowInWindow uses
        /// as the host.
        /// </summary>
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
                GospelStoriesView view = new GospelStoriesView();
                
                // Removing before adding leaves the view registered once in SmartParts.
                if (SmartParts.Contains(view)) SmartParts.Remove(view);
                SmartParts.Add(view);

                XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();
                
                smartPartInfo.Dock = DockStyle.Fill;
                smartPartInfo.Name = "Gospel Stories";
                smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
                smartPartInfo.Title = "Gospel Stories";
                smartPartInfo.ControlBox = true;
                smartPartInfo.Icon = Resources.FILE_TEXT;
                
                // No size is set here, unlike the map window, so the workspace's default size
                // applies.
                DisplayWindow.Show(view, smartPartInfo); //show view as a window
            }
            else
            {
                // The using block disposes the dialog once the answer has been read.
                using (AskForDownloadView dlg = new AskForDownloadView("Gospel Stories"))
                {
                    DialogResult Result = dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.Yes)
                    {
                        // Each Yes adds a new download-center work item under the root work item.
                        RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();  // show download center if user clicked yes
                    }
                }
            }

        }

        /// <summary>
        /// The Other folder is made sure to exist; the result is true only when other\stories.bix
        /// exists under local application data.
        /// </summary>
        private bool IsInstalled
        {
            get
            {
                bool IsInstalled = false;
                FolderHelper.EnsureFolderExists("Other");
                string fileName = Path.Combine(FolderHelper.LocalApplicationData, @"other\stories.bix");
                if (File.Exists(fileName))
                {
                    IsInstalled = true;
                }
                return IsInstalled;
            }
        }
    }
}
