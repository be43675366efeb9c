/*
 * Defines a commentary chapter view on top of the shared display view. It exposes search text, the
 * chapter's reference and its browser, and it takes a DataTable for its chapter picker.
 */
using System;
using System.Data;
using Bible.Core.CommonUI.Interfaces;
using Bible.SmartParts.Core.Common;
using csExWB;

namespace Bible.SmartParts.Controls.CommentaryView.Chapter
{
    public interface ICommentaryChapter : ICommonDisplayView
    {
        String SearchText { get; }
        BibleReference ChapterBibleReference { get; }
        cEXWB Browser { get; }
        void SetChapterPickerToFirstItem();
        void SetChapterPickerBindingSource(DataTable table);
    }
}
