/*
 * Opens the geo-coded Bible map view, but only when the map data file exists under the local
 * application data folder. Show places a new view as a tab in a given workspace, starting at a
 * fixed reference. ShowInWindow opens it as a centred window sized to 90% of the primary screen,
 * at the reference passed in. If the data is missing, ShowInWindow asks whether to download it and
 * opens the download center on Yes, while Show does nothing. If the view cannot be added to
 * SmartParts, the error is reported and nothing is shown.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Bible.SmartParts.Core.Common;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Controls.AskForDownload;
using CABDevExpress.Workspaces;
using CABDevExpress.SmartPartInfos;
using System.Windows.Forms;
using Bible.Core.Common;
using Bible.Core.Error;
using Bible.SmartParts.Properties;
using System.IO;
using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI.WinForms;


namespace Bible.SmartParts.Controls.GeoCodedMapsView
{
    public class GeoCodedMapWorkItem : WorkItem
    {
        private XtraWindowWorkspace displayWindow;

        /// <summary>
        /// CreateNew makes ObjectBuilder create a fresh window workspace for this work item;
        /// ShowInWindow uses it to host the view.
        /// </summary>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        public void Show(IWorkspace Workspace)
        {
            // If the map data is missing, this returns without showing anything or offering a
            // download.
            if (IsInstalled)
            {
            GeoCodedMapView view = new GeoCodedMapView();
            try
            {
                // Removing before adding keeps a single registration of the view in this work
                // item's SmartParts.
                if (SmartParts.Contains(view)) SmartParts.Remove(view);
                SmartParts.Add(view);
            }
            catch (Exception ex)
            {
                ReportError.Show("Error in Show(IWorkspace Workspace)", ex);
                return;
            }

                // The presenter is only read after the view is registered; the tab view always
                // opens at this fixed reference.
                view.Presenter.BibleReference = new BibleReference(39, 1);

                // Show view in workspace.
                XtraTabSmartPartInfo smartPartInfo = new XtraTabSmartPartInfo();

                smartPartInfo.Title = "Live Bible Maps";

                // The view appears as a tab in the workspace the caller supplies.
                Workspace.Show(view, smartPartInfo);
            }

        }
        public void ShowInWindow(BibleReference bibleReference)
        {
            if (IsInstalled)
            {
            GeoCodedMapView view = new GeoCodedMapView();
            try
            {
                if (SmartParts.Contains(view)) SmartParts.Remove(view);
                SmartParts.Add(view);
            }
            catch (Exception ex)
            {
                ReportError.Show("Error in ShowInWindow(BibleReference bibleReference)", ex);
                return;
            }
                view.Presenter.BibleReference = bibleReference;
                XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();

                smartPartInfo.Dock = DockStyle.Fill;
                smartPartInfo.Name = "Live Bible Maps";
                smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
                smartPartInfo.Title = "Live Bible Maps";
                smartPartInfo.ControlBox = true;
                smartPartInfo.Icon = Resources.GeoMap;
                // The window is 90% of the primary screen, truncated by the cast; for example,
                // 1920 x 1080 gives 1728 x 972.
                smartPartInfo.Width = (int)(Screen.PrimaryScreen.Bounds.Width * 0.90);
                smartPartInfo.Height = (int)(Screen.PrimaryScreen.Bounds.Height * 0.90);

                DisplayWindow.Show(view, smartPartInfo); //show view as a window
            }
            else
            {
                using (AskForDownloadView dlg = new AskForDownloadView("Live Bible Maps"))
                {
                    DialogResult Result = dlg.ShowDialog();
                    // dlg.DialogResult holds the same value ShowDialog returned.
                    if (dlg.DialogResult == DialogResult.Yes)
                    {
                        // Each Yes adds a new download-center work item under the root work item.
                        RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();  // show download center if user clicked yes
                    }
                }
            }
        }

        /// <summary>
        /// The Maps folder is made sure to exist first; the result is true only when
        /// maps\biblemaps.bix exists under local application data.
        /// </summary>
        private bool IsInstalled
        {
            get
            {
                bool IsInstalled = false;
                FolderHelper.EnsureFolderExists("Maps");
                string fileName = Path.Combine(FolderHelper.LocalApplicationData, @"maps\biblemaps.bix");
                if (File.Exists(fileName))
                {
                    IsInstalled = true;
                }
                return IsInstalled;
            }
        }
    }
}
