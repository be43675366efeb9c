/*
 * Shows the fact book items with PictureListView's ShowList and ShowPicture, and hands its start
 * to the injected presenter when the base class calls OnViewReady. Choosing a link in the list
 * raises OnCIASelected with that item's ID, and the event is published to the work item.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Bible.Constants;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.CIAFactBook
{
    /// <summary>
    /// The CIA World Fact Book: the countries on the left; a country shows its map and its facts
    /// </summary>
    [SmartPart]
    public class CIAView : PictureListView, ICIA
    {
        #region Events

        /// <summary>
        /// Subscribers in the same work item get the chosen item's ID in SimpleIDArgs, with the
        /// link as sender.
        /// </summary>
        [EventPublication(CommandCIA.ShowCIA, PublicationScope.WorkItem)]
        public event EventHandler<SimpleIDArgs> OnCIASelected;

        #endregion

        #region Presenter

        private CIAPresenter presenter;

        [Dependency]
        public CIAPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                // Gives the presenter its view; OnViewReady needs presenter to be set first.
                presenter.View = this;
            }
        }

        protected override void OnViewReady()
        {
            presenter.OnViewReady();
        }

        #endregion Presenter

        #region WorkItem

        private CIAWorkItem workItem;

        [Dependency]
        public CIAWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion

        #region Public Members

        public void SetDisplay(List<CIAItem> CIAList)
        {
            ShowList(CIAList, delegate(object link, int ID) { OnCIASelected(link, new SimpleIDArgs(ID)); });
        }

        public void ShowItem(CIAItem Item, String Image)
        {
            ShowPicture(Item, Image);
        }

        #endregion
    }
}
