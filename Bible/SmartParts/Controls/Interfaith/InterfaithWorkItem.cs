/*
 * Opens the Interfaith Explorer view in a window when its content is present, and otherwise offers
 * to open the download center. Installation counts as present when the local interfaith data
 * folder has at least one subfolder. The view is registered as a smart part before the display
 * workspace shows it centered and filling the window.
 */
using System.Windows.Forms;
using Bible.Core.Common;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Controls.AskForDownload;
using System.IO;



namespace Bible.SmartParts.Controls.Interfaith
{
    public class InterfaithWorkItem : Microsoft.Practices.CompositeUI.WorkItem
    {
        private XtraWindowWorkspace displayWindow;

        /// <summary>
        /// The object builder creates a new workspace when this work item is built, so ShowInWindow
        /// can show the view without setting one first.
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        public void ShowInWindow()
        {
            if (IsInstalled)
            {
                InterfaithView portView = new InterfaithView();
                if (SmartParts.ContainsObject(portView))
                    SmartParts.Remove(portView);
                SmartParts.Add(portView);
                XtraWindowSmartPartInfo info = new XtraWindowSmartPartInfo();
                info.Dock = System.Windows.Forms.DockStyle.Fill;
                info.Name = "Interfaith";
                info.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                info.Title = "Interfaith Explorer";
                info.ControlBox = true;
                info.Icon = Resources.Info;
                DisplayWindow.Show(portView, info);
            }
            else
            {
                var ask = new AskForDownloadView("InterFaith Explorer");
                var r = ask.ShowDialog();
                if (r == DialogResult.Yes)
                {
                    // The download center work item is added under the root work item, not under
                    // this one.
                    var work = RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>();
                    work.ShowInWindow();
                }
            }
        }

        private bool IsInstalled
        {
            get
            {
                bool bRet = false;
                // Runs before the check. An interfaith folder with one subdirectory then gives
                // true, while an empty folder gives false.
                FolderHelper.EnsureFolderExists("InterFaith");
                string path = Path.Combine(FolderHelper.LocalApplicationData, "interfaith");
                if (Directory.Exists(path))
                {
                    string[] dirs = Directory.GetDirectories(path);
                    if (dirs != null && dirs.Length > 0)
                    {
                        bRet = true;
                    }
                }
                return bRet;
            }
        }
    }
}
