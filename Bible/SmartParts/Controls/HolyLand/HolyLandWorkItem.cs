using System.IO;
using CABDevExpress.SmartPartInfos;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Bible.SmartParts.Controls.HolyLand
{
    public class HolyLandWorkItem : WorkItem
    {
        /// <summary>
        /// Shows nothing, and raises nothing, when no album is installed.
        /// </summary>
        public void Show(IWorkspace Workspace)
        {
            if (IsInstalled)
            {
                HolyLandView view = new HolyLandView();
                SmartParts.Add(view);

                // Show view in workspace.
                XtraTabSmartPartInfo smartPartInfo = new XtraTabSmartPartInfo();
                smartPartInfo.Title = "Holy Land";

                Workspace.Show(view, smartPartInfo);
            }
        }

        /// <summary>
        /// Installed when the maps folder holds at least one album of Holy Land pictures
        /// </summary>
        private bool IsInstalled
        {
            get
            {
                DirectoryInfo folder = new DirectoryInfo(HolyLandPresenter.AlbumsFolder);
                // A missing folder counts as not installed. A folder holding only loose files does
                // too, since only subfolders count as albums.
                return folder.Exists && folder.GetDirectories().Length > 0;
            }
        }
    }
}
