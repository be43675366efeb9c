namespace Bible.SmartParts.Controls.BibleSearchView
{
    partial class BibleSearchView
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mruSearch = new DevExpress.XtraEditors.MRUEdit();
            this.gcSearchText = new DevExpress.XtraEditors.GroupControl();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.barManagerSearch = new DevExpress.XtraBars.BarManager(this.components);
            this.barCommands = new DevExpress.XtraBars.Bar();
            this.cboBibles = new DevExpress.XtraBars.BarEditItem();
            this.repBibles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bibleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barStatusText = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gcFindVerseContaining = new DevExpress.XtraEditors.GroupControl();
            this.lblExclude = new DevExpress.XtraEditors.LabelControl();
            this.txtExclude = new DevExpress.XtraEditors.TextEdit();
            this.chkIncludePartialMatches = new DevExpress.XtraEditors.CheckEdit();
            this.rdoFindVerseContaining = new DevExpress.XtraEditors.RadioGroup();
            this.gcSearchRange = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboSearchTo = new DevExpress.XtraEditors.LookUpEdit();
            this.toBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cboSearchFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.fromBookBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rdoSearchRange = new DevExpress.XtraEditors.RadioGroup();
            this.AdvancedSearchResult = new CABDevExpress.Workspaces.XtraTabWorkspace();
            this.gcDidYouMean = new DevExpress.XtraEditors.GroupControl();
            this.hlDidYouMean = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mruSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchText)).BeginInit();
            this.gcSearchText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBibles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bibleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFindVerseContaining)).BeginInit();
            this.gcFindVerseContaining.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludePartialMatches.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoFindVerseContaining.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchRange)).BeginInit();
            this.gcSearchRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSearchTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSearchFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromBookBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSearchRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvancedSearchResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDidYouMean)).BeginInit();
            this.gcDidYouMean.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlDidYouMean.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mruSearch
            // 
            this.mruSearch.Location = new System.Drawing.Point(5, 24);
            this.mruSearch.Name = "mruSearch";
            this.mruSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mruSearch.Properties.NullText = "<Search>";
            this.mruSearch.Size = new System.Drawing.Size(229, 20);
            this.mruSearch.TabIndex = 0;
            this.mruSearch.EditValueChanged += new System.EventHandler(this.mruSearch_EditValueChanged);
            this.mruSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mruSearch_KeyUp);
            // 
            // gcSearchText
            // 
            this.gcSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSearchText.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gcSearchText.Controls.Add(this.btnSearch);
            this.gcSearchText.Controls.Add(this.mruSearch);
            this.gcSearchText.Location = new System.Drawing.Point(10, 30);
            this.gcSearchText.Name = "gcSearchText";
            this.gcSearchText.Size = new System.Drawing.Size(674, 53);
            this.gcSearchText.TabIndex = 2;
            this.gcSearchText.Text = "Search Text";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(240, 23);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(62, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Go";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // barManagerSearch
            // 
            this.barManagerSearch.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barCommands,
            this.barStatus});
            this.barManagerSearch.DockControls.Add(this.barDockControlTop);
            this.barManagerSearch.DockControls.Add(this.barDockControlBottom);
            this.barManagerSearch.DockControls.Add(this.barDockControlLeft);
            this.barManagerSearch.DockControls.Add(this.barDockControlRight);
            this.barManagerSearch.Form = this;
            this.barManagerSearch.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.cboBibles,
            this.barStatusText,
            this.btnCancel});
            this.barManagerSearch.MaxItemId = 7;
            this.barManagerSearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repBibles,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemHyperLinkEdit2});
            this.barManagerSearch.StatusBar = this.barStatus;
            // 
            // barCommands
            // 
            this.barCommands.BarName = "Custom 3";
            this.barCommands.DockCol = 0;
            this.barCommands.DockRow = 0;
            this.barCommands.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCommands.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboBibles, "", false, true, true, 215),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCancel)});
            this.barCommands.OptionsBar.AllowQuickCustomization = false;
            this.barCommands.OptionsBar.DisableClose = true;
            this.barCommands.OptionsBar.DisableCustomization = true;
            this.barCommands.OptionsBar.DrawDragBorder = false;
            this.barCommands.OptionsBar.UseWholeRow = true;
            this.barCommands.Text = "Custom 3";
            // 
            // cboBibles
            // 
            this.cboBibles.Caption = "Bible to Search:";
            this.cboBibles.Edit = this.repBibles;
            this.cboBibles.Id = 0;
            this.cboBibles.Name = "cboBibles";
            this.cboBibles.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.cboBibles.EditValueChanged += new System.EventHandler(this.cboBibles_EditValueChanged);
            // 
            // repBibles
            // 
            this.repBibles.AutoHeight = false;
            this.repBibles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repBibles.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Bible", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repBibles.DataSource = this.bibleBindingSource;
            this.repBibles.DisplayMember = "Data";
            this.repBibles.Name = "repBibles";
            this.repBibles.NullText = "";
            this.repBibles.ValueMember = "Value";
            // 
            // btnCancel
            // 
            this.btnCancel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.Glyph = Bible.SmartParts.Properties.Resources.StoporDelete;
            this.btnCancel.Id = 6;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCancel_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Custom 4";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStatusText)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.DrawSizeGrip = true;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status";
            // 
            // barStatusText
            // 
            this.barStatusText.Caption = "Ready";
            this.barStatusText.Id = 3;
            this.barStatusText.Name = "barStatusText";
            this.barStatusText.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit2.Appearance.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit2.AutoHeight = false;
            this.repositoryItemHyperLinkEdit2.Caption = "MY CAP";
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            this.repositoryItemHyperLinkEdit2.SingleClick = true;
            // 
            // gcFindVerseContaining
            // 
            this.gcFindVerseContaining.Controls.Add(this.lblExclude);
            this.gcFindVerseContaining.Controls.Add(this.txtExclude);
            this.gcFindVerseContaining.Controls.Add(this.chkIncludePartialMatches);
            this.gcFindVerseContaining.Controls.Add(this.rdoFindVerseContaining);
            this.gcFindVerseContaining.Location = new System.Drawing.Point(10, 89);
            this.gcFindVerseContaining.Name = "gcFindVerseContaining";
            this.gcFindVerseContaining.Size = new System.Drawing.Size(278, 100);
            this.gcFindVerseContaining.TabIndex = 4;
            this.gcFindVerseContaining.Text = "Find Verses Containing";
            // 
            // lblExclude
            // 
            this.lblExclude.Location = new System.Drawing.Point(8, 78);
            this.lblExclude.Name = "lblExclude";
            this.lblExclude.Size = new System.Drawing.Size(41, 13);
            this.lblExclude.TabIndex = 3;
            this.lblExclude.Text = "Exclude:";
            // 
            // txtExclude
            // 
            this.txtExclude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExclude.EditValue = "";
            this.txtExclude.Location = new System.Drawing.Point(55, 75);
            this.txtExclude.Name = "txtExclude";
            this.txtExclude.Properties.NullText = "<Words to Exclude>";
            this.txtExclude.Size = new System.Drawing.Size(216, 20);
            this.txtExclude.TabIndex = 2;
            this.txtExclude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExclude_KeyPress);
            // 
            // chkIncludePartialMatches
            // 
            this.chkIncludePartialMatches.Location = new System.Drawing.Point(6, 51);
            this.chkIncludePartialMatches.Name = "chkIncludePartialMatches";
            this.chkIncludePartialMatches.Properties.Caption = "Include partial match";
            this.chkIncludePartialMatches.Size = new System.Drawing.Size(130, 19);
            this.chkIncludePartialMatches.TabIndex = 1;
            // 
            // rdoFindVerseContaining
            // 
            this.rdoFindVerseContaining.Dock = System.Windows.Forms.DockStyle.Top;
            this.rdoFindVerseContaining.Location = new System.Drawing.Point(2, 20);
            this.rdoFindVerseContaining.Name = "rdoFindVerseContaining";
            this.rdoFindVerseContaining.Padding = new System.Windows.Forms.Padding(3);
            this.rdoFindVerseContaining.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdoFindVerseContaining.Properties.Appearance.Options.UseBackColor = true;
            this.rdoFindVerseContaining.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdoFindVerseContaining.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All Words"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Any Words"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Phrase")});
            this.rdoFindVerseContaining.Size = new System.Drawing.Size(274, 24);
            this.rdoFindVerseContaining.TabIndex = 0;
            // 
            // gcSearchRange
            // 
            this.gcSearchRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSearchRange.Controls.Add(this.labelControl2);
            this.gcSearchRange.Controls.Add(this.labelControl1);
            this.gcSearchRange.Controls.Add(this.cboSearchTo);
            this.gcSearchRange.Controls.Add(this.cboSearchFrom);
            this.gcSearchRange.Controls.Add(this.rdoSearchRange);
            this.gcSearchRange.Location = new System.Drawing.Point(373, 89);
            this.gcSearchRange.Name = "gcSearchRange";
            this.gcSearchRange.Size = new System.Drawing.Size(311, 100);
            this.gcSearchRange.TabIndex = 5;
            this.gcSearchRange.Text = "Search Range";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(133, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(16, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "To:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(121, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "From:";
            // 
            // cboSearchTo
            // 
            this.cboSearchTo.Location = new System.Drawing.Point(155, 52);
            this.cboSearchTo.Name = "cboSearchTo";
            this.cboSearchTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSearchTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LongBookName", "LongBookName", 79, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cboSearchTo.Properties.DataSource = this.toBindingSource;
            this.cboSearchTo.Properties.DisplayMember = "LongBookName";
            this.cboSearchTo.Properties.DropDownRows = 15;
            this.cboSearchTo.Properties.ShowHeader = false;
            this.cboSearchTo.Properties.ShowLines = false;
            this.cboSearchTo.Properties.ValueMember = "ShortBookName";
            this.cboSearchTo.Size = new System.Drawing.Size(146, 20);
            this.cboSearchTo.TabIndex = 3;
            // 
            // toBindingSource
            // 
            this.toBindingSource.DataSource = typeof(Bible.Core.Common.BookPickerInfo);
            // 
            // cboSearchFrom
            // 
            this.cboSearchFrom.Location = new System.Drawing.Point(155, 25);
            this.cboSearchFrom.Name = "cboSearchFrom";
            this.cboSearchFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSearchFrom.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LongBookName", "LongBookName", 79, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cboSearchFrom.Properties.DataSource = this.fromBookBindingSource;
            this.cboSearchFrom.Properties.DisplayMember = "LongBookName";
            this.cboSearchFrom.Properties.DropDownRows = 15;
            this.cboSearchFrom.Properties.ShowHeader = false;
            this.cboSearchFrom.Properties.ShowLines = false;
            this.cboSearchFrom.Properties.ValueMember = "ShortBookName";
            this.cboSearchFrom.Size = new System.Drawing.Size(146, 20);
            this.cboSearchFrom.TabIndex = 2;
            // 
            // fromBookBindingSource
            // 
            this.fromBookBindingSource.DataSource = typeof(Bible.Core.Common.BookPickerInfo);
            // 
            // rdoSearchRange
            // 
            this.rdoSearchRange.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoSearchRange.Location = new System.Drawing.Point(2, 20);
            this.rdoSearchRange.Name = "rdoSearchRange";
            this.rdoSearchRange.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdoSearchRange.Properties.Appearance.Options.UseBackColor = true;
            this.rdoSearchRange.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdoSearchRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Entire Bible"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Old Testament"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "New Testament")});
            this.rdoSearchRange.Size = new System.Drawing.Size(112, 78);
            this.rdoSearchRange.TabIndex = 1;
            this.rdoSearchRange.SelectedIndexChanged += new System.EventHandler(this.rdoSearchRange_SelectedIndexChanged);
            // 
            // AdvancedSearchResult
            // 
            this.AdvancedSearchResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AdvancedSearchResult.Location = new System.Drawing.Point(10, 195);
            this.AdvancedSearchResult.Name = "AdvancedSearchResult";
            this.AdvancedSearchResult.Size = new System.Drawing.Size(674, 355);
            this.AdvancedSearchResult.TabIndex = 6;
            // 
            // gcDidYouMean
            // 
            this.gcDidYouMean.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcDidYouMean.Controls.Add(this.hlDidYouMean);
            this.gcDidYouMean.Location = new System.Drawing.Point(292, 89);
            this.gcDidYouMean.Name = "gcDidYouMean";
            this.gcDidYouMean.Padding = new System.Windows.Forms.Padding(5);
            this.gcDidYouMean.Size = new System.Drawing.Size(75, 100);
            this.gcDidYouMean.TabIndex = 7;
            this.gcDidYouMean.Text = "Search Suggestions";
            // 
            // hlDidYouMean
            // 
            this.hlDidYouMean.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hlDidYouMean.EditValue = "Engine Idle";
            this.hlDidYouMean.Location = new System.Drawing.Point(9, 47);
            this.hlDidYouMean.Name = "hlDidYouMean";
            this.hlDidYouMean.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hlDidYouMean.Properties.Appearance.Options.UseBackColor = true;
            this.hlDidYouMean.Properties.Appearance.Options.UseTextOptions = true;
            this.hlDidYouMean.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hlDidYouMean.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlDidYouMean.Size = new System.Drawing.Size(58, 18);
            this.hlDidYouMean.TabIndex = 0;
            this.hlDidYouMean.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlDidYouMean_OpenLink);
            // 
            // BibleSearchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcDidYouMean);
            this.Controls.Add(this.AdvancedSearchResult);
            this.Controls.Add(this.gcSearchRange);
            this.Controls.Add(this.gcFindVerseContaining);
            this.Controls.Add(this.gcSearchText);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BibleSearchView";
            this.Size = new System.Drawing.Size(693, 579);
            ((System.ComponentModel.ISupportInitialize)(this.mruSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchText)).EndInit();
            this.gcSearchText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBibles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bibleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFindVerseContaining)).EndInit();
            this.gcFindVerseContaining.ResumeLayout(false);
            this.gcFindVerseContaining.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludePartialMatches.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoFindVerseContaining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchRange)).EndInit();
            this.gcSearchRange.ResumeLayout(false);
            this.gcSearchRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSearchTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSearchFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromBookBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSearchRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvancedSearchResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDidYouMean)).EndInit();
            this.gcDidYouMean.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hlDidYouMean.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MRUEdit mruSearch;
        private DevExpress.XtraEditors.GroupControl gcSearchText;
        private DevExpress.XtraBars.BarManager barManagerSearch;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.GroupControl gcSearchRange;
        private DevExpress.XtraEditors.GroupControl gcFindVerseContaining;
        private DevExpress.XtraBars.Bar barCommands;
        private DevExpress.XtraBars.BarEditItem cboBibles;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repBibles;
        private System.Windows.Forms.BindingSource bibleBindingSource;
        private DevExpress.XtraEditors.RadioGroup rdoFindVerseContaining;
        private DevExpress.XtraEditors.RadioGroup rdoSearchRange;
        private DevExpress.XtraEditors.LabelControl lblExclude;
        private DevExpress.XtraEditors.TextEdit txtExclude;
        private DevExpress.XtraEditors.CheckEdit chkIncludePartialMatches;
        private DevExpress.XtraEditors.LookUpEdit cboSearchTo;
        private DevExpress.XtraEditors.LookUpEdit cboSearchFrom;
        private CABDevExpress.Workspaces.XtraTabWorkspace AdvancedSearchResult;
        private System.Windows.Forms.BindingSource toBindingSource;
        private System.Windows.Forms.BindingSource fromBookBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarStaticItem barStatusText;
        private DevExpress.XtraEditors.GroupControl gcDidYouMean;
        private DevExpress.XtraEditors.HyperLinkEdit hlDidYouMean;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraBars.BarButtonItem btnCancel;
    }
}
