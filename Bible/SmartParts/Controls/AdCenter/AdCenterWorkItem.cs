using System.Drawing;
using CABDevExpress.SmartPartInfos;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.SmartParts;


namespace Bible.SmartParts.Controls.AdCenter
{
    public class AdCenterWorkItem : WorkItem
    {
        public void Show(IWorkspace Workspace)
        {
            // A null workspace shows nothing.
            if (Workspace == null)
                return;

            XtraTabSmartPartInfo info = new XtraTabSmartPartInfo("Community", "Bible Community Links");
            info.Tooltip = "Bible Community Links";
            info.Image = Bible.SmartParts.Properties.Resources.TwoPeople;
            
            // Each call adds another view to Items.
            AdCenterView view = Items.AddNew<AdCenterView>();

            //  I need to preserve the contect of the SmartPart that I am changing from.
            //      The problem is that when I change to the Nots SmartPart it then saves 
            //      the incorrect HTML due to the DeHighLight HTML method being called.
            object activeSmartPart = null;
            // Any exception from reading the active part is swallowed, leaving activeSmartPart
            // null so nothing is reactivated.
            try
            {
                activeSmartPart = Workspace.ActiveSmartPart;
            }
            catch
            {
            }

            Workspace.Show(view, info);

            // Restores whichever part was active before Show.
            if (activeSmartPart != null)
                Workspace.Activate(activeSmartPart);
        }
    }
}
