namespace Bible.SmartParts.Controls.Devotionals
{
    partial class DevotionalView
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
            this.txtDate = new DevExpress.XtraBars.BarEditItem();
            this.repDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.cboTypeOfDate = new DevExpress.XtraBars.BarEditItem();
            this.repTypeOfDate = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tabDevotionals = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTypeOfDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDevotionals)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.txtDate,
            this.cboTypeOfDate,
            this.btnPrint,
            this.btnCopy,
            this.btnClose});
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 5;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repDate,
            this.repTypeOfDate});
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtDate, "", false, true, true, 140),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboTypeOfDate, "", false, true, true, 80),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose, true)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // txtDate
            // 
            this.txtDate.Caption = "Day:";
            this.txtDate.Edit = this.repDate;
            this.txtDate.Id = 0;
            this.txtDate.Name = "txtDate";
            // 
            // repDate
            // 
            this.repDate.AutoHeight = false;
            this.repDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repDate.DisplayFormat.FormatString = "ddd, d MMM";
            this.repDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDate.Name = "repDate";
            // 
            // cboTypeOfDate
            // 
            this.cboTypeOfDate.Caption = "Show:";
            this.cboTypeOfDate.Edit = this.repTypeOfDate;
            this.cboTypeOfDate.Id = 1;
            this.cboTypeOfDate.Name = "cboTypeOfDate";
            // 
            // repTypeOfDate
            // 
            this.repTypeOfDate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repTypeOfDate.AutoHeight = false;
            this.repTypeOfDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repTypeOfDate.Name = "repTypeOfDate";
            this.repTypeOfDate.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::Bible.SmartParts.Properties.Resources.Print;
            this.btnPrint.Id = 2;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy";
            this.btnCopy.Glyph = global::Bible.SmartParts.Properties.Resources.Copy;
            this.btnCopy.Id = 3;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // btnClose
            // 
            this.btnClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnClose.Caption = "Close";
            this.btnClose.Glyph = global::Bible.SmartParts.Properties.Resources.StoporDelete;
            this.btnClose.Id = 4;
            this.btnClose.Name = "btnClose";
            this.btnClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClose_ItemClick);
            // 
            // tabDevotionals
            // 
            this.tabDevotionals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDevotionals.Location = new System.Drawing.Point(0, 26);
            this.tabDevotionals.Name = "tabDevotionals";
            this.tabDevotionals.Size = new System.Drawing.Size(640, 454);
            this.tabDevotionals.TabIndex = 4;
            // 
            // DevotionalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabDevotionals);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DevotionalView";
            this.Size = new System.Drawing.Size(640, 480);
            this.Load += new System.EventHandler(this.DevotionalView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTypeOfDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDevotionals)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarEditItem txtDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repDate;
        private DevExpress.XtraBars.BarEditItem cboTypeOfDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repTypeOfDate;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarButtonItem btnClose;
        private DevExpress.XtraTab.XtraTabControl tabDevotionals;
    }
}
