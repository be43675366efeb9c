/*
 * Opens the registration view as a modal window. The work item is built with a window workspace of
 * its own; ShowInWindow adds a new view to its smart parts and shows it in that workspace, centred
 * on screen and filling the window.
 */
using System.Windows.Forms;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.RegisterProgram
{
    public class RegisterProgramWorkItem : WorkItem
    {
        #region Fields

        private XtraWindowWorkspace displayWindow;

        #endregion

        #region Constructors

        /// <summary>
        /// CreateNew has ObjectBuilder build a fresh workspace for this work item rather than take
        /// a shared one.
        /// </summary>
        [InjectionConstructor]
        public RegisterProgramWorkItem([CreateNew] XtraWindowWorkspace DisplayWindow)
        {
            displayWindow = DisplayWindow;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Asks for the email address in a window of its own; the program waits until it is given or the window closed
        /// </summary>
        public void ShowInWindow()
        {
            // AddNew builds the view through the work item, so its dependencies are injected
            // before it is shown.
            RegisterProgramView smartPart = SmartParts.AddNew<RegisterProgramView>();

            XtraWindowSmartPartInfo xtraWindow = new XtraWindowSmartPartInfo();
            xtraWindow.Dock = DockStyle.Fill;
            xtraWindow.Name = "Register";
            xtraWindow.StartPosition = FormStartPosition.CenterScreen;
            xtraWindow.Title = "Free Registration";
            xtraWindow.Modal = true;
            xtraWindow.ShowInTaskbar = true;
            xtraWindow.ControlBox = true;

            displayWindow.Show(smartPart, xtraWindow);
        }

        #endregion
    }
}
