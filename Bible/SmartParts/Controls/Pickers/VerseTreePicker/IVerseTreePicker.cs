/*
 * Defines a picker that can be set to a Bible reference and read back.
 */
using Bible.SmartParts.Core.Common;
namespace Bible.SmartParts.Controls.Pickers.VerseTreePicker
{
    public interface IVerseTreePicker
    {
        void SetBibleReference(BibleReference bibleReference);
        BibleReference SelectedBibleReference { get;}
    }
}
