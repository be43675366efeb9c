/*
 * Shows one fact-book entry at a time, either on view ready, after the view is filled with the
 * domain's list and entry 1 is picked, or for the ID carried by the command event. Showing an
 * entry writes its image into an "oktodelete" folder under local application data, then passes the
 * view the item and only the bare file name.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.Common;
using Bible.Core.CommonUI.CAB;
using System.IO;

namespace Bible.SmartParts.Controls.CIAFactBook
{
    public class CIAPresenter : Presenter<ICIA>
    {
        public override void OnViewReady()
        {
            View.SetDisplay(Domain.GetList());
            ShowItem(1);
        }

        private CIADomain domain;
        [Dependency]
        public CIADomain Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        [EventSubscription("event://Command.ShowCIA")]
        public void OnCIA(object sender, Bible.Core.Events.SimpleIDArgs e)
        {
            try
            {
                int id = e.ID;
                ShowItem(id);
            }
            catch (Exception ex)
            {
                throw new Exception("On CIA Info", ex);
            }
        }

        private void ShowItem(int id)
        {
            try
            {
                CIAItem item = domain.GetItem(id);
                string strPath = Path.Combine(FolderHelper.LocalApplicationData, "oktodelete");
                // Trim runs after ".gif" is appended, so it removes only leading spaces: a title
                // "Chad " gives "Chad .gif", then "Chad_.gif" after the replacements below.
                string strFile = string.Format("{0}.gif", item.Title).Trim();
                strFile = strFile.Replace(" ", "_");
                strFile = strFile.Replace("'", "");
                strPath = Path.Combine(strPath, strFile);
                item.Image.Save(strPath);
                View.ShowItem(item, strFile);
            }
            catch (Exception ex)
            {
                // Any failure, such as an unknown ID or a failed save, is rethrown wrapped with
                // this method's signature as the message.
                throw new Exception("private void ShowItem(int id)", ex);
            }
        }
    }
}
