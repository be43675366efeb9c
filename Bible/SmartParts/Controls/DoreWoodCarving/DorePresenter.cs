/*
 * Shows one engraving entry at a time, either entry 1 after the view is filled with the domain's
 * list on view ready, or the ID carried by the command event. Each shown entry's image is saved as
 * a .jpg into an "oktodelete" folder under local application data, and the view gets the item with
 * only the bare file name.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.Common;
using Bible.Core.CommonUI.CAB;
using System.IO;

namespace Bible.SmartParts.Controls.DoreWoodCarving
{
    public class DorePresenter : Presenter<IDore>
    {
        public override void OnViewReady()
        {
            View.SetDisplay(Domain.GetList());
            ShowItem(1);
        }

        private DoreDomain domain;
        [Dependency]
        public DoreDomain Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        [EventSubscription("event://Command.ShowDore")]
        public void OnDore(object sender, Bible.Core.Events.SimpleIDArgs e)
        {
            try
            {
                int id = e.ID;
                ShowItem(id);
            }
            catch (Exception ex)
            {
                // Wraps any failure, including one ShowItem has already wrapped, in a new
                // exception naming this handler.
                throw new Exception("On Dore Info", ex);
            }
        }

        private void ShowItem(int id)
        {
            try
            {
                DoreItem item = domain.GetItem(id);
                string strPath = Path.Combine(FolderHelper.LocalApplicationData, "oktodelete");
                // The name is trimmed only after ".jpg" is added, so a trailing space in the title
                // stays and becomes an underscore, as in "Abel " giving "Abel_.jpg"; apostrophes
                // are then dropped.
                string strFile = string.Format("{0}.jpg", item.Title).Trim();
                strFile = strFile.Replace(" ", "_");
                strFile = strFile.Replace("'", "");
                strPath = Path.Combine(strPath, strFile);
                item.Image.Save(strPath);
                View.ShowItem(item, strFile);
            }
            catch (Exception ex)
            {
                throw new Exception("private void ShowItem(int id)", ex);
            }
        }
    }
}
