using System;
using System.IO;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Bible.SmartParts.BaseControls;
using System.Collections.Generic;
using Bible.Core.CommonUI.BaseControls;
using DevExpress.XtraEditors;
using Bible.Core.Common;

namespace Bible.SmartParts.Controls.HistoricalMaps
{
    partial class HMapView
    {
        #region Methods Overridden
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }
            catch { }
        }
        #endregion

        #region InitalizeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnCopyHTML = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyText = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyAllHTML = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyAllText = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.lblStatusMessage = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repTopic = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lstVerses = new DevExpress.XtraEditors.ListBoxControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.scroll = new DevExpress.XtraEditors.XtraScrollableControl();
            this.htmlBaseView = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.bsTree = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTopic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsTree)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.barStatus});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnClose,
            this.lblStatusMessage,
            this.btnCopyHTML,
            this.btnCopyText,
            this.btnCopyAllHTML,
            this.btnCopyAllText,
            this.btnPrint,
            this.btnPrintPreview});
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 23;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTopic});
            this.barManager.StatusBar = this.barStatus;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.DrawSizeGrip = true;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // btnCopyHTML
            // 
            this.btnCopyHTML.Caption = "Copy as HTML";
            this.btnCopyHTML.Id = 16;
            this.btnCopyHTML.Name = "btnCopyHTML";
            // 
            // btnCopyText
            // 
            this.btnCopyText.Caption = "Copy as Text";
            this.btnCopyText.Id = 17;
            this.btnCopyText.Name = "btnCopyText";
            // 
            // btnCopyAllHTML
            // 
            this.btnCopyAllHTML.Caption = "Copy All as HTML";
            this.btnCopyAllHTML.Id = 18;
            this.btnCopyAllHTML.Name = "btnCopyAllHTML";
            // 
            // btnCopyAllText
            // 
            this.btnCopyAllText.Caption = "Copy All as Text";
            this.btnCopyAllText.Id = 19;
            this.btnCopyAllText.Name = "btnCopyAllText";
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "&Print";
            this.btnPrint.Glyph = global::Bible.SmartParts.Properties.Resources.Print;
            this.btnPrint.Id = 20;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "P&rint Preview";
            this.btnPrintPreview.Glyph = global::Bible.SmartParts.Properties.Resources.PrintPreview;
            this.btnPrintPreview.Id = 21;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnClose
            // 
            this.btnClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnClose.Caption = "Close";
            this.btnClose.Glyph = global::Bible.SmartParts.Properties.Resources.StoporDelete;
            this.btnClose.Id = 10;
            this.btnClose.Name = "btnClose";
            this.btnClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnClose.ItemClick += new ItemClickEventHandler(btnClose_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lblStatusMessage)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.Caption = "Ready";
            this.lblStatusMessage.Id = 11;
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // repTopic
            // 
            this.repTopic.AutoHeight = false;
            this.repTopic.Name = "repTopic";
            this.repTopic.NullText = "<Search>";
            // 
            // lstVerses
            // 
            this.lstVerses.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstVerses.Location = new System.Drawing.Point(0, 24);
            this.lstVerses.Name = "lstVerses";
            this.lstVerses.Size = new System.Drawing.Size(68, 309);
            this.lstVerses.TabIndex = 4;
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 26);
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.scroll);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.htmlBaseView);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(894, 569);
            this.splitContainerControl.SplitterPosition = 293;
            this.splitContainerControl.TabIndex = 4;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // scroll
            // 
            this.scroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scroll.Location = new System.Drawing.Point(0, 0);
            this.scroll.Name = "scroll";
            this.scroll.Size = new System.Drawing.Size(289, 565);
            this.scroll.TabIndex = 0;
            // 
            // htmlBaseView
            // 
            this.htmlBaseView.ContextMenuPopupBible = null;
            this.htmlBaseView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlBaseView.Location = new System.Drawing.Point(0, 0);
            this.htmlBaseView.Name = "htmlBaseView";
            this.htmlBaseView.Size = new System.Drawing.Size(591, 565);
            this.htmlBaseView.TabIndex = 2;
            // 
            // HMapView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HMapView";
            this.Size = new System.Drawing.Size(894, 620);
            this.Load += new EventHandler(HMapView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTopic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsTree)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region AddFileRecord
        public void AddFileRecord(Dictionary<string, FileInfo> Files)
        {
            int y = 0;

            foreach (KeyValuePair<string, FileInfo> file in Files)
            {
                try
                {
                    HyperLinkEdit hl = new HyperLinkEdit();
                    hl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
                    hl.Location = new System.Drawing.Point(5, (y * (17)));
                    hl.Name = "hyperLinkEdit2";
                    hl.Size = new System.Drawing.Size(283, 20);
                    hl.EditValue = file.Key;
                    hl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    hl.BackColor = System.Drawing.Color.Transparent;
                    hl.OpenLink += delegate (object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
                    {
                        OnPictureSelected(hl, new Bible.Core.Events.SimpleTextArgs(hl.EditValue.ToString()));
                    };
                    y++;

                    this.scroll.Controls.Add(hl);
                }
                catch { }
            }
        }
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ListBoxControl lstVerses;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTopic;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem btnClose;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private System.Windows.Forms.BindingSource bsTree;
        private DevExpress.XtraBars.BarStaticItem lblStatusMessage;
        private DevExpress.XtraBars.BarButtonItem btnCopyHTML;
        private DevExpress.XtraBars.BarButtonItem btnCopyText;
        private DevExpress.XtraBars.BarButtonItem btnCopyAllHTML;
        private DevExpress.XtraBars.BarButtonItem btnCopyAllText;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlBaseView;
        private DevExpress.XtraEditors.XtraScrollableControl scroll;
        #endregion
    }
}
