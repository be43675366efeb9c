/*
 * Defines a tree bound to a DataTable that exposes its selected row and can preset a book and
 * chapter.
 */
using System.Windows.Forms;
using System.Data;

namespace Bible.SmartParts.Controls.BibleTree
{
    public interface IBibleTree
    {
        DataRow SelectedRow { get;  }
        void SetChapterChoiceDefaults(int BookID, int ChapterID);
        void SetBindingSource(DataTable Source);
    }
}
