namespace Bible.SmartParts.Controls.CommentaryView.Notes
{
    partial class NoteView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.txtSearch = new DevExpress.XtraBars.BarEditItem();
            this.repMRUSearch = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
            this.htmlEditor = new Bible.SmartParts.BaseControls.HTMLEditors.HTMLEditor(); 
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barTools = new DevExpress.XtraBars.Bar();
            this.txtNotice = new DevExpress.XtraBars.BarStaticItem();
            this.btnSync = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMRUSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barMain
            // 
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTools});
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.txtNotice,
            this.btnSync,
            this.txtSearch});
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "Cut.gif");
            this.imageList.Images.SetKeyName(1, "Copy.gif");
            this.imageList.Images.SetKeyName(2, "Paste.gif");
            this.imageList.Images.SetKeyName(3, "Bold.gif");
            this.imageList.Images.SetKeyName(4, "Underline.gif");
            this.imageList.Images.SetKeyName(5, "Italic.gif");
            this.imageList.Images.SetKeyName(6, "Save.gif");
            this.imageList.Images.SetKeyName(7, "Print.gif");
            this.imageList.Images.SetKeyName(8, "LeftIndent.gif");
            this.imageList.Images.SetKeyName(9, "RightIndent.gif");
            this.imageList.Images.SetKeyName(10, "CentreAlign.gif");
            this.imageList.Images.SetKeyName(11, "LeftAlign.gif");
            this.imageList.Images.SetKeyName(12, "RightAlign.gif");
            this.imageList.Images.SetKeyName(13, "Link.gif");
            this.imageList.Images.SetKeyName(14, "NumberList.gif");
            this.imageList.Images.SetKeyName(15, "BulletList.gif");
            
            // 
            // browser
            // 
            this.browser.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
            this.browser.Location = new System.Drawing.Point(0, 53);
            this.barManager.SetPopupContextMenu(this.browser, this.popupMenu);
            this.browser.Size = new System.Drawing.Size(420, 299);
            // 
            // txtSearch
            // 
            this.txtSearch.Caption = "Search";
            this.txtSearch.Edit = this.repMRUSearch;
            this.txtSearch.Id = 0;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.SuperTip = superToolTip1;
            // 
            // repMRUSearch
            // 
            this.repMRUSearch.AutoHeight = false;
            this.repMRUSearch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repMRUSearch.Name = "repMRUSearch";
            this.repMRUSearch.NullText = "<Search>";
            this.repMRUSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(repositoryMRUSearch_KeyDown);
            toolTipTitleItem1.Text = "Search";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Searches your notes";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem2);
            
            //htmlEditor Properties
            this.htmlEditor.ContextMenuPopupBible = null;
            this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlEditor.Location = new System.Drawing.Point(0, 53);
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.Size = new System.Drawing.Size(420, 299);
            this.htmlEditor.TabIndex = 4;


            // barTools
            // 
            this.barTools.BarName = "Custom 3";
            this.barTools.DockCol = 0;
            this.barTools.DockRow = 1;
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.txtNotice),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSync),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.txtSearch, "", false, true, true, 111)});
            this.barTools.OptionsBar.AllowQuickCustomization = false;
            this.barTools.OptionsBar.DisableClose = true;
            this.barTools.OptionsBar.DisableCustomization = true;
            this.barTools.OptionsBar.DrawDragBorder = false;
            this.barTools.OptionsBar.MultiLine = true;
            this.barTools.OptionsBar.UseWholeRow = true;
            this.barTools.Text = "Custom 3";
            // 
            // txtNotice
            // 
            this.txtNotice.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtNotice.Id = 23;
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnSync
            // 
            this.btnSync.Glyph = global::Bible.SmartParts.Properties.Resources.RepeatHS;
            this.btnSync.Id = 23;
            this.btnSync.Name = "btnSync";
            this.btnSync.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem2.Text = "Sync with Bible Chapter";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Syncs the notes with the current Bible chapter.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem1);
            this.btnSync.SuperTip = superToolTip2;
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";

            // 
            // NoteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuPopupBible = this.popupMenu;
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "NoteView";
            this.Size = new System.Drawing.Size(420, 352);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.htmlEditor, 0);
            this.Controls.SetChildIndex(this.browser, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMRUSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        BaseControls.HTMLEditors.HTMLEditor htmlEditor;
        private DevExpress.XtraBars.Bar barTools;
        private DevExpress.XtraBars.BarStaticItem txtNotice;
        private DevExpress.XtraBars.BarButtonItem btnSync;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarEditItem txtSearch;
        DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repMRUSearch;
    }
}
