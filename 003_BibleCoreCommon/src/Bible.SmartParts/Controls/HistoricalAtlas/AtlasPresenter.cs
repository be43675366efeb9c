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

        [EventSubscription("event://Command.ShowAtlas")]
        public void OnAtlas(object sender, SimpleIDArgs e)
        {
            try
            {
                int ib = e.ID;
                ShowItem(ib);
            }
            catch (Exception x)
            {
                throw new Exception("On Atlas Info", x);
            }
        }

        #region ShowItem

        private void ShowItem(int id)
        {
            try
            {
                AtlasItem at = domain.GetItem(id);
                String ww = Path.Combine(FolderHelper.LocalApplicationData, "oktodelete");
                String sk = string.Format("{0}.jpg", at.Title).Trim();
                sk = sk.Replace(" ", "_");
                sk = sk.Replace("'", "");
                ww = Path.Combine(ww, sk);
                at.Image.Save(ww);
                Application.DoEvents();
                View.ShowItem(at,sk);
            }
            catch (Exception x)
            {
                throw new Exception("private void ShowItem(int id)", x);
            }
        }

        #endregion

    }
}
