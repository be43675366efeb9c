/*
 * Builds one link control per woodcut in the list that SetDisplay receives and stacks them in the
 * scrolling panel. Clicking a link publishes the ShowDore event at WorkItem scope with that item's
 * ID. ShowItem then takes an item and its picture, builds a small HTML page from them and loads it
 * into the browser control. ShowItem also remembers the item so that Save can write it to the
 * desktop. The injected presenter is handed this view as its View, and the load handler calls its
 * OnViewReady.
 */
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

namespace Bible.SmartParts.Controls.DoreWoodCarving
{
    /// <summary>
    /// Gustave Doré's New Testament woodcuts: the titles on the left; a title shows its picture, its reference with
    /// the verses, and its text
    /// </summary>
    [SmartPart]
    public partial class DoreView : BibleUserControl, IDore
    {
        #region Members

        /// <summary>
        /// Set only by ShowItem and read only by Save, so Save always acts on the item shown last.
        /// </summary>
        private DoreItem currentDoreItem = null;

        #endregion

        #region CTOR

        public DoreView()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Each link raises this with the link as sender and its item's ID, so subscribers in the
        /// same WorkItem learn which woodcut was chosen.
        /// </summary>
        [EventPublication(CommandDore.ShowDore, PublicationScope.WorkItem)]
        public event EventHandler<SimpleIDArgs> OnDoreSelected;

        #endregion

        #region Event Handlers

        private void DoreView_Load(object sender, EventArgs e)
        {
            // This is set before OnViewReady, so it is already in place when the first page is
            // loaded.
            htmlBaseView.AllowAllNavigation = true;

            VisibilityOfButtons();
            // The button visibility is settled before the presenter starts filling the view.
            presenter.OnViewReady();
        }

        private void VisibilityOfButtons()
        {
            if (!this.IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        #region Presenter

        private DorePresenter presenter;

        [Dependency]
        public DorePresenter Presenter
        {
            get { return presenter; }
            // Handing the view to the presenter here lets it call SetDisplay and ShowItem back
            // once the container injects it.
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        #endregion Presenter

        #region WorkItem

        private DoreWorkItem workItem;

        [Dependency]
        public DoreWorkItem WorkItem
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
            // This matches VisibilityOfButtons: Close only acts when the view sits in a form
            // workspace, which is the only case where the button is visible.
            if (this.IsFormContainerAWorkSpace)
                this.FindForm().Close();
        }

        #endregion

        #region Public Members

        public void SetDisplay(List<DoreItem> DoreList)
        {
            // Row counter: each link is placed 17 pixels below the one before it, so the third
            // item (y = 2) sits at 34.
            int y = 0;

            foreach (DoreItem Item in DoreList)
            {
                HyperLinkEdit hl = new HyperLinkEdit();
                hl.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                hl.Location = new System.Drawing.Point(5, y * 17);
                hl.Name = "hyperLinkEdit" + Item.ID;
                hl.Size = new System.Drawing.Size(283, 20);
                // The item itself is stored in the link, so the click handler can read its ID back
                // without any lookup.
                hl.EditValue = Item;
                hl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                hl.BackColor = System.Drawing.Color.Transparent;
                // hl is declared inside the loop body, so each delegate captures its own link and
                // reports that link's item.
                hl.OpenLink += delegate { OnDoreSelected(hl, new SimpleIDArgs(((DoreItem)hl.EditValue).ID)); };
                y++;

                this.scroll.Controls.Add(hl);
            }
        }

        public void ShowItem(DoreItem Item, string Image)
        {
            try
            {
                currentDoreItem = Item;
                lblStatusMessage.Caption = Item.Title;

                // Page layout: title as heading, then the reference, the linked verses in a
                // paragraph, and the picture last.
                string html = string.Format("<body><h1>{0}</h1>{1}<p>{2}<p><img src='{3}'></body>", Item.Title, Item.Reference, Item.LinkHTML, Image);
                htmlBaseView.LoadHtmlIntoBrowserViaLocalFile(html);
            }
            catch (Exception ex)
            {
                // currentDoreItem is assigned before the page is built, so it names this item even
                // if loading the page fails.
                Bible.Core.Error.ReportError.Show(ex);
            }
        }

        #endregion

        #region Non Exposed Methods

        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                currentDoreItem.SaveToDesktop();
                // The message appears only if SaveToDesktop returned without throwing; any
                // exception leads to the generic failure message below.
                XtraMessageBox.Show(string.Format("The picture and text of\n\n'{0}'\n\nare on your desktop now", currentDoreItem.Title), "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                XtraMessageBox.Show("Unable to save to your Desktop.", "Can't save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
