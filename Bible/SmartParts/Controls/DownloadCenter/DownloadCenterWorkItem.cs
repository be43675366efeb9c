/*
 * A work item that shows the download center view in a maximized, non-modal window that appears in
 * the taskbar. The window workspace is built by ObjectBuilder through the injection constructor
 * and kept for later use. ShowInWindow creates a fresh view, registers it in this work item's
 * SmartParts, and asks the workspace to show it with the window settings. Any exception during
 * these steps is caught and reported to the user as a retry message.
 */
using System;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using CABDevExpress.Workspaces;
using Microsoft.Practices.CompositeUI.Collections;
using CABDevExpress.SmartPartInfos;

namespace Bible.SmartParts.Controls.DownloadCenter
{
    public class DownloadCenterWorkItem : WorkItem
    {
        #region Fields

        /// <summary>
        /// Workspace that hosts the view; it is set only by the constructor.
        /// </summary>
        private XtraWindowWorkspace displayWindow;

        #endregion

        #region Constructors

        /// <summary>
        /// [CreateNew] makes ObjectBuilder build a new workspace for this work item instead of
        /// reusing an existing one.
        /// </summary>
        [InjectionConstructor]
        public DownloadCenterWorkItem([CreateNew] XtraWindowWorkspace DisplayWindow)
        {
            displayWindow = DisplayWindow;
        }


        #endregion

        #region Public Methods


        public void ShowInWindow()
        {
            try
            {
                DownloadCenterView smartPart = new DownloadCenterView();
                if (SmartParts.ContainsObject(smartPart)) SmartParts.Remove(smartPart);
                SmartParts.Add(smartPart);

                XtraWindowSmartPartInfo xtraWindow = new XtraWindowSmartPartInfo();
                xtraWindow.Dock = DockStyle.Fill;
                xtraWindow.Name = "Download Center";
                xtraWindow.StartPosition = FormStartPosition.CenterScreen;
                xtraWindow.Title = "Download Center";
                xtraWindow.Modal = false;
                xtraWindow.ShowInTaskbar = true;
                xtraWindow.ControlBox = true;
                xtraWindow.Icon = Properties.Resources.Network_File_Server;
                xtraWindow.WindowState = FormWindowState.Maximized;

                displayWindow.Show(smartPart, xtraWindow);
            }
            catch (Exception)
            {
                // The exception is swallowed after the message, so callers cannot tell that the
                // window failed to open.
                XtraMessageBox.Show("Please try downloading again, there was a momentary problem.", "Try Again", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
