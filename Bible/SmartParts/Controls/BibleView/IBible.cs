/*
 * Defines the main Bible display view, adding to the shared display view. It takes a book list and
 * exposes search text, selected text, its browser and what lies under the mouse. It can set the
 * picker, show three kinds of messages and highlight verses.
 */
using System.Collections.Generic;
using Bible.Core.Common;
using Bible.Core.CommonUI.Interfaces;
using Bible.SmartParts.Core.Common;
using csExWB;

namespace Bible.SmartParts.Controls.BibleView
{
    public interface IBible : ICommonDisplayView
    {
        /// <summary>
        /// Write-only, so callers cannot read the book list back.
        /// </summary>
        List<BookPickerInfo> BookPickerInfoCollection { set; }
        string SearchText { get; }
        string SelectedText { get; }
        cEXWB Browser { get; }
        string WordUnderMouse { get;} 
        BibleReference BibleReferenceUnderMouse { get; }
        void CloseEditors();
        void SetBookPickerState(int book, int chapter);
        void ShowWarningMessage(string Message);
        void ShowInfoMessage(string Message);
        void ShowSuccessMessage(string Message);
        void HighlightVerses(List<int> list);
    }
}
