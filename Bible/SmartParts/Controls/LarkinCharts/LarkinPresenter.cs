/*
 * Shows Larkin charts. When the view is ready, it lists all charts and shows the first one; after
 * that, it shows whichever chart ID arrives with the ShowLarkin event. Showing a chart saves its
 * image to a file named from its title in the oktodelete folder of local application data, then
 * hands the item and the file name to the view. Failures are rethrown wrapped, with the original
 * kept as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Bible.Constants;
using Bible.Core.Common;
using Bible.Core.CommonUI.CAB;

namespace Bible.SmartParts.Controls.LarkinCharts
{
    public class LarkinPresenter : Presenter<ILarkin>
    {
        public override void OnViewReady()
        {
            List<LarkinItem> charts = Domain.GetList();
            View.SetDisplay(charts);
            if (charts.Count > 0)
                ShowChart(charts[0].ID);
        }

        private LarkinDomain domain;
        [Dependency]
        public LarkinDomain Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        [EventSubscription(CommandLarkin.ShowLarkin)]
        public void OnLarkin(object sender, Bible.Core.Events.SimpleIDArgs e)
        {
            try
            {
                ShowChart(e.ID);
            }
            catch (Exception ex)
            {
                throw new Exception("On Larkin Chart", ex);
            }
        }

        private void ShowChart(int id)
        {
            try
            {
                LarkinItem item = domain.GetItem(id);
                string strPath = Path.Combine(FolderHelper.LocalApplicationData, "oktodelete");
                // Example: the title "Noah's Ark" becomes "Noah's Ark.jpg", then "Noah's_Ark.jpg",
                // then "Noahs_Ark.jpg".
                string strFile = string.Format("{0}.jpg", item.Title).Trim();
                strFile = strFile.Replace(" ", "_");
                strFile = strFile.Replace("'", "");
                strPath = Path.Combine(strPath, strFile);
                item.Image.Save(strPath);
                View.ShowChart(item, strFile);
            }
            catch (Exception ex)
            {
                throw new Exception("private void ShowChart(int id)", ex);
            }
        }
    }
}
