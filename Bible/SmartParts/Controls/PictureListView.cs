using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using Bible.Core.CommonUI.BaseControls;

namespace Bible.SmartParts.Controls
{
    /// <summary>
    /// A window of titled pictures (the CIA World Fact Book, Larkin's charts, the old maps): the titles on the left;
    /// a title shows its picture and its text
    /// </summary>
    public partial class PictureListView : BibleUserControl
    {
        #region CTOR

        public PictureListView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The view is loaded: the presenter fills it
        /// </summary>
        protected virtual void OnViewReady()
        {
        }

        private void PictureListView_Load(object sender, EventArgs e)
        {
            htmlBaseView.AllowAllNavigation = true;

            VisibilityOfButtons();
            // Buttons are set before the subclass fills the view.
            OnViewReady();
        }

        private void VisibilityOfButtons()
        {
            // Close is shown only when the view sits in a workspace form. The click handler checks
            // the same condition again.
            if (!this.IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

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

        #region Shared Members

        /// <summary>
        /// A link a title on the left; Selected gets the link and the item's ID when it is opened
        /// </summary>
        protected void ShowList(IEnumerable<PictureItem> Items, Action<object, int> Selected)
        {
            // Row counter: each link sits 17 pixels below the last, so the third link is at y =
            // 34.
            int y = 0;

            foreach (PictureItem Item in Items)
            {
                HyperLinkEdit hl = new HyperLinkEdit();
                hl.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                hl.Location = new System.Drawing.Point(5, y * 17);
                hl.Name = "hyperLinkEdit" + Item.ID;
                // Links are 20 high but placed 17 apart, so neighbours overlap by 3 pixels.
                hl.Size = new System.Drawing.Size(283, 20);
                hl.EditValue = Item;
                hl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                hl.BackColor = System.Drawing.Color.Transparent;
                // hl is declared inside the loop, so each handler sees its own link. The ID is
                // read from EditValue when the link opens.
                hl.OpenLink += delegate { Selected(hl, ((PictureItem)hl.EditValue).ID); };
                y++;

                this.scroll.Controls.Add(hl);
            }
        }

        protected void ShowPicture(PictureItem Item, String Image)
        {
            try
            {
                lblStatusMessage.Caption = Item.Title;

                // Title and Details are inserted into the HTML as they are, so any markup in them
                // is rendered. Image becomes the img source.
                string html = string.Format("<body><h1>{0}</h1><br>{2}<p><img src='{1}'></body>", Item.Title, Image, Item.Details);
                htmlBaseView.LoadHtmlIntoBrowserViaLocalFile(html);
            }
            catch (Exception ex)
            {
                // Errors are reported to the user, not thrown to the caller.
                Bible.Core.Error.ReportError.Show(ex);
            }
        }

        #endregion
    }
}
