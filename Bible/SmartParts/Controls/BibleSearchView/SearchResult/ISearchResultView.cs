/*
 * Defines a results view that shows HTML in an embedded browser and reports status from a report
 * object or from plain text. It also exposes the word or reference under the mouse.
 */
using System;
using System.Windows.Forms;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Core.Common;
using csExWB;

namespace Bible.SmartParts.Controls.BibleSearchView.SearchResult
{
    public interface ISearchResultView
    {
        void ShowHTML(string HTML);
        void ShowResultsStatusMessage(SearchResultReport SearchReport);
        void ShowResultsStatusMessage(String Message);
        cEXWB Browser { get; }
        string WordUnderMouse { get;} 
        BibleReference BibleReferenceUnderMouse { get; }
    }
}
