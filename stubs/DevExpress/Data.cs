// Stand-in for DevExpress WinForms (DevExpress.Data), written from the program's calls.

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
