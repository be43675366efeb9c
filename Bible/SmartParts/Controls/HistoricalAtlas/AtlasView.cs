/*
 * A smart-part view that lists atlas entries as links in a scrolling panel and shows a chosen
 * entry's title, details and image as HTML in the embedded browser. Opening a link publishes a
 * work-item ShowAtlas event with the entry's ID. The injected presenter is bound to this view and
 * is told the view is ready on load. SetDisplay and ShowItem fill the two panes, and the last
 * shown item is kept for saving to the desktop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;


using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Bible.Core.Events;
using Bible.Core.CommonUI;
using Bible.Core.CommonUI.BaseControls;

using Bible.SmartParts.Core.Delgates;
using Bible.SmartParts.Properties;
using DevExpress.XtraEditors.Controls;

namespace Bible.SmartParts.Controls.HistoricalAtlas
{
    [SmartPart]
    public partial class AtlasView : BibleUserControl, IAtlas
    {
        #region Members

        /// <summary>
        /// Set by ShowItem and read by the save handler; it stays null until an item is shown, so a
        /// save before then ends in the "Unable to save" message.
        /// </summary>
        private AtlasItem currentAtlasItem = null;

        #endregion

        #region CTOR

        public AtlasView()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        [EventPublication("event://Command.ShowAtlas", PublicationScope.WorkItem)]
        public event EventHandler<SimpleIDArgs> OnAtlasSelected;

        #endregion

        #region Evevnt Handlers

        /// <summary>
        /// Relies on the Dependency setter having already assigned the presenter, because
        /// OnViewReady is called through that field.
        /// </summary>
        private void AtlasView_Load(object sender, EventArgs e)
        {
            htmlBaseView.AllowAllNavigation = true;

            VisibilityOfButtons();
            presenter.OnViewReady();
            WireUpCommands();
        }

        private void VisibilityOfButtons()
        {
            // Close is hidden unless the view is hosted in a form workspace, which matches
            // btnClose_ItemClick, which closes only in that case.
            if (!this.IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        private void WireUpCommands()
        {

            btnPrintChart.ItemPress += delegate { this.htmlBaseView.Print(); };

            btnPrintPreview.ItemPress += delegate { this.htmlBaseView.PrintPreview(); };
        }

        #region Presenter

        private AtlasPresenter presenter;

        [Dependency]
        public AtlasPresenter Presenter
        {
            get { return presenter; }
            // Assigning the presenter also gives it a back reference to this view.
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        #endregion Presenter


        #region WorkItem

        private AtlasWorkItem workItem;

        [Dependency]
        public AtlasWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion

        private void btnClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.IsFormContainerAWorkSpace)
                this.FindForm().Close();
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Stacks one borderless link per item, 17 pixels apart; for example, the third item (y =
        /// 2) sits at (5, 34). New links are added to whatever the panel already holds.
        /// </summary>
        public void SetDisplay(List<AtlasItem> AtlasList)
        {
            int y = 0;

            foreach (AtlasItem Item in AtlasList)
            {
                HyperLinkEdit hl = new HyperLinkEdit();
                hl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                hl.Location = new System.Drawing.Point(5, y * 17);
                hl.Name = "hyperLinkEdit2";
                hl.Size = new System.Drawing.Size(283, 20);
                hl.EditValue = Item;
                hl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                hl.BackColor = System.Drawing.Color.Transparent;
                // The item is read from EditValue at click time, so each link raises the ID of its
                // own item.
                hl.OpenLink += delegate { OnAtlasSelected(hl, new SimpleIDArgs(((AtlasItem)hl.EditValue).ID)); };
                y++;

                this.scroll.Controls.Add(hl);
            }
        }

        public void ShowItem(AtlasItem Item, string Image)
        {
            try
            {
                currentAtlasItem = Item;

                // Format slot 0 is the title, slot 2 the details and slot 1 the image path inside
                // the img src; title and details are inserted as raw HTML.
                string html = string.Format("<body><h1>{0}</h1><br>{2}<p><img src='{1}'></body>", Item.Title, Image, Item.Details);
                htmlBaseView.LoadHtmlIntoBrowserViaLocalFile(html);
            }
            catch (Exception ex)
            {
                Bible.Core.Error.ReportError.Show(ex);
            }
        }

        #endregion

        #region Non Exposed Methods

        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Any exception, including one from no item having been shown, shows the error box
                // instead; on success the message names the item's title.
                currentAtlasItem.SaveToDesktop();
                XtraMessageBox.Show(string.Format("The files for\n\n'{0}'\n\nAtlas Fact Book Info and description are on your desktop now", currentAtlasItem.Title), "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                XtraMessageBox.Show("Unable to save to your Desktop.", "Can't save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
