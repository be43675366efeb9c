/*
 * Opens the topic guide in its own window workspace. A fresh topic guide view is registered as a
 * smart part of this work item. It is then shown in the injected window workspace as a centred,
 * filled window with a title, a control box and an icon.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.UIElements;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Bible.Core;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Controls.TopicGuide
{
    public class TopicGuideWorkItem : WorkItem
    {
        #region properties
        /// <summary>
        /// Holds the window workspace that the container creates for this work item through the
        /// CreateNew attribute on DisplayWindow.
        /// </summary>
        XtraWindowWorkspace displayWindow;
    
        /// <summary>
        /// Gets or sets the window work space.
        /// </summary>
        /// <value>The window work space.</value>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Show in a seperate form?
        /// </summary>
        public void ShowInWindow()
        {
            // Each call builds a new view instance rather than reusing an earlier one.
            TopicGuideView topicGuide = new TopicGuideView();

            if (SmartParts.ContainsObject(topicGuide))
                SmartParts.Remove(topicGuide);

            SmartParts.Add(topicGuide);
            XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo(); 
            smartPartInfo.Dock = DockStyle.Fill;
            smartPartInfo.Name = "Topic Guide";
            smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
            smartPartInfo.Title = "Topic Guide";
            smartPartInfo.ControlBox = true;
            smartPartInfo.Icon = Resources.VerseGuideICO;
            // The window takes its size, position, title and icon from smartPartInfo, which is
            // fully set up before this call.
            DisplayWindow.Show(topicGuide, smartPartInfo);
        }
        #endregion
    }
}
