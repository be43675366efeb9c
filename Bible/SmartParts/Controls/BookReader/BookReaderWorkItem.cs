/*
 * Work item that opens the book library view as a tab in a given workspace. IsInstalled checks for
 * a specific chart file under the local application data maps folder, and it creates the Maps
 * folder as a side effect.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.Core.Common;
using System.IO;

using Bible.SmartParts.Properties;
using CABDevExpress.Workspaces;
using CABDevExpress.SmartPartInfos;

namespace Bible.SmartParts.Controls.BookReader
{
	public class BookReaderWorkItem : WorkItem
	{
        XtraWindowWorkspace displayWindow;

        bool IsInstalled
        {
            get
            {
                var isInstalled = false;

                // check if maps are installed at all otherwise prompt
                FolderHelper.EnsureFolderExists("Maps");
                string filename = Path.Combine(FolderHelper.LocalApplicationData, @"maps\CharlesLarkinCharts.bix");
                // Returns true only when that exact file exists. Otherwise it returns false.
                if (File.Exists(filename))
                {
                    isInstalled = true;
                }
                return isInstalled;             
            }
        }

        public void Show(IWorkspace Workspace)
        {
            // book reader
            if (Workspace == null) return;
            
            // AddNew creates the view and registers it in this work item's Items.
            BookReaderView newView = Items.AddNew<BookReaderView>();
            XtraTabSmartPartInfo si = new XtraTabSmartPartInfo("Book Library", "Book Library");
            si.Image = Resources.BookArrow;
            Workspace.Show(newView, si);
        }
	}
}
