/*
 * Defines a note editor view whose design mode can be switched on and off. It accepts HTML to
 * append and returns its HTML.
 */
using System;
using Bible.Core.CommonUI.Interfaces;

namespace Bible.SmartParts.Controls.CommentaryView.Notes
{
    public interface INoteChapter : ICommonDisplayView
    {
        String SearchText { get; }
        String StatusMessage { set; }
        void SetDesignModeOn();
        void SetDesignModeOff();
        void AddTextToNote(string TextAsHTML);
        string GetHTML();
    }
}
