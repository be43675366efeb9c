/*
 * Opens the verse-list manager in a floating window. ShowInWindow records the chosen reference,
 * adds a new VerseListView to this work item and shows it through the DisplayWindow workspace,
 * which the container creates, with a fixed name, title, icon and centred start position. The
 * overload that takes a book and chapter wraps those numbers in a BibleReference first.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.Data;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI;
using Bible.SmartParts.Core.Common;
using Microsoft.Practices.CompositeUI.EventBroker;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.VerseList
{
    public class VerseListWorkItem : WorkItem
    {
        XtraWindowWorkspace displayWindow;
        /// <summary>
        /// Replaced on every ShowInWindow call, and exposed read-only through ChosenBibleReference.
        /// </summary>
        BibleReference chosenBibleReference;

        [CreateNew]
        public XtraWindowWorkspace DisplayWindow
        {
            get { return this.displayWindow; }
            set { this.displayWindow = value; }
        }


        public BibleReference ChosenBibleReference
        {
            get
            {
                return chosenBibleReference;
            }
        }

        public void ShowInWindow(int BookID, int ChapterID)
        {
            ShowInWindow(new BibleReference(BookID, ChapterID));
        }
        public void ShowInWindow(BibleReference reference)
        {
            // The reference is stored before the view is created.
            chosenBibleReference = reference;
            VerseListView view = new VerseListView();
            if (this.SmartParts.ContainsObject(view))
                this.SmartParts.Remove(view);
            this.SmartParts.Add(view);

            XtraWindowSmartPartInfo winInfo = new XtraWindowSmartPartInfo();
            winInfo.Dock = DockStyle.Fill;
            winInfo.Name = "Manage My Verse Lists";
            winInfo.StartPosition = FormStartPosition.CenterScreen;
            winInfo.Title = "My Verse Lists";
            winInfo.ControlBox = true;
            winInfo.Icon = Properties.Resources.PenBinderBook;
            // Every call creates and shows a new view instance with these settings.
            this.DisplayWindow.Show(view, winInfo);
        }
       

    }
}
