/*
 * Opens the devotionals window for a given day, or offers a download when the devotionals folder
 * holds no file. The day is stored before the view is built, because the view's presenter reads
 * ChosenDate when the view loads to set its starting date. The window is shown in the
 * DisplayWindow workspace that is injected into this work item.
 */
using System;
using System.Windows.Forms;
using Bible.Core.Common;
using Bible.SmartParts.Controls.AskForDownload;
using Bible.SmartParts.Controls.DownloadCenter;
using Bible.SmartParts.Properties;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.Devotionals
{
    public class DevotionalWorkItem : WorkItem
    {
        #region properties
        private XtraWindowWorkspace displayWindow;
        /// <summary>
        /// This starts as the moment the work item was created, and ShowInWindow changes it only
        /// when devotionals are installed.
        /// </summary>
        private DateTime chosenDate = DateTime.Now;

        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        /// <summary>
        /// The day the window opens on
        /// </summary>
        public DateTime ChosenDate
        {
            get { return chosenDate; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Shows each installed devotional's reading for the day in a window, or offers the download when none is installed
        /// </summary>
        public void ShowInWindow(DateTime Date)
        {
            if (IsInstalled)
            {
                chosenDate = Date;
                DevotionalView view = new DevotionalView();

                if (SmartParts.ContainsObject(view))
                    SmartParts.Remove(view);

                SmartParts.Add(view);
                XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();
                smartPartInfo.Dock = DockStyle.Fill;
                smartPartInfo.Name = "Devotionals";
                smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
                smartPartInfo.Title = "Devotionals";
                smartPartInfo.ControlBox = true;
                smartPartInfo.Icon = Resources.FILE_TEXT;
                DisplayWindow.Show(view, smartPartInfo);
            }
            else
            {
                // When the dialog returns anything but Yes, nothing more happens and no window
                // opens.
                AskForDownloadView ask = new AskForDownloadView("Devotionals");
                if (ask.ShowDialog() == DialogResult.Yes)
                {
                    // The download center is added as a new child of the root work item, not of
                    // this one.
                    RootWorkItem.WorkItems.AddNew<DownloadCenterWorkItem>().ShowInWindow();
                }
            }
        }

        private bool IsInstalled
        {
            get
            {
                // The folder is created if it is absent, so on a first run the check below sees an
                // empty folder and reports not installed.
                FolderHelper.EnsureFolderExists("devotionals");
                return FolderHelper.HasAtLeastOneFile("devotionals");
            }
        }
        #endregion
    }
}
