/*
 * Holds a verse tree picker view. Show creates a VerseTreePicker inside this work item, keeps it
 * in View and shows it in the given workspace; Reference is a public field this code does not set.
 */
using System.Windows.Forms;
using System.Data.OleDb;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Controls.Pickers.VerseTreePicker
{
        public class VerseTreePickerWorkItem : WorkItem
        {
            public BibleReference Reference;

            public IVerseTreePicker View;

            public void Show(IWorkspace workspace) 
            {
                // Each call creates a new picker and replaces the one held in View.
                View = Items.AddNew<VerseTreePicker>();
                workspace.Show(View);
            }
        }
}
