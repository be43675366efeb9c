namespace Bible.SmartParts.Controls.BookReader 
{
    partial class BookReaderView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BookReaderDomain domain = null;
        private BookReaderItem bookReader = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookReaderView));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.cboBooks = new DevExpress.XtraBars.BarEditItem();
            this.repLookupBook = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtSearch = new DevExpress.XtraBars.BarEditItem();
            this.repSearchText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cboSearchWhat = new DevExpress.XtraBars.BarEditItem();
            this.repSearchOption = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnSearch = new DevExpress.XtraBars.BarButtonItem();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.lblStatusMessage = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.repTopic = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lstVerses = new DevExpress.XtraEditors.ListBoxControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeNavigator = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsTree = new System.Windows.Forms.BindingSource(this.components);
            this.htmlView = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookupBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSearchText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSearchOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTopic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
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
            this.btnPrint,
            this.btnPrintPreview,
            this.cboBooks,
            this.btnCopy,
            this.txtSearch,
            this.cboSearchWhat,
            this.btnSearch});
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 21;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTopic,
            this.repLookupBook,
            this.repSearchText,
            this.repSearchOption});
            this.barManager.StatusBar = this.barStatus;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboBooks, "", false, true, true, 188),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtSearch, "", false, true, true, 130),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboSearchWhat, "", false, true, true, 120),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSearch),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose, true)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.DrawSizeGrip = true;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // cboBooks
            // 
            this.cboBooks.Caption = "Book:";
            this.cboBooks.Edit = this.repLookupBook;
            this.cboBooks.Id = 16;
            this.cboBooks.Name = "cboBooks";
            this.cboBooks.EditValueChanged += new System.EventHandler(this.cboBooks_EditValueChanged);
            // 
            // repLookupBook
            // 
            this.repLookupBook.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repLookupBook.AutoHeight = false;
            this.repLookupBook.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repLookupBook.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LongName", "LongName", 150)});
            this.repLookupBook.DisplayMember = "LongName";
            this.repLookupBook.DropDownRows = 20;
            this.repLookupBook.Name = "repLookupBook";
            this.repLookupBook.NullText = "<Choose a Book>";
            this.repLookupBook.PopupWidth = 300;
            this.repLookupBook.ShowHeader = false;
            this.repLookupBook.ValueMember = "LongName";
            // 
            // txtSearch
            // 
            this.txtSearch.Caption = "Search:";
            this.txtSearch.Edit = this.repSearchText;
            this.txtSearch.Id = 18;
            this.txtSearch.Name = "txtSearch";
            // 
            // repSearchText
            // 
            this.repSearchText.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repSearchText.AutoHeight = false;
            this.repSearchText.Name = "repSearchText";
            this.repSearchText.NullText = "<Enter Search Text>";
            // 
            // cboSearchWhat
            // 
            this.cboSearchWhat.Caption = "Search What:";
            this.cboSearchWhat.Edit = this.repSearchOption;
            this.cboSearchWhat.Id = 19;
            this.cboSearchWhat.Name = "cboSearchWhat";
            // 
            // repSearchOption
            // 
            this.repSearchOption.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repSearchOption.AutoHeight = false;
            this.repSearchOption.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repSearchOption.Name = "repSearchOption";
            this.repSearchOption.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repSearchOption.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnSearch
            // 
            this.btnSearch.Caption = "Search";
            this.btnSearch.Glyph = global::Bible.SmartParts.Properties.Resources.Zoom;
            this.btnSearch.Id = 20;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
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
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::Bible.SmartParts.Properties.Resources.Print;
            this.btnPrint.Id = 13;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Print Preview";
            this.btnPrintPreview.Glyph = global::Bible.SmartParts.Properties.Resources.PrintPreview;
            this.btnPrintPreview.Id = 14;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy";
            this.btnCopy.Glyph = global::Bible.SmartParts.Properties.Resources.Copy;
            this.btnCopy.Id = 17;
            this.btnCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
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
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy)});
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
            this.splitContainerControl.Panel1.Controls.Add(this.treeNavigator);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.htmlView);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(670, 443);
            this.splitContainerControl.SplitterPosition = 212;
            this.splitContainerControl.TabIndex = 4;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // treeNavigator
            // 
            this.treeNavigator.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.treeNavigator.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.treeNavigator.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeNavigator.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeNavigator.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
            this.treeNavigator.DataSource = this.bsTree;
            this.treeNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeNavigator.Location = new System.Drawing.Point(0, 0);
            this.treeNavigator.Name = "treeNavigator";
            this.treeNavigator.OptionsBehavior.Editable = false;
            this.treeNavigator.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeNavigator.OptionsView.ShowColumns = false;
            this.treeNavigator.OptionsView.ShowHorzLines = false;
            this.treeNavigator.OptionsView.ShowIndicator = false;
            this.treeNavigator.OptionsView.ShowVertLines = false;
            this.treeNavigator.RootValue = -1;
            this.treeNavigator.Size = new System.Drawing.Size(208, 439);
            this.treeNavigator.TabIndex = 1;
            this.treeNavigator.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeNavigator_FocusedNodeChanged);
            // 
            // colName
            // 
            this.colName.Caption = "treeListColumn1";
            this.colName.FieldName = "Name";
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
            // htmlView
            // 
            this.htmlView.ContextMenuPopupBible = this.popupMenu;
            this.htmlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlView.Location = new System.Drawing.Point(0, 0);
            this.htmlView.Name = "htmlView";
            this.htmlView.Size = new System.Drawing.Size(448, 439);
            this.htmlView.TabIndex = 0;
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // BookReaderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BookReaderView";
            this.Size = new System.Drawing.Size(670, 492);
            this.Load += new System.EventHandler(this.BookReaderView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookupBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSearchText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSearchOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTopic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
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
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTopic;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem btnClose;
        private DevExpress.XtraBars.BarStaticItem lblStatusMessage;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
        private DevExpress.XtraBars.BarEditItem cboBooks;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repLookupBook;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlView;
        private DevExpress.XtraTreeList.TreeList treeNavigator;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.Utils.ImageCollection imageCollection;
        private System.Windows.Forms.BindingSource bsTree;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarEditItem txtSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repSearchText;
        private DevExpress.XtraBars.BarEditItem cboSearchWhat;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repSearchOption;
        private DevExpress.XtraBars.BarButtonItem btnSearch;
    }
}
