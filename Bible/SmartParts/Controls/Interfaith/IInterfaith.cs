/*
 * Defines a tree-plus-HTML view with separate view and search panes. It exposes the selected row,
 * selected path and search text, and can scroll to an anchor.
 */
using System;
using System.Data;

namespace Bible.SmartParts.Controls.Interfaith
{
    public interface IInterfaith
    {
        void SetTreeDataSource( DataTable table );
        DataRow SelectedRow();
        void SetViewHTML(string HTML);
        void SetSearchHTML(string HTML);
        String SearchText { get; }
        String SelectedPath { get; }
        void ScrollIntoView(string anchor);
    }
}
