/*
 * Declares the event handler shapes used across the smart parts. All but one take a sender and a
 * typed argument object, covering IDs, TLAs, URLs, chapter choice, worker completion and HTML
 * command clicks.
 */
using System;
using System.ComponentModel;
using Bible.Core.Events;
using Bible.SmartParts.Core.Events;

namespace Bible.SmartParts.Core.Delgates {
    #region delegates

    public delegate void DelegateSimpleIDArgs( Object sender, SimpleIDArgs e );
    public delegate void DelegateTLAArgs( Object sender, TLAArgs e );
    public delegate void DelegateURLArgs( Object sender, UrlArgs e );
    /// <summary>
    /// The only delegate here with no parameters.
    /// </summary>
    public delegate void DelegateNoArgs();
    public delegate void DelegateEventArgs(Object sender, EventArgs e);
    public delegate void DelegateChapterSelectedArgs(Object sender, ChapterSelectedArgs e);
    public delegate void DelegateRunWorkerCompletedEventArgs(Object sender, RunWorkerCompletedEventArgs e);

    public delegate void DelegateCommandHTMLClickArgs(Object sender, CommandHTMLClickArgs e);

    #endregion
}
