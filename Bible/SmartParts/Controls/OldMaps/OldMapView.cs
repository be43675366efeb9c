/*
 * Shows the old map titles in the inherited picture list, and a chosen map with its text. A click
 * on a title becomes a ShowOldMap event carrying the map's ID. The presenter is injected, linked
 * back to the view, and told when the view is ready.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Bible.Constants;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.OldMaps
{
    /// <summary>
    /// Old style Bible maps: the titles on the left; a title shows its map and its text
    /// </summary>
    [SmartPart]
    public class OldMapView : PictureListView, IOldMap
    {
        #region Events

        /// <summary>
        /// Published in WorkItem scope, so only subscribers in this view's work item receive it.
        /// </summary>
        [EventPublication(CommandOldMap.ShowOldMap, PublicationScope.WorkItem)]
        public event EventHandler<SimpleIDArgs> OnOldMapSelected;

        #endregion

        #region Presenter

        private OldMapPresenter presenter;

        [Dependency]
        public OldMapPresenter Presenter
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

        private OldMapWorkItem workItem;

        [Dependency]
        public OldMapWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion

        #region Public Members

        public void SetDisplay(List<OldMapItem> OldMapList)
        {
            // The delegate raises OnOldMapSelected with the clicked link as sender and its ID
            // wrapped in SimpleIDArgs.
            ShowList(OldMapList, delegate(object link, int ID) { OnOldMapSelected(link, new SimpleIDArgs(ID)); });
        }

        public void ShowOldMap(OldMapItem Item, String Image)
        {
            ShowPicture(Item, Image);
        }

        #endregion
    }
}
