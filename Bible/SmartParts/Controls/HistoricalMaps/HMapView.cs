/*
 * Smart part that lists map pictures and shows a selected one in an embedded HTML view. When the
 * injected presenter is set, it is linked back to this view. Hyperlinks added by AddFileRecord
 * raise OnPictureSelected with the file key, that event is published at work item scope, and
 * ShowPicture displays an image path as an img tag. On load, the browser is blanked, the close
 * button is hidden unless the control sits in a workspace form, the presenter is told the view is
 * ready, and the print buttons are wired.
 */
using System;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.CommonUI.BaseControls;
using Bible.Core.Events;

namespace Bible.SmartParts.Controls.HistoricalMaps
{
    [SmartPart]
    public partial class HMapView : BibleUserControl, IHMaps
    {
        #region Fields
        private HMapPresenter presenter;
        private HMapWorkItem workItem;
        #endregion

        #region Events
        [EventPublication("event://CommandHistoricalPictures.ShowPicture", PublicationScope.WorkItem)]
        public event EventHandler<SimpleTextArgs> OnPictureSelected;
        #endregion

        #region Ctor
        public HMapView()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        [Dependency]
        public HMapPresenter Presenter
        {
            get { return presenter; }
            // Setting the presenter also sets its View, so the presenter can call back into this
            // control as soon as it is injected.
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        [Dependency]
        public HMapWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }
        #endregion

        #region HMapView_Load
        private void HMapView_Load(object sender, EventArgs e)
        {
            htmlBaseView.browser.NavToBlank();
            VisibilityOfButtons();
            presenter.OnViewReady();
            WireUpCommands();
        }
        #endregion

        #region VisibilityOfButtons
        private void VisibilityOfButtons()
        {
            if (!this.IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }
        #endregion

        #region WireUpCommands
        private void WireUpCommands()
        {
            btnPrint.ItemPress += delegate(object sender, ItemClickEventArgs e)
            {
                htmlBaseView.Print();
            };
            btnPrintPreview.ItemPress += delegate(object sender, ItemClickEventArgs e)
            {
                htmlBaseView.PrintPreview();
            };
        }
        #endregion

        #region btnClose_ItemClick
        /// <summary>
        /// The close only happens when the hosting form is a workspace container, the same
        /// condition under which VisibilityOfButtons leaves the button visible.
        /// </summary>
        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.IsFormContainerAWorkSpace)
                this.FindForm().Close();
        }
        #endregion

        #region ShowPicture
        public void ShowPicture(string name)
        {
            htmlBaseView.LoadHtmlIntoBrowserViaLocalFile("<img src=\"file://" + name + "\">");
        }
        #endregion
    }
}
