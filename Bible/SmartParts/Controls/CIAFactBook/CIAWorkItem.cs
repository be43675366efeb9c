using System.Collections.Generic;
using System.Windows.Forms;
using Bible.Core.Common;
using Bible.Core.Error;
using Microsoft.Practices.CompositeUI;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Controls.AskForDownload;
using System.IO;

namespace Bible.SmartParts.Controls.CIAFactBook
{
	/// <summary>
	/// Shows the fact book as a tab or in a window; when its file is missing, ShowInWindow offers a
	/// download instead.
	/// </summary>
	public class CIAWorkItem : WorkItem
    {
		private CABDevExpress.Workspaces.XtraWindowWorkspace displayWindow;
		[Microsoft.Practices.ObjectBuilder.CreateNew]
		public CABDevExpress.Workspaces.XtraWindowWorkspace DisplayWindow
		{
			get { return displayWindow; }
            set { displayWindow = value; }
		}
        public void Show(Microsoft.Practices.CompositeUI.SmartParts.IWorkspace Workspace)
        {
            CIAView view = new CIAView();
            try
            {
                if (SmartParts.ContainsObject(view))
                    SmartParts.Remove(view);
                // The view joins this work item's SmartParts before it is shown; if that fails,
                // the error is reported and nothing is shown.
                SmartParts.Add(view);
            }
            catch (System.Exception ex) { ReportError.Show("Error in Show(IWorkspace Workspace)", ex); return; }
            // Without the file no tab is shown, and unlike ShowInWindow, no download is offered.
            if (IsInstalled)
            {

                CABDevExpress.SmartPartInfos.XtraTabSmartPartInfo info = new CABDevExpress.SmartPartInfos.XtraTabSmartPartInfo();
                info.Title = "CIA World Fact Book";

                Workspace.Show(view, info);
            }
        }
        public void ShowInWindow()
        {
            if (IsInstalled)
            {
                CIAView view = new CIAView();
                if (SmartParts.ContainsObject(view))
                    SmartParts.Remove(view);
                SmartParts.Add(view);

                CABDevExpress.SmartPartInfos.XtraWindowSmartPartInfo info = new CABDevExpress.SmartPartInfos.XtraWindowSmartPartInfo();
                info.Dock = DockStyle.Fill;
                info.Name = "CIA World Fact Book";
                info.StartPosition = FormStartPosition.CenterScreen;
                info.Title = "CIA World Fact Book";
                info.ControlBox = true;
                info.Icon = global::Bible.SmartParts.Properties.Resources.FILE_TEXT;
                // The fact book window opens maximized.
                info.WindowState = FormWindowState.Maximized;
                DisplayWindow.Show(view, info);
            }
            else
            {
                using (AskForDownloadView ask = new AskForDownloadView("CIA World Fact Book"))
                {
                    DialogResult result = ask.ShowDialog();
                    if (result == DialogResult.Yes)
                    {
                        // On Yes the download center opens in its own window under the root work
                        // item.
                        RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();
                    }
                }
            }
        }

        private bool IsInstalled
        {
            get
            {
                // The Maps folder is made first if missing; the file is then looked for under maps
                // in LocalApplicationData, and Windows paths ignore case.
                FolderHelper.EnsureFolderExists("Maps");
                bool blnInstalled = false;
                string Filepath = Path.Combine(FolderHelper.LocalApplicationData, @"maps\CIAFactBook.bix");
                if (File.Exists(Filepath))
                {
                    blnInstalled = true;
                }
                return blnInstalled;
            }
        }
    }
}
