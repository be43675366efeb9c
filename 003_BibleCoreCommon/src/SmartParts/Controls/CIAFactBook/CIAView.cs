using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Bible.Constants;
using Bible.Core.Events;
using Bible.Core.CommonUI.BaseControls;

namespace Bible.SmartParts.Controls.CIAFactBook
{
    /// <summary>
    /// The CIA World Fact Book: the countries on the left; a country shows its map and its facts
    /// </summary>
    [SmartPart]
    public partial class CIAView : BibleUserControl, ICIA
    {
        #region CTOR

        public CIAView()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        [EventPublication(CommandCIA.ShowCIA, PublicationScope.WorkItem)]
        public event EventHandler<SimpleIDArgs> OnCIASelected;

        #endregion

        #region Event Handlers

        private void CIAView_Load(object sender, EventArgs e)
        {
            htmlBaseView.AllowAllNavigation = true;

            VisibilityOfButtons();
            presenter.OnViewReady();
        }

        private void VisibilityOfButtons()
        {
            if (!this.IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        #region Presenter

        private CIAPresenter presenter;

        [Dependency]
        public CIAPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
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

        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            htmlBaseView.Print();
        }

        private void btnPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            htmlBaseView.PrintPreview();
        }

        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.IsFormContainerAWorkSpace)
                this.FindForm().Close();
        }

        #endregion

        #region Public Members

        public void SetDisplay(List<CIAItem> CIAList)
        {
            int y = 0;

            foreach (CIAItem Item in CIAList)
            {
                HyperLinkEdit hl = new HyperLinkEdit();
                hl.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                hl.Location = new System.Drawing.Point(5, y * 17);
                hl.Name = "hyperLinkEdit" + Item.ID;
                hl.Size = new System.Drawing.Size(283, 20);
                hl.EditValue = Item;
                hl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                hl.BackColor = System.Drawing.Color.Transparent;
                hl.OpenLink += delegate { OnCIASelected(hl, new SimpleIDArgs(((CIAItem)hl.EditValue).ID)); };
                y++;

                this.scroll.Controls.Add(hl);
            }
        }

        public void ShowItem(CIAItem Item, String Image)
        {
            try
            {
                lblStatusMessage.Caption = Item.Title;

                string html = string.Format("<body><h1>{0}</h1><br>{2}<p><img src='{1}'></body>", Item.Title, Image, Item.Details);
                htmlBaseView.LoadHtmlIntoBrowserViaLocalFile(html);
            }
            catch (Exception ex)
            {
                Bible.Core.Error.ReportError.Show(ex);
            }
        }

        #endregion
    }
}
