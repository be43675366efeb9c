namespace Bible.SmartParts.Controls.GeoCodedMapsView
{
	partial class GeoCodedMapView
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barPicker = new DevExpress.XtraBars.Bar();
            this.cboLocation = new DevExpress.XtraBars.BarEditItem();
            this.repLocations = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSourceLocations = new System.Windows.Forms.BindingSource(this.components);
            this.cboBook = new DevExpress.XtraBars.BarEditItem();
            this.repBook = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSourceBookNames = new System.Windows.Forms.BindingSource(this.components);
            this.cboChapter = new DevExpress.XtraBars.BarEditItem();
            this.repChapter = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSourceChapters = new System.Windows.Forms.BindingSource(this.components);
            this.btnGo = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveImage = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.htmlBaseView = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBookNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChapter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChapters)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barPicker,
            this.barStatus});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.cboLocation,
            this.cboChapter,
            this.cboBook,
            this.btnGo,
            this.btnPrint,
            this.btnSaveImage,
            this.btnPrintPreview,
            this.btnClose});
            this.barManager.MainMenu = this.barPicker;
            this.barManager.MaxItemId = 13;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repLocations,
            this.repChapter,
            this.repBook});
            this.barManager.StatusBar = this.barStatus;
            // 
            // barPicker
            // 
            this.barPicker.BarName = "Main menu";
            this.barPicker.DockCol = 0;
            this.barPicker.DockRow = 0;
            this.barPicker.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barPicker.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboLocation, "", false, true, true, 148),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboBook, "", false, true, true, 115),
            new DevExpress.XtraBars.LinkPersistInfo(this.cboChapter),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose)});
            this.barPicker.OptionsBar.AllowQuickCustomization = false;
            this.barPicker.OptionsBar.AllowRename = true;
            this.barPicker.OptionsBar.DisableClose = true;
            this.barPicker.OptionsBar.DisableCustomization = true;
            this.barPicker.OptionsBar.DrawDragBorder = false;
            this.barPicker.OptionsBar.MultiLine = true;
            this.barPicker.OptionsBar.UseWholeRow = true;
            this.barPicker.Text = "Main menu";
            // 
            // cboLocation
            // 
            this.cboLocation.Caption = "Location:";
            this.cboLocation.Edit = this.repLocations;
            this.cboLocation.Id = 0;
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.cboLocation.Width = 70;
            // 
            // repLocations
            // 
            this.repLocations.AutoHeight = false;
            this.repLocations.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repLocations.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LocationName", "Location Name", 140),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LocationModernName", "Location Modern Name", 140)});
            this.repLocations.DataSource = this.bindingSourceLocations;
            this.repLocations.DisplayMember = "LocationName";
            this.repLocations.DropDownRows = 20;
            this.repLocations.Name = "repLocations";
            this.repLocations.NullText = "<Choose Location>";
            this.repLocations.PopupWidth = 280;
            this.repLocations.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repLocations.ValueMember = "LocationID";
            // 
            // cboBook
            // 
            this.cboBook.Edit = this.repBook;
            this.cboBook.Id = 6;
            this.cboBook.Name = "cboBook";
            // 
            // repBook
            // 
            this.repBook.AutoHeight = false;
            this.repBook.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repBook.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Data", 150)});
            this.repBook.DataSource = this.bindingSourceBookNames;
            this.repBook.DisplayMember = "Data";
            this.repBook.DropDownRows = 20;
            this.repBook.Name = "repBook";
            this.repBook.NullText = "";
            this.repBook.ShowHeader = false;
            this.repBook.ValueMember = "Value";
            // 
            // bindingSourceBookNames
            // 
            this.bindingSourceBookNames.DataSource = typeof(Bible.Core.Binders.StringIntDataItem);
            // 
            // cboChapter
            // 
            this.cboChapter.Caption = ":";
            this.cboChapter.Edit = this.repChapter;
            this.cboChapter.Id = 3;
            this.cboChapter.Name = "cboChapter";
            this.cboChapter.Width = 40;
            // 
            // repChapter
            // 
            this.repChapter.AutoHeight = false;
            this.repChapter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repChapter.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Data", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repChapter.DataSource = this.bindingSourceChapters;
            this.repChapter.DisplayMember = "Data";
            this.repChapter.DropDownRows = 20;
            this.repChapter.Name = "repChapter";
            this.repChapter.NullText = "";
            this.repChapter.PopupWidth = 30;
            this.repChapter.ShowHeader = false;
            this.repChapter.ValueMember = "Value";
            // 
            // bindingSourceChapters
            // 
            this.bindingSourceChapters.DataSource = typeof(Bible.Core.Binders.StringIntDataItem);
            // 
            // btnGo
            // 
            this.btnGo.Caption = "Go";
            this.btnGo.Id = 7;
            this.btnGo.Name = "btnGo";
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::Bible.SmartParts.Properties.Resources.Print;
            this.btnPrint.Id = 8;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            toolTipTitleItem1.Text = "Print Map";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.btnPrint.SuperTip = superToolTip1;
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Caption = "Save Picture";
            this.btnSaveImage.Glyph = global::Bible.SmartParts.Properties.Resources.saveHS;
            this.btnSaveImage.Id = 9;
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            toolTipTitleItem2.Text = "Save Bible Map";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Saves the current map as a file. Great for emailing.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem1);
            this.btnSaveImage.SuperTip = superToolTip2;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Print Preview";
            this.btnPrintPreview.Glyph = global::Bible.SmartParts.Properties.Resources.PrintPreview;
            this.btnPrintPreview.Id = 10;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            toolTipTitleItem3.Text = "Print Preview";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.btnPrintPreview.SuperTip = superToolTip3;
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Custom 3";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Custom 3";
            // 
            // htmlBaseView
            // 
            this.htmlBaseView.ContextMenuPopupBible = null;
            this.htmlBaseView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlBaseView.Location = new System.Drawing.Point(0, 58);
            this.htmlBaseView.Name = "htmlBaseView";
            this.htmlBaseView.Size = new System.Drawing.Size(706, 276);
            this.htmlBaseView.TabIndex = 4;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "jpg";
            this.saveFileDialog.Filter = "jpg files (*.jpg)|*.jpg|All files (*.*)|*.*";
            this.saveFileDialog.FilterIndex = 0;
            this.saveFileDialog.InitialDirectory = "c:\\";
            this.saveFileDialog.OverwritePrompt = false;
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.Title = "Save Bible Map";
            // 
            // btnClose
            // 
            this.btnClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnClose.Caption = "Close";
            this.btnClose.Glyph = global::Bible.SmartParts.Properties.Resources.StoporDelete;
            this.btnClose.Id = 12;
            this.btnClose.Name = "btnClose";
            this.btnClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClose_ItemClick);
            // 
            // GeoCodedMapView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.htmlBaseView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "GeoCodedMapView";
            this.Size = new System.Drawing.Size(706, 356);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBookNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChapter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChapters)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barPicker;
        private DevExpress.XtraBars.BarEditItem cboLocation;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repLocations;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.BindingSource bindingSourceLocations;
        private DevExpress.XtraBars.BarEditItem cboChapter;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repChapter;
        private DevExpress.XtraBars.BarEditItem cboBook;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repBook;
        private System.Windows.Forms.BindingSource bindingSourceBookNames;
        private System.Windows.Forms.BindingSource bindingSourceChapters;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlBaseView;
        private DevExpress.XtraBars.BarButtonItem btnGo;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnSaveImage;
        private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
        public System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarButtonItem btnClose;
	}
}
