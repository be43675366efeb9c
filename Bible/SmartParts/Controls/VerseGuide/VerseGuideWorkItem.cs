using System.Windows.Forms;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.VerseGuide
{
    /// <summary>
    /// The Verse Guide window: a verse picked in its verse tree (a VerseTreePickerWorkItem inside this one, which
    /// reaches this work item as a service) or typed in, and what the commentaries and references hold on it
    /// </summary>
    public class VerseGuideWorkItem : WorkItem
    {
        #region properties
        private XtraWindowWorkspace displayWindow;
        private BibleReference chosenBibleReference;

        /// <summary>
        /// CreateNew has ObjectBuilder build a new workspace for this work item instead of looking
        /// one up.
        /// </summary>
        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return displayWindow; }
            set { displayWindow = value; }
        }

        /// <summary>
        /// The verse the guide shows; the verse picker sets it when the user picks a verse
        /// </summary>
        public BibleReference ChosenBibleReference
        {
            get { return chosenBibleReference; }
            set { chosenBibleReference = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Verse 0 here, as in the overload below when a reference names no verses.
        /// </summary>
        public void ShowInWindow(int BookID, int ChapterID)
        {
            ShowInWindow(new BibleReference(BookID, ChapterID, 0));
        }

        /// <summary>
        /// Opens the guide on the reference's first verse (the chapter's first when it names none)
        /// </summary>
        public void ShowInWindow(BibleReference reference)
        {
            // Without a reference, the guide opens on the book and chapter in UserPrefs.Default.
            if (reference == null)
                reference = new BibleReference(UserPrefs.Default.Book, UserPrefs.Default.Chapter, 0);
            else if (reference.Verses.Count == 0)
                reference = new BibleReference(reference.BookID, reference.ChapterID, 0);
            // Stored before the view is built and shown, so it is in place when the view comes up.
            chosenBibleReference = reference;

            VerseGuideView view = new VerseGuideView();
            if (SmartParts.ContainsObject(view))
                SmartParts.Remove(view);
            SmartParts.Add(view);

            // The window fills with the view and opens centred with a control box.
            XtraWindowSmartPartInfo smartPartInfo = new XtraWindowSmartPartInfo();
            smartPartInfo.Dock = DockStyle.Fill;
            smartPartInfo.Name = "Verse Guide";
            smartPartInfo.StartPosition = FormStartPosition.CenterScreen;
            smartPartInfo.Title = "Verse Guide";
            smartPartInfo.ControlBox = true;
            smartPartInfo.Icon = Resources.VerseGuideICO;
            DisplayWindow.Show(view, smartPartInfo);
        }
        #endregion
    }
}
