using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Controls.CopyVerse
{
    public class CopyVerseWorkItem : WorkItem
    {
        #region properties
        XtraWindowWorkspace displayWindow;
        int bookChoice;
        int chapterChoice;

        /// <summary>
        /// The window the copy verse view shows in
        /// </summary>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        /// <summary>
        /// Zero based book the verse pickers start at
        /// </summary>
        public int BookChoice
        {
            get { return bookChoice; }
        }

        /// <summary>
        /// Zero based chapter the verse pickers start at
        /// </summary>
        public int ChapterChoice
        {
            get { return chapterChoice; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Shows the copy verse window at the chapter the reader is at
        /// </summary>
        public void ShowInWindow()
        {
            // UserPrefs holds the book and chapter the reader is at, so the pickers open there.
            ShowInWindow(UserPrefs.Default.Book, UserPrefs.Default.Chapter);
        }

        /// <summary>
        /// Shows the copy verse window at a chapter (zero based book and chapter)
        /// </summary>
        public void ShowInWindow(int BookID, int ChapterID)
        {
            // Stored before the view is created and added, so BookChoice and ChapterChoice already
            // hold the new start point by then.
            bookChoice = BookID;
            chapterChoice = ChapterID;

            // A fresh view is built on every call rather than reused.
            CopyVerseView view = new CopyVerseView();
            if (SmartParts.ContainsObject(view))
                SmartParts.Remove(view);
            SmartParts.Add(view);

            XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();
            smartPartInfo.Dock = DockStyle.Fill;
            smartPartInfo.Name = "Copy Verses";
            smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
            smartPartInfo.Title = "Copy or Export Bible Verses";
            smartPartInfo.ControlBox = true;
            smartPartInfo.Icon = Resources.Info1;
            // DisplayWindow is only set when this work item is built through ObjectBuilder, which
            // honours CreateNew; otherwise it is null here.
            DisplayWindow.Show(view, smartPartInfo);
        }
        #endregion
    }
}
