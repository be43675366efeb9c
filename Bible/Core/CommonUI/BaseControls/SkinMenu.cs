using DevExpress.XtraBars;

namespace Bible.Core.CommonUI.BaseControls
{
    /// <summary>
    /// The skin chooser of the status bar. Skins are drawn by DevExpress, which this build
    /// replaces with plain Windows Forms (stubs/DevExpress): there are no skins to offer, so
    /// the bar is kept as it is.
    /// </summary>
    public class SkinMenu
    {
        /// <summary>
        /// StatusBar is accepted but neither kept nor changed. The constructor does nothing.
        /// </summary>
        public SkinMenu(Bar StatusBar)
        {
        }
    }
}
