namespace Bible.SmartParts.Controls.VerseList
{
    partial class VerseListView : Bible.Core.CommonUI.BaseControls.BibleUserControl, IVerseList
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
            this.barMain = new DevExpress.XtraBars.Bar();
            this.cboTLA = new DevExpress.XtraBars.BarEditItem();
            this.repTLA = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsBibleTLA = new System.Windows.Forms.BindingSource(this.components);
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barEditVerse = new DevExpress.XtraBars.Bar();
            this.txtVerses = new DevExpress.XtraBars.BarEditItem();
            this.repVerses = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnAddVerses = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuExport = new DevExpress.XtraBars.BarSubItem();
            this.btnExcel = new DevExpress.XtraBars.BarButtonItem();
            this.btnExcelNotFormatted = new DevExpress.XtraBars.BarButtonItem();
            this.btnWord = new DevExpress.XtraBars.BarButtonItem();
            this.btnText = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteVerse = new DevExpress.XtraBars.BarButtonItem();
            this.saBarEditVerses = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barEditVerseList = new DevExpress.XtraBars.Bar();
            this.btnDeleteVerseList = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barHTML = new DevExpress.XtraBars.Bar();
            this.btnPrintHTML = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lstVerses = new DevExpress.XtraEditors.ListBoxControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcVerseList = new DevExpress.XtraEditors.GroupControl();
            this.gridVerseList = new DevExpress.XtraGrid.GridControl();
            this.bsListItem = new System.Windows.Forms.BindingSource(this.components);
            this.gvVerseList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colListName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabEditVerses = new DevExpress.XtraTab.XtraTabPage();
            this.gcVerses = new DevExpress.XtraEditors.GroupControl();
            this.gridVerses = new DevExpress.XtraGrid.GridControl();
            this.bsListItemDetail = new System.Windows.Forms.BindingSource(this.components);
            this.gvVerses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDisplayReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.tabPreview = new DevExpress.XtraTab.XtraTabPage();
            this.htmlBaseView = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.gcDescription = new DevExpress.XtraEditors.GroupControl();
            this.lblTitleForDescription = new System.Windows.Forms.Label();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.popContext = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTLA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBibleTLA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVerses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVerseList)).BeginInit();
            this.gcVerseList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVerseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVerseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabEditVerses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVerses)).BeginInit();
            this.gcVerses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVerses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListItemDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVerses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemo)).BeginInit();
            this.tabPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDescription)).BeginInit();
            this.gcDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popContext)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.barStatus,
            this.barEditVerse,
            this.barEditVerseList,
            this.barHTML});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.saBarEditVerses);
            this.barManager.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.cboTLA,
            this.btnDeleteVerse,
            this.btnCopy,
            this.btnExcel,
            this.btnDeleteVerseList,
            this.btnSave,
            this.txtVerses,
            this.btnAddVerses,
            this.btnClose,
            this.mnuExport,
            this.btnExcelNotFormatted,
            this.btnWord,
            this.btnText,
            this.btnPrintHTML,
            this.btnPrintPreview});
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 30;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTLA,
            this.repVerses});
            this.barManager.StatusBar = this.barStatus;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboTLA, "", false, true, true, 211),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.DrawSizeGrip = true;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // cboTLA
            // 
            this.cboTLA.Caption = "Bible: ";
            this.cboTLA.Edit = this.repTLA;
            this.cboTLA.Id = 5;
            this.cboTLA.Name = "cboTLA";
            this.cboTLA.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // repTLA
            // 
            this.repTLA.AutoHeight = false;
            this.repTLA.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repTLA.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Data", 42, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.repTLA.DataSource = this.bsBibleTLA;
            this.repTLA.DisplayMember = "Data";
            this.repTLA.DropDownRows = 10;
            this.repTLA.ImmediatePopup = true;
            this.repTLA.Name = "repTLA";
            this.repTLA.NullText = "";
            this.repTLA.ShowHeader = false;
            this.repTLA.ValueMember = "Value";
            // 
            // bsBibleTLA
            // 
            this.bsBibleTLA.DataSource = typeof(Bible.Core.Binders.StringValueDataItem);
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Save";
            this.btnSave.Glyph = global::Bible.SmartParts.Properties.Resources.saveHS;
            this.btnSave.Id = 14;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnClose
            // 
            this.btnClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnClose.Caption = "Close";
            this.btnClose.Glyph = global::Bible.SmartParts.Properties.Resources.StoporDelete;
            this.btnClose.Id = 18;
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
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.DrawSizeGrip = true;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // barEditVerse
            // 
            this.barEditVerse.BarName = "Custom 4";
            this.barEditVerse.DockCol = 0;
            this.barEditVerse.DockRow = 0;
            this.barEditVerse.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barEditVerse.FloatLocation = new System.Drawing.Point(261, 212);
            this.barEditVerse.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtVerses, "", false, true, true, 160),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddVerses),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteVerse)});
            this.barEditVerse.OptionsBar.AllowQuickCustomization = false;
            this.barEditVerse.OptionsBar.DisableClose = true;
            this.barEditVerse.OptionsBar.DisableCustomization = true;
            this.barEditVerse.OptionsBar.DrawDragBorder = false;
            this.barEditVerse.OptionsBar.DrawSizeGrip = true;
            this.barEditVerse.OptionsBar.UseWholeRow = true;
            this.barEditVerse.StandaloneBarDockControl = this.saBarEditVerses;
            this.barEditVerse.Text = "Custom 4";
            // 
            // txtVerses
            // 
            this.txtVerses.Caption = "Add Verse(s):";
            this.txtVerses.Edit = this.repVerses;
            this.txtVerses.Id = 15;
            this.txtVerses.Name = "txtVerses";
            this.txtVerses.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // repVerses
            // 
            this.repVerses.AutoHeight = false;
            this.repVerses.Name = "repVerses";
            this.repVerses.NullText = "eg GE 1:2 or JUDE 1:2,3-5";
            // 
            // btnAddVerses
            // 
            this.btnAddVerses.Caption = "Add";
            this.btnAddVerses.Glyph = global::Bible.SmartParts.Properties.Resources.Plus2;
            this.btnAddVerses.Id = 17;
            this.btnAddVerses.Name = "btnAddVerses";
            this.btnAddVerses.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy Verses";
            this.btnCopy.Glyph = global::Bible.SmartParts.Properties.Resources.Copy;
            this.btnCopy.Id = 7;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // mnuExport
            // 
            this.mnuExport.Caption = "Export";
            this.mnuExport.Glyph = global::Bible.SmartParts.Properties.Resources.saveHS;
            this.mnuExport.Id = 23;
            this.mnuExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExcelNotFormatted),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnText)});
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnExcel
            // 
            this.btnExcel.Caption = "Excel Formatted";
            this.btnExcel.Glyph = global::Bible.SmartParts.Properties.Resources.Excel;
            this.btnExcel.Id = 8;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExcelFormatted_ItemClick);
            // 
            // btnExcelNotFormatted
            // 
            this.btnExcelNotFormatted.Caption = "Excel Clear Text";
            this.btnExcelNotFormatted.Glyph = global::Bible.SmartParts.Properties.Resources.Excel;
            this.btnExcelNotFormatted.Id = 24;
            this.btnExcelNotFormatted.Name = "btnExcelNotFormatted";
            this.btnExcelNotFormatted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExcelNotFormatted_ItemClick);
            // 
            // btnWord
            // 
            this.btnWord.Caption = "Word";
            this.btnWord.Glyph = global::Bible.SmartParts.Properties.Resources.Word;
            this.btnWord.Id = 25;
            this.btnWord.Name = "btnWord";
            this.btnWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWord_ItemClick);
            // 
            // btnText
            // 
            this.btnText.Caption = "Text";
            this.btnText.Id = 26;
            this.btnText.Name = "btnText";
            this.btnText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnText_ItemClick);
            // 
            // btnDeleteVerse
            // 
            this.btnDeleteVerse.Caption = "Delete";
            this.btnDeleteVerse.Glyph = global::Bible.SmartParts.Properties.Resources.RedX;
            this.btnDeleteVerse.Id = 6;
            this.btnDeleteVerse.Name = "btnDeleteVerse";
            this.btnDeleteVerse.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnDeleteVerse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteVerse_ItemClick);
            // 
            // saBarEditVerses
            // 
            this.saBarEditVerses.Dock = System.Windows.Forms.DockStyle.Top;
            this.saBarEditVerses.Location = new System.Drawing.Point(2, 20);
            this.saBarEditVerses.Name = "saBarEditVerses";
            this.saBarEditVerses.Size = new System.Drawing.Size(647, 23);
            this.saBarEditVerses.Text = "standaloneBarDockControl1";
            // 
            // barEditVerseList
            // 
            this.barEditVerseList.BarName = "Custom 5";
            this.barEditVerseList.DockCol = 0;
            this.barEditVerseList.DockRow = 0;
            this.barEditVerseList.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barEditVerseList.FloatLocation = new System.Drawing.Point(325, 172);
            this.barEditVerseList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteVerseList)});
            this.barEditVerseList.OptionsBar.AllowQuickCustomization = false;
            this.barEditVerseList.OptionsBar.DisableClose = true;
            this.barEditVerseList.OptionsBar.DrawDragBorder = false;
            this.barEditVerseList.OptionsBar.UseWholeRow = true;
            this.barEditVerseList.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.barEditVerseList.Text = "Custom 5";
            // 
            // btnDeleteVerseList
            // 
            this.btnDeleteVerseList.Caption = "Delete";
            this.btnDeleteVerseList.Glyph = global::Bible.SmartParts.Properties.Resources.RedX;
            this.btnDeleteVerseList.Id = 11;
            this.btnDeleteVerseList.Name = "btnDeleteVerseList";
            this.btnDeleteVerseList.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnDeleteVerseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteVerseList_ItemClick);
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(2, 20);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(201, 23);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barHTML
            // 
            this.barHTML.BarName = "Custom 6";
            this.barHTML.DockCol = 0;
            this.barHTML.DockRow = 0;
            this.barHTML.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barHTML.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintHTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview)});
            this.barHTML.OptionsBar.AllowQuickCustomization = false;
            this.barHTML.OptionsBar.DisableClose = true;
            this.barHTML.OptionsBar.DrawDragBorder = false;
            this.barHTML.OptionsBar.UseWholeRow = true;
            this.barHTML.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.barHTML.Text = "Custom 6";
            // 
            // btnPrintHTML
            // 
            this.btnPrintHTML.Caption = "Print";
            this.btnPrintHTML.Glyph = global::Bible.SmartParts.Properties.Resources.Print;
            this.btnPrintHTML.Id = 28;
            this.btnPrintHTML.Name = "btnPrintHTML";
            this.btnPrintHTML.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnPrintHTML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintHTML_ItemClick);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Print Preview";
            this.btnPrintPreview.Glyph = global::Bible.SmartParts.Properties.Resources.PrintPreview;
            this.btnPrintPreview.Id = 29;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPreview_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(651, 23);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // lstVerses
            // 
            this.lstVerses.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstVerses.Location = new System.Drawing.Point(0, 24);
            this.lstVerses.Name = "lstVerses";
            this.lstVerses.Size = new System.Drawing.Size(68, 309);
            this.lstVerses.TabIndex = 4;
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 26);
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.gcVerseList);
            this.splitContainerControl.Panel1.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.tabMain);
            this.splitContainerControl.Panel2.Controls.Add(this.gcDescription);
            this.splitContainerControl.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(899, 539);
            this.splitContainerControl.SplitterPosition = 219;
            this.splitContainerControl.TabIndex = 5;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // gcVerseList
            // 
            this.gcVerseList.Controls.Add(this.gridVerseList);
            this.gcVerseList.Controls.Add(this.standaloneBarDockControl2);
            this.gcVerseList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVerseList.Location = new System.Drawing.Point(5, 4);
            this.gcVerseList.Name = "gcVerseList";
            this.gcVerseList.Size = new System.Drawing.Size(205, 526);
            this.gcVerseList.TabIndex = 2;
            this.gcVerseList.Text = "Select/Add/Edit a Verse List";
            // 
            // gridVerseList
            // 
            this.gridVerseList.DataMember = null;
            this.gridVerseList.DataSource = this.bsListItem;
            this.gridVerseList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVerseList.EmbeddedNavigator.Name = "";
            this.gridVerseList.Location = new System.Drawing.Point(2, 43);
            this.gridVerseList.MainView = this.gvVerseList;
            this.gridVerseList.Name = "gridVerseList";
            this.gridVerseList.ShowOnlyPredefinedDetails = true;
            this.gridVerseList.Size = new System.Drawing.Size(201, 481);
            this.gridVerseList.TabIndex = 0;
            this.gridVerseList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVerseList});
            // 
            // bsListItem
            // 
            this.bsListItem.DataMember = "VerseList";
            this.bsListItem.DataSource = typeof(Bible.SmartParts.Controls.VerseList.VerseListDataset);
            // 
            // gvVerseList
            // 
            this.gvVerseList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colListName});
            this.gvVerseList.GridControl = this.gridVerseList;
            this.gvVerseList.Name = "gvVerseList";
            this.gvVerseList.NewItemRowText = "Add New List Here";
            this.gvVerseList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvVerseList.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvVerseList.OptionsView.ShowColumnHeaders = false;
            this.gvVerseList.OptionsView.ShowDetailButtons = false;
            this.gvVerseList.OptionsView.ShowGroupPanel = false;
            this.gvVerseList.OptionsView.ShowIndicator = false;
            this.gvVerseList.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvVerseList_InitNewRow);
            // 
            // colListName
            // 
            this.colListName.Caption = "ListName";
            this.colListName.FieldName = "ListName";
            this.colListName.Name = "colListName";
            this.colListName.Visible = true;
            this.colListName.VisibleIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Location = new System.Drawing.Point(5, 66);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.tabEditVerses;
            this.tabMain.Size = new System.Drawing.Size(660, 464);
            this.tabMain.TabIndex = 3;
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabEditVerses,
            this.tabPreview});
            // 
            // tabEditVerses
            // 
            this.tabEditVerses.Controls.Add(this.gcVerses);
            this.tabEditVerses.Image = global::Bible.SmartParts.Properties.Resources.Script;
            this.tabEditVerses.Name = "tabEditVerses";
            this.tabEditVerses.Size = new System.Drawing.Size(651, 431);
            this.tabEditVerses.Text = "Edit Verses in List";
            // 
            // gcVerses
            // 
            this.gcVerses.Controls.Add(this.gridVerses);
            this.gcVerses.Controls.Add(this.saBarEditVerses);
            this.gcVerses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVerses.Location = new System.Drawing.Point(0, 0);
            this.gcVerses.Name = "gcVerses";
            this.gcVerses.Size = new System.Drawing.Size(651, 431);
            this.gcVerses.TabIndex = 2;
            this.gcVerses.Text = "Verses in the list";
            // 
            // gridVerses
            // 
            this.gridVerses.DataSource = this.bsListItemDetail;
            this.gridVerses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVerses.EmbeddedNavigator.Name = "";
            this.gridVerses.Location = new System.Drawing.Point(2, 43);
            this.gridVerses.MainView = this.gvVerses;
            this.gridVerses.Name = "gridVerses";
            this.gridVerses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repMemo});
            this.gridVerses.ShowOnlyPredefinedDetails = true;
            this.gridVerses.Size = new System.Drawing.Size(647, 386);
            this.gridVerses.TabIndex = 1;
            this.gridVerses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVerses});
            // 
            // bsListItemDetail
            // 
            this.bsListItemDetail.DataMember = "VerseListDetail";
            this.bsListItemDetail.DataSource = this.bsListItem;
            // 
            // gvVerses
            // 
            this.gvVerses.Appearance.SelectedRow.Image = global::Bible.SmartParts.Properties.Resources.Forward;
            this.gvVerses.Appearance.SelectedRow.Options.UseImage = true;
            this.gvVerses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDisplayReference,
            this.colDisplayText});
            this.gvVerses.GridControl = this.gridVerses;
            this.gvVerses.Name = "gvVerses";
            this.gvVerses.NewItemRowText = "Add New Verse Here eg \"Ge 1:2\"";
            this.gvVerses.OptionsPrint.PrintHeader = false;
            this.gvVerses.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvVerses.OptionsView.RowAutoHeight = true;
            this.gvVerses.OptionsView.ShowColumnHeaders = false;
            this.gvVerses.OptionsView.ShowDetailButtons = false;
            this.gvVerses.OptionsView.ShowGroupPanel = false;
            this.gvVerses.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvVerses_InitNewRow);
            // 
            // colDisplayReference
            // 
            this.colDisplayReference.Caption = "DisplayReference";
            this.colDisplayReference.FieldName = "DisplayReference";
            this.colDisplayReference.Name = "colDisplayReference";
            this.colDisplayReference.OptionsColumn.AllowEdit = false;
            this.colDisplayReference.Visible = true;
            this.colDisplayReference.VisibleIndex = 0;
            this.colDisplayReference.Width = 45;
            // 
            // colDisplayText
            // 
            this.colDisplayText.Caption = "DisplayText";
            this.colDisplayText.ColumnEdit = this.repMemo;
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.OptionsColumn.AllowEdit = false;
            this.colDisplayText.Visible = true;
            this.colDisplayText.VisibleIndex = 1;
            this.colDisplayText.Width = 243;
            // 
            // repMemo
            // 
            this.repMemo.Name = "repMemo";
            // 
            // tabPreview
            // 
            this.tabPreview.Controls.Add(this.htmlBaseView);
            this.tabPreview.Controls.Add(this.standaloneBarDockControl1);
            this.tabPreview.Image = global::Bible.SmartParts.Properties.Resources.Document;
            this.tabPreview.Name = "tabPreview";
            this.tabPreview.Size = new System.Drawing.Size(651, 431);
            this.tabPreview.Text = "Summary Report";
            // 
            // htmlBaseView
            // 
            this.htmlBaseView.ContextMenuPopupBible = null;
            this.htmlBaseView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlBaseView.Location = new System.Drawing.Point(0, 23);
            this.htmlBaseView.Name = "htmlBaseView";
            this.htmlBaseView.Size = new System.Drawing.Size(651, 408);
            this.htmlBaseView.TabIndex = 0;
            // 
            // gcDescription
            // 
            this.gcDescription.Controls.Add(this.lblTitleForDescription);
            this.gcDescription.Controls.Add(this.txtDescription);
            this.gcDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcDescription.Location = new System.Drawing.Point(5, 4);
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.Size = new System.Drawing.Size(660, 56);
            this.gcDescription.TabIndex = 1;
            this.gcDescription.Text = "Description for: ";
            // 
            // lblTitleForDescription
            // 
            this.lblTitleForDescription.AutoSize = true;
            this.lblTitleForDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsListItem, "ListName", true));
            this.lblTitleForDescription.Location = new System.Drawing.Point(78, 3);
            this.lblTitleForDescription.Name = "lblTitleForDescription";
            this.lblTitleForDescription.Size = new System.Drawing.Size(103, 13);
            this.lblTitleForDescription.TabIndex = 1;
            this.lblTitleForDescription.Text = "<Select/Add a List>";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsListItem, "Description", true));
            this.txtDescription.Location = new System.Drawing.Point(5, 23);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(650, 20);
            this.txtDescription.TabIndex = 0;
            this.txtDescription.EditValueChanged += new System.EventHandler(this.txtDescription_EditValueChanged);
            // 
            // popContext
            // 
            this.popContext.Manager = this.barManager;
            this.popContext.Name = "popContext";
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 4";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(261, 212);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteVerse)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.DrawSizeGrip = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.saBarEditVerses;
            this.bar2.Text = "Custom 4";
            // 
            // VerseListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "VerseListView";
            this.Size = new System.Drawing.Size(899, 587);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTLA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBibleTLA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVerses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVerseList)).EndInit();
            this.gcVerseList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridVerseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVerseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabEditVerses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVerses)).EndInit();
            this.gcVerses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridVerses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListItemDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVerses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemo)).EndInit();
            this.tabPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDescription)).EndInit();
            this.gcDescription.ResumeLayout(false);
            this.gcDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popContext)).EndInit();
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
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraBars.PopupMenu popContext;

        private System.Windows.Forms.BindingSource bsListItem;
        private System.Windows.Forms.BindingSource bsListItemDetail;
        private DevExpress.XtraEditors.GroupControl gcVerses;
        private DevExpress.XtraEditors.GroupControl gcDescription;
        private DevExpress.XtraGrid.GridControl gridVerseList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVerseList;
        private DevExpress.XtraGrid.Columns.GridColumn colListName;
        private System.Windows.Forms.BindingSource bsBibleTLA;
        private DevExpress.XtraBars.BarEditItem cboTLA;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repTLA;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.GroupControl gcVerseList;
        private DevExpress.XtraGrid.GridControl gridVerses;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVerses;
        private DevExpress.XtraBars.StandaloneBarDockControl saBarEditVerses;
        private DevExpress.XtraBars.Bar barEditVerse;
        private DevExpress.XtraBars.BarButtonItem btnDeleteVerse;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarButtonItem btnExcel;
        private DevExpress.XtraBars.Bar barEditVerseList;
        private DevExpress.XtraBars.BarButtonItem btnDeleteVerseList;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabEditVerses;
        private DevExpress.XtraTab.XtraTabPage tabPreview;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlBaseView;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private System.Windows.Forms.Label lblTitleForDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayReference;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayText;
       
        private readonly System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        private DevExpress.XtraBars.BarEditItem txtVerses;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repVerses;
        private DevExpress.XtraBars.BarButtonItem btnAddVerses;
        private DevExpress.XtraBars.BarButtonItem btnClose;
        private DevExpress.XtraBars.BarSubItem mnuExport;
        private DevExpress.XtraBars.BarButtonItem btnExcelNotFormatted;
        private DevExpress.XtraBars.BarButtonItem btnWord;
        private DevExpress.XtraBars.BarButtonItem btnText;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repMemo;
        private DevExpress.XtraBars.Bar barHTML;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarButtonItem btnPrintHTML;
        private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
        private VerseListDataset dataset;
    }
}
