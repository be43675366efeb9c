namespace Bible.SmartParts.Controls.Bookmark
{
    partial class BookmarkView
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
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barTools = new DevExpress.XtraBars.Bar();
            this.btnGoTo = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddBookmark = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddFolder = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeBookmarks = new DevExpress.XtraTreeList.TreeList();
            this.colTitle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsBookmarks = new System.Windows.Forms.BindingSource(this.components);
            this.gcDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblFolder = new DevExpress.XtraEditors.LabelControl();
            this.cboFolder = new DevExpress.XtraEditors.LookUpEdit();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.txtComment = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBookmarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBookmarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            this.gcDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTools});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnGoTo,
            this.btnAddBookmark,
            this.btnAddFolder,
            this.btnDelete,
            this.btnSave});
            this.barManager.MaxItemId = 5;
            // 
            // barTools
            // 
            this.barTools.BarName = "Tools";
            this.barTools.DockCol = 0;
            this.barTools.DockRow = 0;
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGoTo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddBookmark, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave, true)});
            this.barTools.OptionsBar.AllowQuickCustomization = false;
            this.barTools.OptionsBar.DrawDragBorder = false;
            this.barTools.OptionsBar.UseWholeRow = true;
            this.barTools.Text = "Tools";
            // 
            // btnGoTo
            // 
            this.btnGoTo.Caption = "Go To Chapter";
            this.btnGoTo.Glyph = global::Bible.SmartParts.Properties.Resources.Forward;
            this.btnGoTo.Id = 0;
            this.btnGoTo.Name = "btnGoTo";
            this.btnGoTo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnAddBookmark
            // 
            this.btnAddBookmark.Caption = "Add Chapter Bookmark";
            this.btnAddBookmark.Glyph = global::Bible.SmartParts.Properties.Resources.Plus2;
            this.btnAddBookmark.Id = 1;
            this.btnAddBookmark.Name = "btnAddBookmark";
            this.btnAddBookmark.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.Caption = "Add Folder";
            this.btnAddFolder.Glyph = global::Bible.SmartParts.Properties.Resources.bookmark;
            this.btnAddFolder.Id = 2;
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Glyph = global::Bible.SmartParts.Properties.Resources.RedX;
            this.btnDelete.Id = 3;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Save";
            this.btnSave.Glyph = global::Bible.SmartParts.Properties.Resources.saveHS;
            this.btnSave.Id = 4;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 26);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.treeBookmarks);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gcDetails);
            this.splitContainerControl.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(560, 334);
            this.splitContainerControl.SplitterPosition = 250;
            this.splitContainerControl.TabIndex = 0;
            this.splitContainerControl.Text = "splitContainerControl";
            // 
            // treeBookmarks
            // 
            this.treeBookmarks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colTitle});
            this.treeBookmarks.DataSource = this.bsBookmarks;
            this.treeBookmarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBookmarks.KeyFieldName = "ID";
            this.treeBookmarks.Location = new System.Drawing.Point(0, 0);
            this.treeBookmarks.Name = "treeBookmarks";
            this.treeBookmarks.OptionsBehavior.Editable = false;
            this.treeBookmarks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeBookmarks.OptionsView.ShowColumns = false;
            this.treeBookmarks.OptionsView.ShowHorzLines = false;
            this.treeBookmarks.OptionsView.ShowIndicator = false;
            this.treeBookmarks.OptionsView.ShowVertLines = false;
            this.treeBookmarks.ParentFieldName = "ParentID";
            this.treeBookmarks.RootValue = 0;
            this.treeBookmarks.Size = new System.Drawing.Size(250, 334);
            this.treeBookmarks.TabIndex = 0;
            this.treeBookmarks.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeBookmarks_FocusedNodeChanged);
            // 
            // colTitle
            // 
            this.colTitle.Caption = "Title";
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 0;
            // 
            // gcDetails
            // 
            this.gcDetails.Controls.Add(this.lblTitle);
            this.gcDetails.Controls.Add(this.txtTitle);
            this.gcDetails.Controls.Add(this.lblFolder);
            this.gcDetails.Controls.Add(this.cboFolder);
            this.gcDetails.Controls.Add(this.lblComment);
            this.gcDetails.Controls.Add(this.txtComment);
            this.gcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetails.Location = new System.Drawing.Point(5, 5);
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.Size = new System.Drawing.Size(294, 324);
            this.gcDetails.TabIndex = 0;
            this.gcDetails.Text = "Bookmark";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(24, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Location = new System.Drawing.Point(70, 25);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(216, 20);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.EditValueChanged += new System.EventHandler(this.txtTitle_EditValueChanged);
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(8, 54);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(34, 13);
            this.lblFolder.TabIndex = 2;
            this.lblFolder.Text = "Folder:";
            // 
            // cboFolder
            // 
            this.cboFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFolder.Location = new System.Drawing.Point(70, 51);
            this.cboFolder.Name = "cboFolder";
            this.cboFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFolder.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Folder", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboFolder.Properties.DisplayMember = "Data";
            this.cboFolder.Properties.ShowFooter = false;
            this.cboFolder.Properties.ShowHeader = false;
            this.cboFolder.Properties.ValueMember = "Value";
            this.cboFolder.Size = new System.Drawing.Size(216, 20);
            this.cboFolder.TabIndex = 3;
            this.cboFolder.EditValueChanged += new System.EventHandler(this.cboFolder_EditValueChanged);
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(8, 80);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(49, 13);
            this.lblComment.TabIndex = 4;
            this.lblComment.Text = "Comment:";
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(70, 77);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(216, 239);
            this.txtComment.TabIndex = 5;
            this.txtComment.EditValueChanged += new System.EventHandler(this.txtComment_EditValueChanged);
            // 
            // BookmarkView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BookmarkView";
            this.Size = new System.Drawing.Size(560, 360);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeBookmarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBookmarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            this.gcDetails.ResumeLayout(false);
            this.gcDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barTools;
        private DevExpress.XtraBars.BarButtonItem btnGoTo;
        private DevExpress.XtraBars.BarButtonItem btnAddBookmark;
        private DevExpress.XtraBars.BarButtonItem btnAddFolder;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraTreeList.TreeList treeBookmarks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTitle;
        private System.Windows.Forms.BindingSource bsBookmarks;
        private DevExpress.XtraEditors.GroupControl gcDetails;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.LabelControl lblFolder;
        private DevExpress.XtraEditors.LookUpEdit cboFolder;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private DevExpress.XtraEditors.MemoEdit txtComment;
    }
}
