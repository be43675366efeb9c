namespace Bible.SmartParts.Controls.BibleView
{
    partial class BibleView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BibleView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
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
            this.btnTopicPicker = new DevExpress.XtraBars.BarButtonItem();
            this.btnVerseList = new DevExpress.XtraBars.BarButtonItem();
            this.btnPasteVerseIntoStudyNotes = new DevExpress.XtraBars.BarButtonItem();
            this.btnBookmarkAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnBookMark = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbar = new DevExpress.XtraBars.Bar();
            this.btnBack = new DevExpress.XtraBars.BarButtonItem();
            this.btnForward = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdvancedSearch = new DevExpress.XtraBars.BarButtonItem();
            this.txtSearch = new DevExpress.XtraBars.BarEditItem();
            this.repMRUSearch = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
            this.cboBook = new DevExpress.XtraBars.BarEditItem();
            this.repBook = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.cboChapter = new DevExpress.XtraBars.BarEditItem();
            this.repChapter = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnFormatting = new DevExpress.XtraBars.BarButtonItem();
            this.popVerseStyle = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnVersePerLineNoReferences = new DevExpress.XtraBars.BarButtonItem();
            this.btnVersePerLineReferenceFar = new DevExpress.XtraBars.BarButtonItem();
            this.btnVersePerLineReferencesUnder = new DevExpress.XtraBars.BarButtonItem();
            this.btnVerseParagraph = new DevExpress.XtraBars.BarButtonItem();
            this.btnVerseHighlighter = new DevExpress.XtraBars.BarButtonItem();
            this.popHighlight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnClearHighlight = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repBookmarksOLD = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repBookmarks = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popBookmarks = new DevExpress.XtraBars.PopupMenu(this.components);
            this.htmlBaseView = new Bible.SmartParts.BaseControls.HTMLBaseView();
            ((System.ComponentModel.ISupportInitialize)(this.popContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMRUSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChapter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popVerseStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popHighlight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBookmarksOLD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBookmarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popBookmarks)).BeginInit();
            this.SuspendLayout();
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
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTopicPicker),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseList),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPasteVerseIntoStudyNotes),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBookmarkAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBookMark),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview)});
            this.popContext.Manager = this.barManager;
            this.popContext.Name = "popContext";
            this.popContext.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popContext_BeforePopup);
            // 
            // mnuSearchOn
            // 
            this.mnuSearchOn.Caption = "Search On: ";
            this.mnuSearchOn.Id = 31;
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
            this.btnSearchOnFullBible.Id = 32;
            this.btnSearchOnFullBible.Name = "btnSearchOnFullBible";
            // 
            // btnSearchOnOldTestament
            // 
            this.btnSearchOnOldTestament.Caption = "Old Testament";
            this.btnSearchOnOldTestament.Id = 33;
            this.btnSearchOnOldTestament.Name = "btnSearchOnOldTestament";
            // 
            // btnSearchOnNewTestament
            // 
            this.btnSearchOnNewTestament.Caption = "New Testament";
            this.btnSearchOnNewTestament.Id = 34;
            this.btnSearchOnNewTestament.Name = "btnSearchOnNewTestament";
            // 
            // btnSearchOnThisBook
            // 
            this.btnSearchOnThisBook.Caption = "This Book";
            this.btnSearchOnThisBook.Id = 35;
            this.btnSearchOnThisBook.Name = "btnSearchOnThisBook";
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy Selected Text";
            this.btnCopy.Glyph = global::Bible.SmartParts.Properties.Resources.Copy;
            this.btnCopy.Id = 29;
            this.btnCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.btnCopy.Name = "btnCopy";
            // 
            // btnCopySelectedVerse
            // 
            this.btnCopySelectedVerse.Caption = "Copy [verse]";
            this.btnCopySelectedVerse.Id = 38;
            this.btnCopySelectedVerse.Name = "btnCopySelectedVerse";
            // 
            // btnCopyFromVerseToEnd
            // 
            this.btnCopyFromVerseToEnd.Caption = "Copy from [verse] to chapter end";
            this.btnCopyFromVerseToEnd.Id = 40;
            this.btnCopyFromVerseToEnd.Name = "btnCopyFromVerseToEnd";
            // 
            // btnCopyVerseRange
            // 
            this.btnCopyVerseRange.Caption = "Copy Range of Verses...";
            this.btnCopyVerseRange.Glyph = global::Bible.SmartParts.Properties.Resources.CopyVerses;
            this.btnCopyVerseRange.Id = 36;
            this.btnCopyVerseRange.Name = "btnCopyVerseRange";
            // 
            // btnVerseGuide
            // 
            this.btnVerseGuide.Caption = "Verse Guide on [verse]";
            this.btnVerseGuide.Glyph = ((System.Drawing.Image)(resources.GetObject("btnVerseGuide.Glyph")));
            this.btnVerseGuide.Id = 41;
            this.btnVerseGuide.Name = "btnVerseGuide";
            // 
            // btnTopicPicker
            // 
            this.btnTopicPicker.Caption = "Topic Guide";
            this.btnTopicPicker.Glyph = global::Bible.SmartParts.Properties.Resources.TopicGuide;
            this.btnTopicPicker.Id = 43;
            this.btnTopicPicker.Name = "btnTopicPicker";
            // 
            // btnVerseList
            // 
            this.btnVerseList.Caption = "My Verse Lists";
            this.btnVerseList.Id = 44;
            this.btnVerseList.Name = "btnVerseList";
            // 
            // btnPasteVerseIntoStudyNotes
            // 
            this.btnPasteVerseIntoStudyNotes.Caption = "Paste into Study Notes";
            this.btnPasteVerseIntoStudyNotes.Id = 37;
            this.btnPasteVerseIntoStudyNotes.Name = "btnPasteVerseIntoStudyNotes";
            // 
            // btnBookmarkAdd
            // 
            this.btnBookmarkAdd.Caption = "Add Chapter Bookmark";
            this.btnBookmarkAdd.Glyph = global::Bible.SmartParts.Properties.Resources.Plus2;
            this.btnBookmarkAdd.Id = 22;
            this.btnBookmarkAdd.Name = "btnBookmarkAdd";
            // 
            // btnBookMark
            // 
            this.btnBookMark.Caption = "Bookmarks";
            this.btnBookMark.Glyph = global::Bible.SmartParts.Properties.Resources.bookmark;
            this.btnBookMark.Id = 24;
            this.btnBookMark.Name = "btnBookMark";
            toolTipTitleItem1.Text = "Bookmarks";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Opens the bookmark organizer.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnBookMark.SuperTip = superToolTip1;
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::Bible.SmartParts.Properties.Resources.Print;
            this.btnPrint.Id = 26;
            this.btnPrint.Name = "btnPrint";
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Print Preview";
            this.btnPrintPreview.Glyph = global::Bible.SmartParts.Properties.Resources.PrintPreview;
            this.btnPrintPreview.Id = 27;
            this.btnPrintPreview.Name = "btnPrintPreview";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnBack,
            this.btnForward,
            this.cboBook,
            this.cboChapter,
            this.txtSearch,
            this.btnFormatting,
            this.btnVerseHighlighter,
            this.btnVersePerLineNoReferences,
            this.btnVersePerLineReferenceFar,
            this.btnVersePerLineReferencesUnder,
            this.btnVerseParagraph,
            this.btnClearHighlight,
            this.btnBookmarkAdd,
            this.btnBookMark,
            this.btnAdvancedSearch,
            this.btnPrint,
            this.btnPrintPreview,
            this.btnCopy,
            this.mnuSearchOn,
            this.btnSearchOnFullBible,
            this.btnSearchOnOldTestament,
            this.btnSearchOnNewTestament,
            this.btnSearchOnThisBook,
            this.btnCopyVerseRange,
            this.btnPasteVerseIntoStudyNotes,
            this.btnCopySelectedVerse,
            this.btnCopyFromVerseToEnd,
            this.btnVerseGuide,
            this.btnTopicPicker,
            this.btnVerseList});
            this.barManager.MaxItemId = 45;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repBook,
            this.repChapter,
            this.repMRUSearch,
            this.repBookmarksOLD,
            this.repBookmarks});
            this.barManager.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager_HighlightedLinkChanged);
            // 
            // barToolbar
            // 
            this.barToolbar.BarName = "Toolbar";
            this.barToolbar.DockCol = 0;
            this.barToolbar.DockRow = 0;
            this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnForward),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdvancedSearch),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtSearch, "", false, true, true, 120),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboBook, "", false, true, true, 50),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboChapter, "", false, true, true, 81),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFormatting),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseHighlighter)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DisableClose = true;
            this.barToolbar.OptionsBar.DisableCustomization = true;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            this.barToolbar.Text = "Toolbar";
            // 
            // btnBack
            // 
            this.btnBack.Glyph = global::Bible.SmartParts.Properties.Resources.Backward;
            this.btnBack.Id = 0;
            this.btnBack.Name = "btnBack";
            toolTipTitleItem2.Text = "Navigate Back";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Just like an Internet Browser.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnBack.SuperTip = superToolTip2;
            this.btnBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBack_ItemClick);
            // 
            // btnForward
            // 
            this.btnForward.Glyph = global::Bible.SmartParts.Properties.Resources.Forward;
            this.btnForward.Id = 1;
            this.btnForward.Name = "btnForward";
            toolTipTitleItem3.Text = "Navigate Forward";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Just like an Internet Browser.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnForward.SuperTip = superToolTip3;
            this.btnForward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForward_ItemClick);
            // 
            // btnAdvancedSearch
            // 
            this.btnAdvancedSearch.Caption = "Advanced";
            this.btnAdvancedSearch.Glyph = global::Bible.SmartParts.Properties.Resources.Zoom;
            this.btnAdvancedSearch.Id = 25;
            this.btnAdvancedSearch.Name = "btnAdvancedSearch";
            this.btnAdvancedSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem4.Text = "Advanced Search";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Opens the advanced search window giving you much more power in your research.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnAdvancedSearch.SuperTip = superToolTip4;
            // 
            // txtSearch
            // 
            this.txtSearch.Caption = "Search";
            this.txtSearch.Edit = this.repMRUSearch;
            this.txtSearch.Id = 6;
            this.txtSearch.Name = "txtSearch";
            toolTipTitleItem5.Text = "Search";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Enter text to search the Bible for. Use the Advanced search tool for more features.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.txtSearch.SuperTip = superToolTip5;
            // 
            // repMRUSearch
            // 
            this.repMRUSearch.AutoHeight = false;
            this.repMRUSearch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repMRUSearch.Name = "repMRUSearch";
            this.repMRUSearch.NullText = "<Search>";
            this.repMRUSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryMRUSearch_KeyDown);
            // 
            // cboBook
            // 
            this.cboBook.Caption = "Book Picker";
            this.cboBook.Edit = this.repBook;
            this.cboBook.Id = 3;
            this.cboBook.Name = "cboBook";
            toolTipTitleItem6.Text = "Book";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Choose a book";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.cboBook.SuperTip = superToolTip6;
            this.cboBook.EditValueChanged += new System.EventHandler(this.cboBook_EditValueChanged);
            // 
            // repBook
            // 
            this.repBook.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repBook.AutoHeight = false;
            this.repBook.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repBook.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ShortBookName", "Book", 12),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LongBookName", "Book", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repBook.DropDownRows = 15;
            this.repBook.Name = "repBook";
            this.repBook.NullText = "";
            this.repBook.ShowFooter = false;
            this.repBook.ShowHeader = false;
            this.repBook.ShowLines = false;
            this.repBook.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repBook_EditValueChanging);
            // 
            // cboChapter
            // 
            this.cboChapter.Caption = "Chapter";
            this.cboChapter.Edit = this.repChapter;
            this.cboChapter.Id = 5;
            this.cboChapter.Name = "cboChapter";
            toolTipTitleItem7.Text = "Chapter";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Select the chapter to view.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.cboChapter.SuperTip = superToolTip7;
            // 
            // repChapter
            // 
            this.repChapter.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repChapter.AutoHeight = false;
            this.repChapter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.repChapter.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Data", 15)});
            this.repChapter.DropDownRows = 15;
            this.repChapter.Name = "repChapter";
            this.repChapter.NullText = "";
            this.repChapter.PopupFormMinSize = new System.Drawing.Size(15, 10);
            this.repChapter.PopupSizeable = false;
            this.repChapter.PopupWidth = 100;
            this.repChapter.ShowFooter = false;
            this.repChapter.ShowHeader = false;
            this.repChapter.ShowLines = false;
            this.repChapter.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repChapter_ButtonPressed);
            // 
            // btnFormatting
            // 
            this.btnFormatting.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnFormatting.Caption = "Bible Text Format";
            this.btnFormatting.DropDownControl = this.popVerseStyle;
            this.btnFormatting.Glyph = global::Bible.SmartParts.Properties.Resources.LinePerVerseReferenceFar;
            this.btnFormatting.Hint = "Changes the way the Bible text is formatted.";
            this.btnFormatting.Id = 7;
            this.btnFormatting.Name = "btnFormatting";
            toolTipTitleItem8.Text = "Format";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Choose the way the verses are displayed.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnFormatting.SuperTip = superToolTip8;
            // 
            // popVerseStyle
            // 
            this.popVerseStyle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVersePerLineNoReferences),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVersePerLineReferenceFar),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVersePerLineReferencesUnder),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseParagraph)});
            this.popVerseStyle.Manager = this.barManager;
            this.popVerseStyle.Name = "popVerseStyle";
            // 
            // btnVersePerLineNoReferences
            // 
            this.btnVersePerLineNoReferences.Caption = "A Verse Per Line, No References";
            this.btnVersePerLineNoReferences.Glyph = global::Bible.SmartParts.Properties.Resources.LinePerVerseNoReferences;
            this.btnVersePerLineNoReferences.Id = 11;
            this.btnVersePerLineNoReferences.Name = "btnVersePerLineNoReferences";
            this.btnVersePerLineNoReferences.Tag = "OneVersePerLineReferencesHide";
            this.btnVersePerLineNoReferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerseStyleChange);
            // 
            // btnVersePerLineReferenceFar
            // 
            this.btnVersePerLineReferenceFar.Caption = "A Verse Per Line, References Right";
            this.btnVersePerLineReferenceFar.Glyph = global::Bible.SmartParts.Properties.Resources.LinePerVerseReferenceFar;
            this.btnVersePerLineReferenceFar.Id = 12;
            this.btnVersePerLineReferenceFar.Name = "btnVersePerLineReferenceFar";
            this.btnVersePerLineReferenceFar.Tag = "OneVersePerLineReferencesFar";
            this.btnVersePerLineReferenceFar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerseStyleChange);
            // 
            // btnVersePerLineReferencesUnder
            // 
            this.btnVersePerLineReferencesUnder.Caption = "A Verse Per Line, References Under";
            this.btnVersePerLineReferencesUnder.Glyph = global::Bible.SmartParts.Properties.Resources.LinePerVerseReferenceUnder;
            this.btnVersePerLineReferencesUnder.Id = 13;
            this.btnVersePerLineReferencesUnder.Name = "btnVersePerLineReferencesUnder";
            this.btnVersePerLineReferencesUnder.Tag = "OneVersePerLineReferencesUnder";
            this.btnVersePerLineReferencesUnder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerseStyleChange);
            // 
            // btnVerseParagraph
            // 
            this.btnVerseParagraph.Caption = "Verses in Paragraphs";
            this.btnVerseParagraph.Glyph = global::Bible.SmartParts.Properties.Resources.VerseParagraph;
            this.btnVerseParagraph.Id = 14;
            this.btnVerseParagraph.Name = "btnVerseParagraph";
            this.btnVerseParagraph.Tag = "VersesInParagraph";
            this.btnVerseParagraph.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerseStyleChange);
            // 
            // btnVerseHighlighter
            // 
            this.btnVerseHighlighter.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnVerseHighlighter.Caption = "Verse Highlighter";
            this.btnVerseHighlighter.DropDownControl = this.popHighlight;
            this.btnVerseHighlighter.Glyph = global::Bible.SmartParts.Properties.Resources.HighLightPen;
            this.btnVerseHighlighter.Id = 16;
            this.btnVerseHighlighter.Name = "btnVerseHighlighter";
            toolTipTitleItem9.Text = "Highlighter";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Highlight text in the current chapter.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.btnVerseHighlighter.SuperTip = superToolTip9;
            // 
            // popHighlight
            // 
            this.popHighlight.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearHighlight)});
            this.popHighlight.Manager = this.barManager;
            this.popHighlight.Name = "popHighlight";
            // 
            // btnClearHighlight
            // 
            this.btnClearHighlight.Caption = "Clear Chapter Highlights";
            this.btnClearHighlight.Id = 17;
            this.btnClearHighlight.Name = "btnClearHighlight";
            // 
            // repBookmarksOLD
            // 
            this.repBookmarksOLD.AutoHeight = false;
            this.repBookmarksOLD.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repBookmarksOLD.Name = "repBookmarksOLD";
            // 
            // repBookmarks
            // 
            this.repBookmarks.AutoHeight = false;
            this.repBookmarks.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repBookmarks.Name = "repBookmarks";
            // 
            // popBookmarks
            // 
            this.popBookmarks.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBookmarkAdd)});
            this.popBookmarks.Manager = this.barManager;
            this.popBookmarks.Name = "popBookmarks";
            // 
            // htmlBaseView
            // 
            this.htmlBaseView.ContextMenuPopupBible = this.popContext;
            this.htmlBaseView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlBaseView.Location = new System.Drawing.Point(0, 26);
            this.htmlBaseView.Name = "htmlBaseView";
            this.htmlBaseView.Size = new System.Drawing.Size(652, 335);
            this.htmlBaseView.TabIndex = 4;
            // 
            // BibleView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.htmlBaseView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BibleView";
            this.Size = new System.Drawing.Size(652, 361);
            ((System.ComponentModel.ISupportInitialize)(this.popContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMRUSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChapter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popVerseStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popHighlight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBookmarksOLD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBookmarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popBookmarks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.PopupMenu popContext;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlBaseView;
        private DevExpress.XtraBars.BarButtonItem btnBack;
        private DevExpress.XtraBars.BarButtonItem btnForward;
        public DevExpress.XtraBars.Bar barToolbar;
        private DevExpress.XtraBars.BarEditItem cboBook;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repBook;
        private DevExpress.XtraBars.BarEditItem cboChapter;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repChapter;
        private DevExpress.XtraBars.BarEditItem txtSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repMRUSearch;
        private DevExpress.XtraBars.PopupMenu popVerseStyle;
        private DevExpress.XtraBars.BarButtonItem btnFormatting;
        private DevExpress.XtraBars.BarButtonItem btnVersePerLineNoReferences;
        private DevExpress.XtraBars.BarButtonItem btnVersePerLineReferenceFar;
        private DevExpress.XtraBars.BarButtonItem btnVersePerLineReferencesUnder;
        private DevExpress.XtraBars.BarButtonItem btnVerseParagraph;
        private DevExpress.XtraBars.BarButtonItem btnVerseHighlighter;
        private DevExpress.XtraBars.PopupMenu popHighlight;
        private DevExpress.XtraBars.BarButtonItem btnClearHighlight;
        private DevExpress.XtraBars.PopupMenu popBookmarks;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repBookmarksOLD;
        private DevExpress.XtraBars.BarButtonItem btnBookmarkAdd;
        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repBookmarks;
        private DevExpress.XtraBars.BarButtonItem btnBookMark;
        private DevExpress.XtraBars.BarButtonItem btnAdvancedSearch;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarSubItem mnuSearchOn;
        private DevExpress.XtraBars.BarButtonItem btnSearchOnFullBible;
        private DevExpress.XtraBars.BarButtonItem btnSearchOnOldTestament;
        private DevExpress.XtraBars.BarButtonItem btnSearchOnNewTestament;
        private DevExpress.XtraBars.BarButtonItem btnSearchOnThisBook;
        private DevExpress.XtraBars.BarButtonItem btnCopyVerseRange;
        private DevExpress.XtraBars.BarButtonItem btnPasteVerseIntoStudyNotes;
        private DevExpress.XtraBars.BarButtonItem btnCopySelectedVerse;
        private DevExpress.XtraBars.BarButtonItem btnCopyFromVerseToEnd;
        private DevExpress.XtraBars.BarButtonItem btnVerseGuide;
        private DevExpress.XtraBars.BarButtonItem btnTopicPicker;
        private DevExpress.XtraBars.BarButtonItem btnVerseList;
    }
}
