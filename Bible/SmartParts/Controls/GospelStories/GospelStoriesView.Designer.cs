namespace Bible.SmartParts.Controls.GospelStories
{
    partial class GospelStoriesView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GospelStoriesView));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.txtSearch = new DevExpress.XtraBars.BarEditItem();
            this.repTopic = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnSearchForward = new DevExpress.XtraBars.BarButtonItem();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.lblStatusMessage = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lstVerses = new DevExpress.XtraEditors.ListBoxControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeStories = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsTree = new System.Windows.Forms.BindingSource(this.components);
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabMatthew = new DevExpress.XtraTab.XtraTabPage();
            this.htmlMatthew = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.tabMark = new DevExpress.XtraTab.XtraTabPage();
            this.htmlMark = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.tabLuke = new DevExpress.XtraTab.XtraTabPage();
            this.htmlLuke = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.tabJohn = new DevExpress.XtraTab.XtraTabPage();
            this.htmlJohn = new Bible.SmartParts.BaseControls.HTMLBaseView();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTopic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeStories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabMatthew.SuspendLayout();
            this.tabMark.SuspendLayout();
            this.tabLuke.SuspendLayout();
            this.tabJohn.SuspendLayout();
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
            this.txtSearch,
            this.btnSearchForward,
            this.btnClose,
            this.lblStatusMessage});
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 13;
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtSearch, "", false, true, true, 146),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSearchForward),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.DrawSizeGrip = true;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // txtSearch
            // 
            this.txtSearch.Edit = this.repTopic;
            this.txtSearch.Id = 8;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.txtSearch.EditValueChanged += new System.EventHandler(this.txtSearch_EditValueChanged);
            // 
            // repTopic
            // 
            this.repTopic.AutoHeight = false;
            this.repTopic.Name = "repTopic";
            this.repTopic.NullText = "<Search>";
            // 
            // btnSearchForward
            // 
            this.btnSearchForward.Caption = "Search Forward";
            this.btnSearchForward.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSearchForward.Glyph")));
            this.btnSearchForward.Id = 9;
            this.btnSearchForward.Name = "btnSearchForward";
            this.btnSearchForward.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSearchForward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSearch_ItemClick);
            // 
            // btnClose
            // 
            this.btnClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnClose.Caption = "Close";
            this.btnClose.Glyph = global::Bible.SmartParts.Properties.Resources.StoporDelete;
            this.btnClose.Id = 10;
            this.btnClose.Name = "btnClose";
            this.btnClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClose_ItemClick);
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
            this.splitContainerControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 26);
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.treeStories);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.tabMain);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(933, 441);
            this.splitContainerControl.SplitterPosition = 317;
            this.splitContainerControl.TabIndex = 4;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // treeStories
            // 
            this.treeStories.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.treeStories.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.treeStories.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeStories.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeStories.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
            this.treeStories.DataSource = this.bsTree;
            this.treeStories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeStories.Location = new System.Drawing.Point(0, 0);
            this.treeStories.Name = "treeStories";
            this.treeStories.OptionsBehavior.Editable = false;
            this.treeStories.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeStories.OptionsView.ShowColumns = false;
            this.treeStories.OptionsView.ShowHorzLines = false;
            this.treeStories.OptionsView.ShowIndicator = false;
            this.treeStories.OptionsView.ShowVertLines = false;
            this.treeStories.ParentFieldName = "ParentKey";
            this.treeStories.RootValue = -1;
            this.treeStories.Size = new System.Drawing.Size(313, 437);
            this.treeStories.TabIndex = 1;
            // 
            // colName
            // 
            this.colName.Caption = "treeListColumn1";
            this.colName.FieldName = "Title";
            this.colName.MinWidth = 27;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.AllowSize = false;
            this.colName.OptionsColumn.AllowSort = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.tabMatthew;
            this.tabMain.Size = new System.Drawing.Size(606, 437);
            this.tabMain.TabIndex = 0;
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabMatthew,
            this.tabMark,
            this.tabLuke,
            this.tabJohn});
            this.tabMain.Text = "xtraTabControl1";
            // 
            // tabMatthew
            // 
            this.tabMatthew.Controls.Add(this.htmlMatthew);
            this.tabMatthew.Name = "tabMatthew";
            this.tabMatthew.Size = new System.Drawing.Size(597, 406);
            this.tabMatthew.Text = "Matthew";
            // 
            // htmlMatthew
            // 
            this.htmlMatthew.ContextMenuPopupBible = null;
            this.htmlMatthew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlMatthew.Location = new System.Drawing.Point(0, 0);
            this.htmlMatthew.Name = "htmlMatthew";
            this.htmlMatthew.Size = new System.Drawing.Size(597, 406);
            this.htmlMatthew.TabIndex = 0;
            // 
            // tabMark
            // 
            this.tabMark.Controls.Add(this.htmlMark);
            this.tabMark.Name = "tabMark";
            this.tabMark.Size = new System.Drawing.Size(597, 406);
            this.tabMark.Text = "Mark";
            // 
            // htmlMark
            // 
            this.htmlMark.ContextMenuPopupBible = null;
            this.htmlMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlMark.Location = new System.Drawing.Point(0, 0);
            this.htmlMark.Name = "htmlMark";
            this.htmlMark.Size = new System.Drawing.Size(597, 406);
            this.htmlMark.TabIndex = 1;
            // 
            // tabLuke
            // 
            this.tabLuke.Controls.Add(this.htmlLuke);
            this.tabLuke.Name = "tabLuke";
            this.tabLuke.Size = new System.Drawing.Size(597, 406);
            this.tabLuke.Text = "Luke";
            // 
            // htmlLuke
            // 
            this.htmlLuke.ContextMenuPopupBible = null;
            this.htmlLuke.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlLuke.Location = new System.Drawing.Point(0, 0);
            this.htmlLuke.Name = "htmlLuke";
            this.htmlLuke.Size = new System.Drawing.Size(597, 406);
            this.htmlLuke.TabIndex = 1;
            // 
            // tabJohn
            // 
            this.tabJohn.Controls.Add(this.htmlJohn);
            this.tabJohn.Name = "tabJohn";
            this.tabJohn.Size = new System.Drawing.Size(597, 406);
            this.tabJohn.Text = "John";
            // 
            // htmlJohn
            // 
            this.htmlJohn.ContextMenuPopupBible = null;
            this.htmlJohn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlJohn.Location = new System.Drawing.Point(0, 0);
            this.htmlJohn.Name = "htmlJohn";
            this.htmlJohn.Size = new System.Drawing.Size(597, 406);
            this.htmlJohn.TabIndex = 1;
            // 
            // GospelStoriesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "GospelStoriesView";
            this.Size = new System.Drawing.Size(933, 492);
            this.Load += new System.EventHandler(this.GospelStoriesView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTopic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeStories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabMatthew.ResumeLayout(false);
            this.tabMark.ResumeLayout(false);
            this.tabLuke.ResumeLayout(false);
            this.tabJohn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ListBoxControl lstVerses;
        private DevExpress.XtraBars.BarEditItem txtSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTopic;
        private DevExpress.XtraBars.BarButtonItem btnSearchForward;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem btnClose;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabMatthew;
        private DevExpress.XtraTab.XtraTabPage tabMark;
        private DevExpress.XtraTreeList.TreeList treeStories;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTab.XtraTabPage tabLuke;
        private DevExpress.XtraTab.XtraTabPage tabJohn;
        private System.Windows.Forms.BindingSource bsTree;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlMatthew;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlMark;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlLuke;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlJohn;
        private DevExpress.XtraBars.BarStaticItem lblStatusMessage;
    }
}
