/*
 * Chart list view built on PictureListView. SetDisplay hands the charts to ShowList with a
 * callback that raises OnLarkinSelected with the chosen chart ID. That event is published in the
 * work item scope as ShowLarkin; the presenter subscribes to it and answers by calling ShowChart.
 * The Presenter setter also sets the presenter's View, and the base's ready hook forwards to the
 * presenter.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Bible.Constants;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.LarkinCharts
{
    /// <summary>
    /// Clarence Larkin's charts: the titles on the left; a title shows its chart and its text
    /// </summary>
    [SmartPart]
    public class LarkinView : PictureListView, ILarkin
    {
        #region Events

        [EventPublication(CommandLarkin.ShowLarkin, PublicationScope.WorkItem)]
        public event EventHandler<SimpleIDArgs> OnLarkinSelected;

        #endregion

        #region Presenter

        private LarkinPresenter presenter;

        [Dependency]
        public LarkinPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        protected override void OnViewReady()
        {
            presenter.OnViewReady();
        }

        #endregion Presenter

        #region WorkItem

        private LarkinWorkItem workItem;

        [Dependency]
        public LarkinWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion

        #region Public Members

        public void SetDisplay(List<LarkinItem> LarkinChartList)
        {
            ShowList(LarkinChartList, delegate(object link, int ID) { OnLarkinSelected(link, new SimpleIDArgs(ID)); });
        }

        public void ShowChart(LarkinItem Item, String Image)
        {
            // Image is the bare file name, not a path, that the presenter saved into the
            // oktodelete folder.
            ShowPicture(Item, Image);
        }

        #endregion
    }
}
