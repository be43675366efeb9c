/*
 * A DevExpress user control that lets the user choose a FROM and a TO verse, through cascading
 * book, chapter and verse lookups or by typing references, and sets output options for copied
 * verses. The injected presenter reads the From, To and option properties to build a preview, then
 * pushes the HTML back through SetHTMLView. Any change to an option reruns
 * presenter.UpdateHTMLView. Changing a book refills its chapter list and resets the chapter to 1.
 * That reset fires the chapter handler, which refills the verse list from BibleList.Instance[0].
 * Presenter and WorkItem must be injected before Load, because Load and the option handlers call
 * them.
 */
using System;
using System.Windows.Forms;
using Bible.Core.Binders;
using Bible.Core.Common;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Common;
using Bible.Core.Enums;
using Bible.SmartParts.BaseControls;

namespace Bible.SmartParts.Controls.CopyVerse
{
    [SmartPart]
    public class CopyVerseView : DevExpress.XtraEditors.XtraUserControl, ICopyVerse
    {
        /// <summary>
        /// Set only through the Presenter property; it stays null until injection, so the option
        /// handlers and Load rely on injection having happened first.
        /// </summary>
        private CopyVersePresenter presenter;
        private CopyVerseWorkItem workItem;

        public CopyVerseView()
        {
            InitializeComponent();
            // Verse changes only refresh the FROM/TO text boxes, while the option controls below
            // rebuild the HTML preview.
            this.cboVerseFrom.EditValueChanged += (e, m) => UpdateReferenceDisplayText();
            this.cboVerseTo.EditValueChanged += (e, m) => UpdateReferenceDisplayText();
            this.rdoDelimiters.SelectedIndexChanged += (e, m) => presenter.UpdateHTMLView();
            this.chkIncludeVerseReference.CheckedChanged += (e, m) => presenter.UpdateHTMLView();
            this.chkIncludeBibleReference.CheckedChanged += (e, m) => presenter.UpdateHTMLView();
            this.chkKeepHTMLFormat.CheckedChanged += (e, m) => presenter.UpdateHTMLView();
            this.chkShortBookNames.CheckedChanged += (e, m) => presenter.UpdateHTMLView();
        }

        /// <summary>
        /// PopulateControls runs first so the book lookups have data, and WireUpCommands needs
        /// WorkItem. The presenter is told the view is ready before the first preview is rendered.
        /// </summary>
        private void CopyVerseView_Load(object sender, EventArgs e)
        {
            PopulateControls();

            WireUpCommands();

            presenter.OnViewReady();
            presenter.UpdateHTMLView();
        }

        /// <summary>
        /// Each side is built as "Book Chapter:Verse" from the lookup values. For example, short
        /// name Ge, chapter 22 and verse 1 give "Ge 22:1". When parsing returns null, which can
        /// happen mid-cascade while a lookup is still empty, the text box keeps its previous text.
        /// </summary>
        private void UpdateReferenceDisplayText()
        {
            BibleReference fromReference = BibleReference.GetBibleReference(string.Format("{0} {1}:{2}",
               this.cboBookFrom.EditValue, this.cboChapterFrom.EditValue, this.cboVerseFrom.EditValue));
            BibleReference toReference = BibleReference.GetBibleReference(string.Format("{0} {1}:{2}",
             this.cboBookTo.EditValue, this.cboChapterTo.EditValue, this.cboVerseTo.EditValue));

            if (fromReference != null)
                this.txtFrom.Text = fromReference.TextBibleReferenceForDisplay;
            if (toReference != null)
                this.txtTo.Text = BibleReference.GetBibleReference(string.Format("{0} {1}:{2}",
                this.cboBookTo.EditValue, this.cboChapterTo.EditValue, this.cboVerseTo.EditValue)).TextBibleReferenceForDisplay;
        }

        /// <summary>
        /// Called by the presenter with the rendered preview, which is shown in the embedded HTML
        /// view.
        /// </summary>
        public void SetHTMLView(string HTML)
        {
            this.htmlView.LoadHtmlIntoBrowserViaLocalFile(HTML);
        }

        /// <summary>
        /// Injected by ObjectBuilder; the setter also points presenter.View back at this control so
        /// the presenter can read options and call SetHTMLView.
        /// </summary>
        [Dependency]
        public CopyVersePresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        /// <summary>
        /// Needed by WireUpCommands during Load to find the commands that the buttons invoke.
        /// </summary>
        [Dependency]
        public CopyVerseWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        /// <summary>
        /// Prefers whatever parses from txtFrom, so a reference the user typed wins over the
        /// lookups. It falls back to the lookup values only when the text does not parse, and can
        /// still be null if neither parses.
        /// </summary>
        public BibleReference From
        {
            get
            {
                BibleReference b = BibleReference.GetBibleReference(this.txtFrom.Text);
                if (b == null)
                    b = BibleReference.GetBibleReference(string.Format("{0} {1}:{2}",
                        this.cboBookFrom.EditValue, this.cboChapterFrom.EditValue, this.cboVerseFrom.EditValue));
                return b;
            }
        }

        /// <summary>
        /// Same rule as From: txtTo first, then the TO lookups.
        /// </summary>
        public BibleReference To
        {
            get
            {
                BibleReference b = BibleReference.GetBibleReference(this.txtTo.Text);
                if (b == null)
                    b = BibleReference.GetBibleReference(string.Format("{0} {1}:{2}",
                      this.cboBookTo.EditValue, this.cboChapterTo.EditValue, this.cboVerseTo.EditValue));
                return b;
            }
        }

        public bool ShortBookNames
        {
            get { return this.chkShortBookNames.Checked; }
        }

        public bool IncludeVerseReference
        {
            get { return this.chkIncludeVerseReference.Checked; }
        }

        public bool IncludeTranslationReference
        {
            get { return this.chkIncludeBibleReference.Checked; }
        }

        public bool KeepLookAndFeelHTMLFormat
        {
            get { return this.chkKeepHTMLFormat.Checked; }
        }

        /// <summary>
        /// The radio items are ordered Round, Square, None, so index 0 maps to Round and index 1 to
        /// Square. Index 2, or -1 when nothing is selected, gives None.
        /// </summary>
        public BibleReferenceDelimiterType BibleReferenceDelimiterType
        {
            get
            {
                BibleReferenceDelimiterType T = BibleReferenceDelimiterType.None;
                if (this.rdoDelimiters.SelectedIndex == 0) T = BibleReferenceDelimiterType.Round;
                if (this.rdoDelimiters.SelectedIndex == 1) T = BibleReferenceDelimiterType.Square;

                return T;
            }
        }

        /// <summary>
        /// Each button's Click invokes the WorkItem command registered under the matching name; the
        /// command handlers live outside this control.
        /// </summary>
        private void WireUpCommands()
        {
            WorkItem.Commands["command://CopyVersesConstants.VerseCopyCancel"].AddInvoker(btnCancel, "Click");
            WorkItem.Commands["command://CopyVersesConstants.Copy"].AddInvoker(btnCopy, "Click");
            WorkItem.Commands["command://CopyVersesConstants.CopyToNotes"].AddInvoker(btnCopyToNotes, "Click");
            WorkItem.Commands["command://CopyVersesConstants.Save"].AddInvoker(btnSave, "Click");
        }

        /// <summary>
        /// Returns an empty string when the dialog is not confirmed with OK, so callers must treat
        /// "" as no file chosen. The designer turns OverwritePrompt off, so choosing an existing
        /// file is not confirmed.
        /// </summary>
        public string SaveFileName()
        {
            string ReturnString = "";

            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                ReturnString = this.saveFileDialog.FileName;
            }

            return ReturnString;
        }

        /// <summary>
        /// Both book lookups bind the same BindableBookNames list. ForceInitialize loads the data
        /// before any EditValue is set on them.
        /// </summary>
        private void PopulateControls()
        {
            this.cboBookFrom.Properties.DataSource = Bible.SmartParts.Properties.BookNames.Default.BindableBookNames;
            this.cboBookFrom.Properties.ForceInitialize();
            this.cboBookFrom.Properties.BestFit();

            this.cboBookTo.Properties.DataSource = Bible.SmartParts.Properties.BookNames.Default.BindableBookNames;
            this.cboBookTo.Properties.ForceInitialize();
            this.cboBookTo.Properties.BestFit();
        }

        /// <summary>
        /// Book is a row index into the book list, and Chapter is zero-based. For example, Book 0
        /// with Chapter 21 selects chapter 22 of the first listed book. Setting the book fires its
        /// handler, which resets the chapter to 1; the chapter assignment then overrides that, and
        /// the verse list is rebuilt with verse 1 selected.
        /// </summary>
        public void SetDefaultChoices(int Book, int Chapter)
        { 
            string ABookName = (string)cboBookFrom.Properties.GetDataSourceValue("ShortBookName", Book);
            this.cboBookFrom.EditValue = ABookName;
            this.cboChapterFrom.EditValue = Chapter + 1;

            ABookName = (string)cboBookTo.Properties.GetDataSourceValue("ShortBookName", Book);
            this.cboBookTo.EditValue = ABookName;
            this.cboChapterTo.EditValue = Chapter + 1;

            // The TO verse is set to the item count of its list, which is the last verse, so the
            // default range covers the whole chapter. The cast expects the list built by
            // StringIntDataItem.Fill in cboChapterTo_EditValueChanged.
            cboVerseTo.Properties.ForceInitialize();
            if (this.cboVerseTo != null)
                if (this.cboVerseTo.Properties != null)
                    if (cboVerseTo.Properties.DataSource != null)
                        this.cboVerseTo.EditValue = ((System.Collections.Generic.List<StringIntDataItem>)cboVerseTo.Properties.DataSource).Count;

            UpdateReferenceDisplayText();
        }

        /// <summary>
        /// The book row whose ShortBookName key equals the current edit value; its Chapters feed
        /// the chapter lookup.
        /// </summary>
        private BookPickerInfo FROMBookPickerInfo
        {
            get
            {
                return (BookPickerInfo)this.cboBookFrom.Properties.GetDataSourceRowByKeyValue(this.cboBookFrom.EditValue);
            }
        }
        /// <summary>
        /// The position of the selected book in the book list. It is passed to GetVersesPerChapter
        /// as the book id, so the list order must match the Bible's book order.
        /// </summary>
        private int FROMBookID
        {
            get
            {
                return cboBookFrom.Properties.GetDataSourceRowIndex("ShortBookName", FROMBookPickerInfo.ShortBookName);
            }
        }

        /// <summary>
        /// Replacing the chapter list and then setting the chapter to 1 makes
        /// cboChapterFrom_EditValueChanged run, which rebuilds the verse list for the new book.
        /// </summary>
        private void cboBookFrom_EditValueChanged(object sender, EventArgs e)
        {
            cboChapterFrom.Properties.DataSource = FROMBookPickerInfo.Chapters;
            cboChapterFrom.Properties.ForceInitialize();
            cboChapterFrom.Properties.BestFit();
            
            this.cboChapterFrom.EditValue = 1;

            UpdateReferenceDisplayText();
        }
        
        /// <summary>
        /// The lookup holds 1-based chapter numbers, while GetVersesPerChapter takes zero-based
        /// ones, so chapter 22 is queried as 21. The cast expects an int edit value, as the
        /// assignments in this class set.
        /// </summary>
        private void cboChapterFrom_EditValueChanged(object sender, EventArgs e)
        {
            int ChapterID = (int)this.cboChapterFrom.EditValue;
            ChapterID--;

            // Verse counts come from the first loaded Bible only. A null count becomes 0, so
            // Fill(0) is passed and the verse list is built from that.
            int? VersesForChapter = BibleList.Instance[0].GetVersesPerChapter(FROMBookID, ChapterID);
            int Value = 0;
            if (VersesForChapter.HasValue)
                Value = VersesForChapter.Value;

            this.cboVerseFrom.Properties.DataSource = StringIntDataItem.Fill(Value);
            cboVerseFrom.Properties.ForceInitialize();
            cboVerseFrom.Properties.BestFit();
            
            // The verse is reset to 1 whenever the chapter changes; SetDefaultChoices relies on
            // this before it moves the TO verse to the end.
            this.cboVerseFrom.EditValue = 1;

            UpdateReferenceDisplayText();
        }

        private BookPickerInfo TOBookPickerInfo
        {
            get
            {
                return (BookPickerInfo)this.cboBookTo.Properties.GetDataSourceRowByKeyValue(this.cboBookTo.EditValue);
            }
        }
        /// <summary>
        /// Same row-index rule as FROMBookID, applied to the TO book lookup.
        /// </summary>
        private int TOBookID
        {
            get
            {
                return cboBookTo.Properties.GetDataSourceRowIndex("ShortBookName", TOBookPickerInfo.ShortBookName);
            }
        }

        /// <summary>
        /// Mirrors cboBookFrom_EditValueChanged for the TO lookups.
        /// </summary>
        private void cboBookTo_EditValueChanged(object sender, EventArgs e)
        {
            cboChapterTo.Properties.DataSource = TOBookPickerInfo.Chapters;
            cboChapterTo.Properties.ForceInitialize();
            cboChapterTo.Properties.BestFit();
            
            this.cboChapterTo.EditValue = 1;

            UpdateReferenceDisplayText();
        }

        /// <summary>
        /// Mirrors cboChapterFrom_EditValueChanged: 1-based chapter in, zero-based query, and a
        /// null verse count becomes 0.
        /// </summary>
        private void cboChapterTo_EditValueChanged(object sender, EventArgs e)
        {
            int ChapterID = (int)this.cboChapterTo.EditValue;
            ChapterID--;

            int? VersesForChapter = BibleList.Instance[0].GetVersesPerChapter(TOBookID, ChapterID);
            int Value = 0;
            if (VersesForChapter.HasValue)
                Value = VersesForChapter.Value;

            this.cboVerseTo.Properties.DataSource = StringIntDataItem.Fill(Value);
            cboVerseTo.Properties.ForceInitialize();
            cboVerseTo.Properties.BestFit();

            this.cboVerseTo.EditValue = 1;

            UpdateReferenceDisplayText();
        }

        private System.ComponentModel.IContainer components = null;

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
        /// Designer layout. It sets every option check box to true and the delimiter to None, and
        /// hooks only the book and chapter lookups to their handlers; the verse lookups are hooked
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboChapterFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.grpOptions = new DevExpress.XtraEditors.GroupControl();
            this.chkIncludeBibleReference = new DevExpress.XtraEditors.CheckEdit();
            this.chkKeepHTMLFormat = new DevExpress.XtraEditors.CheckEdit();
            this.chkIncludeVerseReference = new DevExpress.XtraEditors.CheckEdit();
            this.chkShortBookNames = new DevExpress.XtraEditors.CheckEdit();
            this.grpDelimiters = new DevExpress.XtraEditors.GroupControl();
            this.rdoDelimiters = new DevExpress.XtraEditors.RadioGroup();
            this.grpView = new DevExpress.XtraEditors.GroupControl();
            this.htmlView = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopyToNotes = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cboBookFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.cboChapterTo = new DevExpress.XtraEditors.LookUpEdit();
            this.cboVerseFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.cboVerseTo = new DevExpress.XtraEditors.LookUpEdit();
            this.cboBookTo = new DevExpress.XtraEditors.LookUpEdit();
            this.txtFrom = new DevExpress.XtraEditors.TextEdit();
            this.txtTo = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblFrom = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.cboChapterFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
            this.grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeBibleReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepHTMLFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeVerseReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShortBookNames.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDelimiters)).BeginInit();
            this.grpDelimiters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoDelimiters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpView)).BeginInit();
            this.grpView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboBookFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboChapterTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVerseFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVerseTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBookTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // cboChapterFrom
            // 
            this.cboChapterFrom.Location = new System.Drawing.Point(152, 6);
            this.cboChapterFrom.Name = "cboChapterFrom";
            this.cboChapterFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboChapterFrom.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Data", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboChapterFrom.Properties.DisplayMember = "Data";
            this.cboChapterFrom.Properties.DropDownRows = 20;
            this.cboChapterFrom.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.cboChapterFrom.Properties.PopupWidth = 100;
            this.cboChapterFrom.Properties.ShowFooter = false;
            this.cboChapterFrom.Properties.ShowHeader = false;
            this.cboChapterFrom.Properties.ShowLines = false;
            this.cboChapterFrom.Properties.ValueMember = "Value";
            this.cboChapterFrom.Size = new System.Drawing.Size(46, 20);
            this.cboChapterFrom.TabIndex = 1;
            this.cboChapterFrom.EditValueChanged += new System.EventHandler(this.cboChapterFrom_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(203, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(4, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = ":";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(204, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(4, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = ":";
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.chkIncludeBibleReference);
            this.grpOptions.Controls.Add(this.chkKeepHTMLFormat);
            this.grpOptions.Controls.Add(this.chkIncludeVerseReference);
            this.grpOptions.Controls.Add(this.chkShortBookNames);
            this.grpOptions.Location = new System.Drawing.Point(4, 61);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(200, 124);
            this.grpOptions.TabIndex = 3;
            this.grpOptions.Text = "Options";
            // 
            // chkIncludeBibleReference
            // 
            this.chkIncludeBibleReference.EditValue = true;
            this.chkIncludeBibleReference.Location = new System.Drawing.Point(6, 99);
            this.chkIncludeBibleReference.Name = "chkIncludeBibleReference";
            this.chkIncludeBibleReference.Properties.Caption = "Include Bible Reference";
            this.chkIncludeBibleReference.Size = new System.Drawing.Size(189, 19);
            this.chkIncludeBibleReference.TabIndex = 3;
            // 
            // chkKeepHTMLFormat
            // 
            this.chkKeepHTMLFormat.EditValue = true;
            this.chkKeepHTMLFormat.Location = new System.Drawing.Point(6, 74);
            this.chkKeepHTMLFormat.Name = "chkKeepHTMLFormat";
            this.chkKeepHTMLFormat.Properties.Caption = "Keep look and feel format";
            this.chkKeepHTMLFormat.Size = new System.Drawing.Size(189, 19);
            this.chkKeepHTMLFormat.TabIndex = 2;
            // 
            // chkIncludeVerseReference
            // 
            this.chkIncludeVerseReference.EditValue = true;
            this.chkIncludeVerseReference.Location = new System.Drawing.Point(6, 49);
            this.chkIncludeVerseReference.Name = "chkIncludeVerseReference";
            this.chkIncludeVerseReference.Properties.Caption = "Include verse reference";
            this.chkIncludeVerseReference.Size = new System.Drawing.Size(189, 19);
            this.chkIncludeVerseReference.TabIndex = 1;
            // 
            // chkShortBookNames
            // 
            this.chkShortBookNames.EditValue = true;
            this.chkShortBookNames.Location = new System.Drawing.Point(6, 24);
            this.chkShortBookNames.Name = "chkShortBookNames";
            this.chkShortBookNames.Properties.Caption = "Short book names";
            this.chkShortBookNames.Size = new System.Drawing.Size(189, 19);
            this.chkShortBookNames.TabIndex = 0;
            // 
            // grpDelimiters
            // 
            this.grpDelimiters.Controls.Add(this.rdoDelimiters);
            this.grpDelimiters.Location = new System.Drawing.Point(210, 61);
            this.grpDelimiters.Name = "grpDelimiters";
            this.grpDelimiters.Size = new System.Drawing.Size(130, 124);
            this.grpDelimiters.TabIndex = 4;
            this.grpDelimiters.Text = "Reference Delimiters";
            // 
            // rdoDelimiters
            // 
            this.rdoDelimiters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoDelimiters.EditValue = "None";
            this.rdoDelimiters.Location = new System.Drawing.Point(2, 20);
            this.rdoDelimiters.Name = "rdoDelimiters";
            this.rdoDelimiters.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdoDelimiters.Properties.Appearance.Options.UseBackColor = true;
            this.rdoDelimiters.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Round", "(Ge 22:1)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Square", "[Ge 22:1]"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("None", "GE 22:1")});
            this.rdoDelimiters.Size = new System.Drawing.Size(126, 102);
            this.rdoDelimiters.TabIndex = 0;
            // 
            // grpView
            // 
            this.grpView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpView.Controls.Add(this.htmlView);
            this.grpView.Location = new System.Drawing.Point(3, 191);
            this.grpView.Name = "grpView";
            this.grpView.Size = new System.Drawing.Size(601, 263);
            this.grpView.TabIndex = 5;
            this.grpView.Text = "Example Output";
            // 
            // htmlView
            // 
            this.htmlView.ContextMenuPopupBible = null;
            this.htmlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlView.Location = new System.Drawing.Point(2, 20);
            this.htmlView.Name = "htmlView";
            this.htmlView.Size = new System.Drawing.Size(597, 241);
            this.htmlView.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.Image = Bible.SmartParts.Properties.Resources.Copy;
            this.btnCopy.Location = new System.Drawing.Point(346, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(102, 23);
            this.btnCopy.TabIndex = 8;
            this.btnCopy.Text = "Copy";
            // 
            // btnCopyToNotes
            // 
            this.btnCopyToNotes.Image = Bible.SmartParts.Properties.Resources.paste;
            this.btnCopyToNotes.Location = new System.Drawing.Point(346, 57);
            this.btnCopyToNotes.Name = "btnCopyToNotes";
            this.btnCopyToNotes.Size = new System.Drawing.Size(102, 22);
            this.btnCopyToNotes.TabIndex = 9;
            this.btnCopyToNotes.Text = "Copy > Notes";
            // 
            // btnCancel
            // 
            this.btnCancel.Image = Bible.SmartParts.Properties.Resources.StoporDelete;
            this.btnCancel.Location = new System.Drawing.Point(346, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 22);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // cboBookFrom
            // 
            this.cboBookFrom.Location = new System.Drawing.Point(47, 6);
            this.cboBookFrom.Name = "cboBookFrom";
            this.cboBookFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBookFrom.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LongBookName", "Long Book Names", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboBookFrom.Properties.DisplayMember = "LongBookName";
            this.cboBookFrom.Properties.DropDownRows = 20;
            this.cboBookFrom.Properties.ImmediatePopup = true;
            this.cboBookFrom.Properties.ShowFooter = false;
            this.cboBookFrom.Properties.ShowHeader = false;
            this.cboBookFrom.Properties.ShowLines = false;
            this.cboBookFrom.Properties.ValueMember = "ShortBookName";
            this.cboBookFrom.Size = new System.Drawing.Size(100, 20);
            this.cboBookFrom.TabIndex = 0;
            this.cboBookFrom.EditValueChanged += new System.EventHandler(this.cboBookFrom_EditValueChanged);
            // 
            // cboChapterTo
            // 
            this.cboChapterTo.Location = new System.Drawing.Point(152, 29);
            this.cboChapterTo.Name = "cboChapterTo";
            this.cboChapterTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboChapterTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Data", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboChapterTo.Properties.DisplayMember = "Data";
            this.cboChapterTo.Properties.DropDownRows = 20;
            this.cboChapterTo.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.cboChapterTo.Properties.PopupWidth = 100;
            this.cboChapterTo.Properties.ShowFooter = false;
            this.cboChapterTo.Properties.ShowHeader = false;
            this.cboChapterTo.Properties.ShowLines = false;
            this.cboChapterTo.Properties.ValueMember = "Value";
            this.cboChapterTo.Size = new System.Drawing.Size(46, 20);
            this.cboChapterTo.TabIndex = 5;
            this.cboChapterTo.EditValueChanged += new System.EventHandler(this.cboChapterTo_EditValueChanged);
            // 
            // cboVerseFrom
            // 
            this.cboVerseFrom.Location = new System.Drawing.Point(213, 6);
            this.cboVerseFrom.Name = "cboVerseFrom";
            this.cboVerseFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboVerseFrom.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Data", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboVerseFrom.Properties.DisplayMember = "Data";
            this.cboVerseFrom.Properties.DropDownRows = 20;
            this.cboVerseFrom.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.cboVerseFrom.Properties.PopupWidth = 100;
            this.cboVerseFrom.Properties.ShowFooter = false;
            this.cboVerseFrom.Properties.ShowHeader = false;
            this.cboVerseFrom.Properties.ShowLines = false;
            this.cboVerseFrom.Properties.ValueMember = "Value";
            this.cboVerseFrom.Size = new System.Drawing.Size(46, 20);
            this.cboVerseFrom.TabIndex = 2;
            // 
            // cboVerseTo
            // 
            this.cboVerseTo.Location = new System.Drawing.Point(212, 29);
            this.cboVerseTo.Name = "cboVerseTo";
            this.cboVerseTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboVerseTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Data", "Data", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboVerseTo.Properties.DisplayMember = "Data";
            this.cboVerseTo.Properties.DropDownRows = 20;
            this.cboVerseTo.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.cboVerseTo.Properties.PopupWidth = 100;
            this.cboVerseTo.Properties.ShowFooter = false;
            this.cboVerseTo.Properties.ShowHeader = false;
            this.cboVerseTo.Properties.ShowLines = false;
            this.cboVerseTo.Properties.ValueMember = "Value";
            this.cboVerseTo.Size = new System.Drawing.Size(46, 20);
            this.cboVerseTo.TabIndex = 6;
            // 
            // cboBookTo
            // 
            this.cboBookTo.Location = new System.Drawing.Point(47, 29);
            this.cboBookTo.Name = "cboBookTo";
            this.cboBookTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBookTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LongBookName", "Long Book Names", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboBookTo.Properties.DisplayMember = "LongBookName";
            this.cboBookTo.Properties.DropDownRows = 20;
            this.cboBookTo.Properties.ImmediatePopup = true;
            this.cboBookTo.Properties.ShowFooter = false;
            this.cboBookTo.Properties.ShowHeader = false;
            this.cboBookTo.Properties.ShowLines = false;
            this.cboBookTo.Properties.ValueMember = "ShortBookName";
            this.cboBookTo.Size = new System.Drawing.Size(100, 20);
            this.cboBookTo.TabIndex = 4;
            this.cboBookTo.EditValueChanged += new System.EventHandler(this.cboBookTo_EditValueChanged);
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(266, 6);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(74, 20);
            this.txtFrom.TabIndex = 3;
            this.txtFrom.ToolTip = "Enter a reference optionally";
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(266, 29);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(74, 20);
            this.txtTo.TabIndex = 7;
            this.txtTo.ToolTip = "Enter a reference optionally";
            // 
            // btnSave
            // 
            this.btnSave.Image = Bible.SmartParts.Properties.Resources.saveHS;
            this.btnSave.Location = new System.Drawing.Point(346, 31);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(102, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save to File";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "txt";
            this.saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            this.saveFileDialog.FilterIndex = 0;
            this.saveFileDialog.InitialDirectory = "c:\\";
            this.saveFileDialog.OverwritePrompt = false;
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.Title = "Save Bible Map";
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(9, 9);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFrom.TabIndex = 12;
            this.lblFrom.Text = "FROM:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(24, 32);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(18, 13);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "TO:";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStatus});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            this.barManager1.StatusBar = this.barStatus;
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
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // CopyVerseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.cboBookTo);
            this.Controls.Add(this.cboVerseTo);
            this.Controls.Add(this.cboVerseFrom);
            this.Controls.Add(this.cboChapterTo);
            this.Controls.Add(this.cboBookFrom);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCopyToNotes);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.grpView);
            this.Controls.Add(this.grpDelimiters);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cboChapterFrom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CopyVerseView";
            this.Size = new System.Drawing.Size(613, 482);
            this.Load += new System.EventHandler(this.CopyVerseView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboChapterFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
            this.grpOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeBibleReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepHTMLFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeVerseReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShortBookNames.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDelimiters)).EndInit();
            this.grpDelimiters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rdoDelimiters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpView)).EndInit();
            this.grpView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboBookFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboChapterTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVerseFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVerseTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBookTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit cboChapterFrom;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl grpOptions;
        private DevExpress.XtraEditors.CheckEdit chkKeepHTMLFormat;
        private DevExpress.XtraEditors.CheckEdit chkIncludeVerseReference;
        private DevExpress.XtraEditors.CheckEdit chkShortBookNames;
        private DevExpress.XtraEditors.GroupControl grpDelimiters;
        private DevExpress.XtraEditors.RadioGroup rdoDelimiters;
        private DevExpress.XtraEditors.GroupControl grpView;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.SimpleButton btnCopyToNotes;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private Bible.SmartParts.BaseControls.HTMLBaseView htmlView;
        private DevExpress.XtraEditors.LookUpEdit cboBookFrom;
        private DevExpress.XtraEditors.LookUpEdit cboChapterTo;
        private DevExpress.XtraEditors.LookUpEdit cboVerseFrom;
        private DevExpress.XtraEditors.LookUpEdit cboVerseTo;
        private DevExpress.XtraEditors.LookUpEdit cboBookTo;
        private DevExpress.XtraEditors.TextEdit txtFrom;
        private DevExpress.XtraEditors.TextEdit txtTo;
        private DevExpress.XtraEditors.CheckEdit chkIncludeBibleReference;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// Configured in the designer for .txt files, and shown by SaveFileName.
        /// </summary>
        public System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraEditors.LabelControl lblFrom;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
