/*
 * Shows NagView in a modal window driven by a timer, so the window appears some seconds after
 * ShowInWindow is called rather than at once.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using CABDevExpress.Workspaces;
using CABDevExpress.SmartPartInfos;
using System.Windows.Forms;

namespace Bible.SmartParts.Controls.NagScreen
{
    public class NagWorkItem : WorkItem
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread, where the window can be created.
        /// </summary>
        private Timer timer = new Timer();
        private XtraWindowWorkspace displayWindow;

        
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        /// <summary>
        /// Starts a 3500 ms delay, after which the Tick handler shows the view.
        /// </summary>
        public void ShowInWindow(bool WithDelayToAllowFormToLoad)
        {

            timer.Interval = 3500;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Enabled = true;
            timer.Start();

        }

        private void timer_Tick(object sender, EventArgs e)
        {

            // Disabled first so the view is shown once per start, not again every 3.5 seconds
            // while the modal window stays open.
            timer.Enabled = false;


            NagView view = new NagView();

            if (SmartParts.ContainsObject(view)) SmartParts.Remove(view);
            SmartParts.Add(view);

            XtraWindowSmartPartInfo info = new XtraWindowSmartPartInfo();
            info.Dock = DockStyle.Fill;
            info.Name = "$2.99 Bible CD";
            info.StartPosition = FormStartPosition.CenterScreen;
            info.Title = "$2.99 Bible CD";
            // No control box, so the title bar has no close button and closing is left to the
            // view. Modal blocks the other windows until this one closes.
            info.ControlBox = false;
            info.Icon = Bible.SmartParts.Properties.Resources.CDICON;
            info.Modal = true;

            DisplayWindow.Show(view, info);


        }
    }
}
