using System;
using System.Windows.Forms;
using CABDevExpress;
using CABDevExpress.Workspaces;
using CABDevExpress.SmartPartInfos;
using Bible.SmartParts.Controls.DoreWoodCarving;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.Common;
using System.IO;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Controls.AskForDownload;

namespace Bible.SmartParts.Controls.DoreWoodCarving
{
    /// <summary>
    /// Shows the Doré woodcuts view either as a tab in a given workspace or in its own window. When
    /// the resource file is missing, only the window path offers the Download Center.
    /// </summary>
    public class DoreWorkItem : WorkItem
    {
        private XtraWindowWorkspace displayWindow;
        /// <summary>
        /// CreateNew has ObjectBuilder build a fresh window workspace with this work item, so
        /// ShowInWindow uses it without a null check.
        /// </summary>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        public void Show(IWorkspace Workspace)
        {
            DoreView v = new DoreView();
            try
            {
                if (this.SmartParts.ContainsObject(v)) this.SmartParts.Remove(v);
                this.SmartParts.Add(v);
            }
            catch { }
            // The view joins SmartParts either way, but it is shown only when the file exists.
            // Unlike ShowInWindow, a missing file here shows nothing and offers no download.
            if (IsInstalled)
            {
                XtraTabSmartPartInfo xtraSmartPartInfo = new XtraTabSmartPartInfo();
                xtraSmartPartInfo.Title = "Gustave Doré New Testament Woodcuts";
                Workspace.Show(v, xtraSmartPartInfo);
            }
        }

        public void ShowInWindow()
        {
            if (IsInstalled)
            {
                DoreView v = new DoreView();
                if (this.SmartParts.ContainsObject(v)) this.SmartParts.Remove(v);
                this.SmartParts.Add(v);
 
                XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();
                smartPartInfo.Dock = DockStyle.Fill;
                smartPartInfo.Name = "Gustave Doré New Testament Woodcuts";
                smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
                smartPartInfo.Title = "Gustave Doré New Testament Woodcuts";
                smartPartInfo.ControlBox = true;
                smartPartInfo.Icon = global::Bible.SmartParts.Properties.Resources.FILE_TEXT;
                smartPartInfo.WindowState = FormWindowState.Maximized;
                this.DisplayWindow.Show(v, smartPartInfo);
            }
            else
            {
                AskForDownloadView askView = new AskForDownloadView("Gustave Doré New Testament Woodcuts");
                DialogResult dlgRes = askView.ShowDialog();
                // Only Yes opens the Download Center; No or closing the dialog leaves nothing
                // shown.
                if (dlgRes == DialogResult.Yes)
                {
                    RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();
                }
            }
        }

        /// <summary>
        /// Installed means dore.bix exists in the maps folder under local application data. Every
        /// read checks the disk afresh and creates the Maps folder if it is absent.
        /// </summary>
        private bool IsInstalled
        {
            get
            {
                FolderHelper.EnsureFolderExists("Maps");
                Boolean boolValue = false;
                string path = Path.Combine(FolderHelper.LocalApplicationData, "maps\\dore.bix");
                if (File.Exists(path))
                {
                    boolValue = true;
                }
                return boolValue;
            }
        }
    }
}
