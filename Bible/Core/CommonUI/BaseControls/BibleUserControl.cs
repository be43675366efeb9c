namespace Bible.Core.CommonUI.BaseControls
{
    /// <summary>
    /// The base of the tool views, which show either in a tab of the main window or in a window of their own
    /// </summary>
    public class BibleUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// True when the view fills a window a window workspace made for it, so it may close that window
        /// </summary>
        public bool IsFormContainerAWorkSpace
        {
            // True only when the direct parent is the form itself, not a panel or tab inside it.
            get { return Parent != null && Parent == FindForm(); }
        }
    }
}
