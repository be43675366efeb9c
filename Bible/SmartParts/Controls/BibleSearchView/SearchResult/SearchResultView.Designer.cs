namespace Bible.SmartParts.Controls.BibleSearchView.SearchResult
{
    using Bible.SmartParts.Controls.BibleSearchView.SearchResult;

    partial class SearchResultView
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
            this.htmlBaseView = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.popContext = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuSearchOn = new DevExpress.XtraBars.BarSubItem();
            this.btnSearchOnFullBible = new DevExpress.XtraBars.BarButtonItem();
            this.btnSearchOnOldTestament = new DevExpress.XtraBars.BarButtonItem();
            this.btnSearchOnNewTestament = new DevExpress.XtraBars.BarButtonItem();
            this.btnSearchOnThisBook = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopySelectedVerse = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyFromVerseToEnd = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyVerseRange = new DevExpress.XtraBars.BarButtonItem();
            this.btnVerseGuide = new DevExpress.XtraBars.BarButtonItem();
            this.btnPasteVerseIntoStudyNotes = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.txtBible = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barMessage = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnCopyVerses = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.popContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // htmlBaseView
            // 
            this.htmlBaseView.ContextMenuPopupBible = this.popContext;
            this.htmlBaseView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlBaseView.Location = new System.Drawing.Point(0, 24);
            this.htmlBaseView.Name = "htmlBaseView";
            this.htmlBaseView.Size = new System.Drawing.Size(528, 411);
            this.htmlBaseView.TabIndex = 5;
            // 
            // popContext
            // 
            this.popContext.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSearchOn),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopySelectedVerse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyFromVerseToEnd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyVerseRange),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseGuide),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPasteVerseIntoStudyNotes),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint)});
            this.popContext.Manager = this.barManager;
            this.popContext.Name = "popContext";
            this.popContext.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popContext_BeforePopup);
            // 
            // mnuSearchOn
            // 
            this.mnuSearchOn.Caption = "Search On:";
            this.mnuSearchOn.Id = 9;
            this.mnuSearchOn.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSearchOnFullBible),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSearchOnOldTestament),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSearchOnNewTestament),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSearchOnThisBook)});
            this.mnuSearchOn.Name = "mnuSearchOn";
            // 
            // btnSearchOnFullBible
            // 
            this.btnSearchOnFullBible.Caption = "Full Bible";
            this.btnSearchOnFullBible.Id = 10;
            this.btnSearchOnFullBible.Name = "btnSearchOnFullBible";
            // 
            // btnSearchOnOldTestament
            // 
            this.btnSearchOnOldTestament.Caption = "Old Testament";
            this.btnSearchOnOldTestament.Id = 11;
            this.btnSearchOnOldTestament.Name = "btnSearchOnOldTestament";
            // 
            // btnSearchOnNewTestament
            // 
            this.btnSearchOnNewTestament.Caption = "New Testament";
            this.btnSearchOnNewTestament.Id = 12;
            this.btnSearchOnNewTestament.Name = "btnSearchOnNewTestament";
            // 
            // btnSearchOnThisBook
            // 
            this.btnSearchOnThisBook.Caption = "This Book";
            this.btnSearchOnThisBook.Id = 13;
            this.btnSearchOnThisBook.Name = "btnSearchOnThisBook";
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy Selected Text";
            this.btnCopy.Glyph = global::Bible.SmartParts.Properties.Resources.Copy;
            this.btnCopy.Id = 1;
            this.btnCopy.Name = "btnCopy";
            // 
            // btnCopySelectedVerse
            // 
            this.btnCopySelectedVerse.Caption = "btnCopySelectedVerse";
            this.btnCopySelectedVerse.Id = 5;
            this.btnCopySelectedVerse.Name = "btnCopySelectedVerse";
            // 
            // btnCopyFromVerseToEnd
            // 
            this.btnCopyFromVerseToEnd.Caption = "btnCopyFromVerseToEnd";
            this.btnCopyFromVerseToEnd.Id = 6;
            this.btnCopyFromVerseToEnd.Name = "btnCopyFromVerseToEnd";
            // 
            // btnCopyVerseRange
            // 
            this.btnCopyVerseRange.Caption = "Copy Range of Verses...";
            this.btnCopyVerseRange.Id = 8;
            this.btnCopyVerseRange.Name = "btnCopyVerseRange";
            // 
            // btnVerseGuide
            // 
            this.btnVerseGuide.Caption = "btnVerseGuide";
            this.btnVerseGuide.Id = 7;
            this.btnVerseGuide.Name = "btnVerseGuide";
            // 
            // btnPasteVerseIntoStudyNotes
            // 
            this.btnPasteVerseIntoStudyNotes.Caption = "btnPasteVerseIntoStudyNotes";
            this.btnPasteVerseIntoStudyNotes.Id = 4;
            this.btnPasteVerseIntoStudyNotes.Name = "btnPasteVerseIntoStudyNotes";
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::Bible.SmartParts.Properties.Resources.Print;
            this.btnPrint.Id = 3;
            this.btnPrint.Name = "btnPrint";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.bar3});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barMessage,
            this.btnCopy,
            this.btnCopyVerses,
            this.btnPrint,
            this.btnPasteVerseIntoStudyNotes,
            this.btnCopySelectedVerse,
            this.btnCopyFromVerseToEnd,
            this.btnVerseGuide,
            this.btnCopyVerseRange,
            this.mnuSearchOn,
            this.btnSearchOnFullBible,
            this.btnSearchOnOldTestament,
            this.btnSearchOnNewTestament,
            this.btnSearchOnThisBook,
            this.txtBible});
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 16;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.barManager.StatusBar = this.bar3;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.txtBible)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DisableClose = true;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // txtBible
            // 
            this.txtBible.Caption = "Bible Searched";
            this.txtBible.Id = 14;
            this.txtBible.Name = "txtBible";
            this.txtBible.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit1.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseBorderColor = true;
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.SingleClick = true;
            this.repositoryItemHyperLinkEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barMessage)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.DrawSizeGrip = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barMessage
            // 
            this.barMessage.Caption = "Ready";
            this.barMessage.Id = 0;
            this.barMessage.Name = "barMessage";
            this.barMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnCopyVerses
            // 
            this.btnCopyVerses.Caption = "Copy Verses";
            this.btnCopyVerses.Id = 2;
            this.btnCopyVerses.Name = "btnCopyVerses";
            // 
            // SearchResultView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.htmlBaseView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SearchResultView";
            this.Size = new System.Drawing.Size(528, 458);
            ((System.ComponentModel.ISupportInitialize)(this.popContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem barMessage;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popContext;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarButtonItem btnCopyVerses;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnPasteVerseIntoStudyNotes;
        private DevExpress.XtraBars.BarButtonItem btnCopySelectedVerse;
        private DevExpress.XtraBars.BarButtonItem btnCopyFromVerseToEnd;
        private DevExpress.XtraBars.BarButtonItem btnVerseGuide;
        private DevExpress.XtraBars.BarButtonItem btnCopyVerseRange;
        private DevExpress.XtraBars.BarSubItem mnuSearchOn;
        private DevExpress.XtraBars.BarButtonItem btnSearchOnFullBible;
        private DevExpress.XtraBars.BarButtonItem btnSearchOnOldTestament;
        private DevExpress.XtraBars.BarButtonItem btnSearchOnNewTestament;
        private DevExpress.XtraBars.BarButtonItem btnSearchOnThisBook;
        private DevExpress.XtraBars.BarStaticItem txtBible;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
    }
}
