/*
 * Presents the atlas view. Once the view is ready it is given the domain's full list and item 3 is
 * shown; afterwards a ShowAtlas command event shows the item with the event's ID. Showing an item
 * writes its image as a .jpg named from the item's title under the local application data
 * "oktodelete" folder, then passes the item and that bare file name to the view. The domain is
 * injected through the Domain property before either path runs.
 */
using System;
using System.IO;
using Bible.Constants.EventArgs;
using Bible.Core.Common;
using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.Events;
using System.Windows.Forms;

namespace Bible.SmartParts.Controls.HistoricalAtlas
{
    public class AtlasPresenter : Presenter<IAtlas>
    {

        //injection
        AtlasDomain domain;

        public override void OnViewReady()
        {
            // The view receives the list before any item is shown, so it can lay out its selection
            // before ShowItem fills the detail.
            View.SetDisplay(Domain.GetList());
            ShowItem(3);
        }

        [Dependency]
        public AtlasDomain Domain
        {
            get { return domain; }
            set
            {
                domain = value;
            }
        }

        /// <summary>
        /// Runs whenever the shell publishes ShowAtlas; any failure in ShowItem is rewrapped with
        /// this handler's message, keeping the original as the inner exception.
        /// </summary>
        [EventSubscription("event://Command.ShowAtlas")]
        public void OnAtlas(object sender, SimpleIDArgs e)
        {
            try
            {
                int id = e.ID;
                ShowItem(id);
            }
            catch (Exception ex)
            {
                throw new Exception("On Atlas Info", ex);
            }
        }

        #region ShowItem

        /// <summary>
        /// Saves the image to disk and hands the view only the file name, not the full path.
        /// </summary>
        private void ShowItem(int id)
        {
            try
            {
                AtlasItem item = domain.GetItem(id);
                String strPath = Path.Combine(FolderHelper.LocalApplicationData, "oktodelete");
                // Trim runs after ".jpg" is appended, so only leading spaces are trimmed; e.g.
                // title "Paul's Journey" gives "Pauls_Journey.jpg".
                String strFile = string.Format("{0}.jpg", item.Title).Trim();
                strFile = strFile.Replace(" ", "_");
                strFile = strFile.Replace("'", "");
                strPath = Path.Combine(strPath, strFile);
                item.Image.Save(strPath);
                // Processes pending window messages after the save and before the view is updated.
                Application.DoEvents();
                View.ShowItem(item,strFile);
            }
            catch (Exception ex)
            {
                throw new Exception("private void ShowItem(int id)", ex);
            }
        }

        #endregion

    }
}
