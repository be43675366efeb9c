/*
 * Shows one commentary in HTMLBaseView's browser under two toolbars: search, sync and a chapter
 * picker on the first, and print, preview, copy and topic guide on the second. OnLoad hooks the
 * toolbar items to work item commands before calling the presenter's OnViewReady. The chapter
 * picker's ChapterReference column is both shown and stored, and ChapterBibleReference parses the
 * chosen text. Pressing Enter in the search box closes its editor and publishes a quick search
 * event.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Bible.Core.CommonUI.Interfaces;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Core.Common;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using csExWB;

namespace Bible.SmartParts.Controls.CommentaryView.Chapter
{
    /// <summary>
    /// One commentary's tab: the commentary text of a chapter, with search, the chapter picker, sync, print and copy.
    /// </summary>
    [SmartPart]
    public class CommentaryChapter : HTMLBaseView, ICommentaryChapter, ICommonDisplayView
    {
        private CommentaryChapterPresenter presenter;
        private CommentaryWorkItem workItem;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barToolbar;
        private DevExpress.XtraBars.Bar barCommands;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarEditItem txtSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repMRUSearch;
        private DevExpress.XtraBars.BarEditItem cboChapter;
        private System.Windows.Forms.BindingSource bindingSourceChapterPicker;
        /// <summary>
        /// ValueMember and DisplayMember are both ChapterReference, so the picker's EditValue is
        /// the reference text itself.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repChapter;
        public DevExpress.XtraBars.BarButtonItem btnSync;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarButtonItem btnTopicGuide;
        private System.ComponentModel.IContainer components = null;

        public CommentaryChapter()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WireUpCommands();
            // If the presenter picks a chapter here, through SetChapterPickerToFirstItem, the
            // picker's EditValueChanged already reaches the ChapterReferenceChosen command.
            this.Presenter.OnViewReady();
        }

        /// <summary>
        /// Published to the work item only from repositoryMRUSearch_KeyDown, after Enter closes the
        /// search editor.
        /// </summary>
        [EventPublication("event://Core.QuickSearchEnterKeyPressed", PublicationScope.WorkItem)]
        public event System.EventHandler QuickSearchEnterKey;

        /// <summary>
        /// CreateNew builds a presenter for this view alone, and the setter hands it the view.
        /// </summary>
        [CreateNew]
        public CommentaryChapterPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        [Dependency]
        public CommentaryWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #region ICommentaryChapter

        /// <summary>
        /// Trimmed, and empty rather than null when the box holds nothing; for example '  grace '
        /// gives 'grace'.
        /// </summary>
        public string SearchText
        {
            get
            {
                if (txtSearch.EditValue != null)
                    return txtSearch.EditValue.ToString().Trim();
                else
                    return "";
            }
        }

        /// <summary>
        /// Hides the base member but returns the same browser field, typed as cEXWB.
        /// </summary>
        public new cEXWB Browser
        {
            get { return browser; }
        }

        public void SetChapterPickerBindingSource(System.Data.DataTable table)
        {
            this.bindingSourceChapterPicker.DataSource = table;
            this.repChapter.DataSource = this.bindingSourceChapterPicker;
            this.repChapter.ForceInitialize();
            // A null or empty table hides the picker, and nothing in this class shows it again.
            if (table == null || table.Rows.Count == 0)
                cboChapter.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Writing the first row's ChapterReference can raise EditValueChanged and so
        /// ChapterReferenceChosen; an error is only traced, not thrown.
        /// </summary>
        public void SetChapterPickerToFirstItem()
        {
            try
            {
                this.bindingSourceChapterPicker.MoveFirst();
                DataRowView rowView = bindingSourceChapterPicker.Current as DataRowView;
                if (rowView != null)
                {
                    DataRow row = rowView.Row;
                    cboChapter.EditValue = row["ChapterReference"].ToString();
                }
            }
            catch
            {
                Trace.Write("Unable to move bindingSourceChapterPicker to position 1");
            }
        }

        public BibleReference ChapterBibleReference
        {
            get
            {
                string chapterReference = cboChapter.EditValue as string;
                // Spaces become '+' for LinkAnalyzer, so 'John 3' is parsed as 'John+3'; if no
                // chapter is chosen, the result is null.
                if (chapterReference != null)
                {
                    //Return the book chapter and verse number
                    LinkAnalyzer linkAnalyzer = new LinkAnalyzer(chapterReference.Replace(" ", "+"));
                    return linkAnalyzer.BibleReference;
                }
                else { return null; }
            }
        }

        #endregion

        private void repositoryMRUSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Closing the editor first means the event is raised after the typed text is in
                // EditValue.
                if (this.barManager.ActiveEditItemLink != null)
                    this.barManager.ActiveEditItemLink.CloseEditor();
                if (this.QuickSearchEnterKey != null)
                    this.QuickSearchEnterKey(this, EventArgs.Empty);
            }
        }

        private void repChapter_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Down steps back one row and Up steps forward one; the combo button only opens the
            // list.
            if (e.Button.Kind == ButtonPredefines.Down)
                MoveSelection(-1);
            if (e.Button.Kind == ButtonPredefines.Up)
                MoveSelection(+1);
        }

        private void MoveSelection(int step)
        {
            int? currentIndex = null;

            //Current index from chapter list
            if (cboChapter.EditValue != null)
                currentIndex = this.repChapter.GetDataSourceRowIndex("ChapterReference", cboChapter.EditValue);

            int newIndex = -1;
            int count = ((System.Collections.IList)this.repChapter.DataSource).Count;
            // The index is clamped so the ends do not wrap: with 5 rows, index 4 plus 1 gives
            // min(5,4)=4, and index 0 minus 1 gives max(-1,0)=0. With nothing chosen, Up starts at
            // row 0 and Down keeps -1.
            if (currentIndex.HasValue)
                newIndex = Math.Max(Math.Min(currentIndex.Value + step, count - 1), 0);
            else if (step > 0 && count > 0)
                newIndex = 0;
            // Setting the value raises EditValueChanged, which the ChapterReferenceChosen invoker
            // turns into the command.
            cboChapter.EditValue = this.repChapter.GetDataSourceValue("ChapterReference", newIndex);
        }

        /// <summary>
        /// WireUp commands which are pushed from presenter down to here where the UI binding sits
        /// </summary>
        protected virtual void WireUpCommands()
        {
            // Searching runs on each change of the search box's value, not only on Enter.
            this.WorkItem.Commands["event://CommandsCommentary.QuickSearch"].AddInvoker(txtSearch, "EditValueChanged");
            // Chapter changes from the list, the Up/Down buttons or SetChapterPickerToFirstItem
            // all reach this command.
            this.WorkItem.Commands["event://CommandsCommentary.ChapterReferenceChosen"].AddInvoker(cboChapter, "EditValueChanged");
            this.WorkItem.Commands["event://CommandsCommentary.TopicGuide"].AddInvoker(btnTopicGuide, "ItemClick");
            this.WorkItem.Commands["Command://Core.CONSTANTS.SyncWithChapter"].AddInvoker(btnSync, "ItemClick");
            this.WorkItem.Commands["Command://Core.CONSTANTS.Print"].AddInvoker(btnPrint, "ItemClick");
            this.WorkItem.Commands["Command://Core.CONSTANTS.PrintPreview"].AddInvoker(btnPrintPreview, "ItemClick");
            this.WorkItem.Commands["Command://Core.CONSTANTS.Copy"].AddInvoker(btnCopy, "ItemClick");
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the bar manager and the chapter binding source, and they are
            // disposed before the base view.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser is brought to the front last, after the dock controls, so it takes the room
        /// the toolbars leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbar = new DevExpress.XtraBars.Bar();
            this.barCommands = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.txtSearch = new DevExpress.XtraBars.BarEditItem();
            this.repMRUSearch = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
            this.btnSync = new DevExpress.XtraBars.BarButtonItem();
            this.cboChapter = new DevExpress.XtraBars.BarEditItem();
            this.repChapter = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnTopicGuide = new DevExpress.XtraBars.BarButtonItem();
            this.bindingSourceChapterPicker = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMRUSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChapter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChapterPicker)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbar,
            this.barCommands});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSync,
            this.txtSearch,
            this.cboChapter,
            this.btnPrint,
            this.btnPrintPreview,
            this.btnCopy,
            this.btnTopicGuide});
            this.barManager.MaxItemId = 7;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repMRUSearch,
            this.repChapter});
            // 
            // barToolbar
            // 
            this.barToolbar.BarName = "Toolbar";
            this.barToolbar.DockCol = 0;
            this.barToolbar.DockRow = 0;
            this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSync),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtSearch, "", false, true, true, 145),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboChapter, "", false, true, true, 97)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DisableClose = true;
            this.barToolbar.OptionsBar.DisableCustomization = true;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.MultiLine = true;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            this.barToolbar.Text = "Toolbar";
            // 
            // barCommands
            // 
            this.barCommands.BarName = "Commands";
            this.barCommands.DockCol = 0;
            this.barCommands.DockRow = 1;
            this.barCommands.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCommands.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTopicGuide)});
            this.barCommands.OptionsBar.AllowQuickCustomization = false;
            this.barCommands.OptionsBar.DisableClose = true;
            this.barCommands.OptionsBar.DisableCustomization = true;
            this.barCommands.OptionsBar.DrawDragBorder = false;
            this.barCommands.OptionsBar.UseWholeRow = true;
            this.barCommands.Text = "Commands";
            // 
            // txtSearch
            // 
            this.txtSearch.Caption = "Search";
            this.txtSearch.Edit = this.repMRUSearch;
            this.txtSearch.Id = 0;
            this.txtSearch.Name = "txtSearch";
            toolTipTitleItem1.Text = "Search";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Searches the current commentary.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.txtSearch.SuperTip = superToolTip1;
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
            // btnSync
            // 
            this.btnSync.Caption = "Sync";
            this.btnSync.Glyph = Bible.SmartParts.Properties.Resources.RepeatHS;
            this.btnSync.Id = 1;
            this.btnSync.Name = "btnSync";
            this.btnSync.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem2.Text = "Sync with Bible Chapter";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Syncs the commentary with the Bible chapter.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnSync.SuperTip = superToolTip2;
            // 
            // cboChapter
            // 
            this.cboChapter.Caption = "Chapter Reference";
            this.cboChapter.Edit = this.repChapter;
            this.cboChapter.Id = 2;
            this.cboChapter.Name = "cboChapter";
            toolTipTitleItem3.Text = "Chapter Reference Navigator";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Selects a chapter of the commentary";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.cboChapter.SuperTip = superToolTip3;
            // 
            // repChapter
            // 
            this.repChapter.AutoHeight = false;
            this.repChapter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 15, true, true, false, DevExpress.Utils.HorzAlignment.Center, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", 6, true, true, false, DevExpress.Utils.HorzAlignment.Center, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", 8, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.repChapter.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ChapterReference", "ChapterReference", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repChapter.DataSource = this.bindingSourceChapterPicker;
            this.repChapter.DisplayMember = "ChapterReference";
            this.repChapter.DropDownRows = 10;
            this.repChapter.ImmediatePopup = true;
            this.repChapter.Name = "repChapter";
            this.repChapter.NullText = "";
            this.repChapter.PopupFormMinSize = new System.Drawing.Size(35, 0);
            this.repChapter.PopupWidth = 100;
            this.repChapter.ShowHeader = false;
            this.repChapter.ShowLines = false;
            this.repChapter.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repChapter.ValueMember = "ChapterReference";
            this.repChapter.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repChapter_ButtonClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = Bible.SmartParts.Properties.Resources.Print;
            this.btnPrint.Id = 3;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Print Preview";
            this.btnPrintPreview.Glyph = Bible.SmartParts.Properties.Resources.PrintPreview;
            this.btnPrintPreview.Id = 4;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy";
            this.btnCopy.Glyph = Bible.SmartParts.Properties.Resources.Copy;
            this.btnCopy.Id = 5;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnTopicGuide
            // 
            this.btnTopicGuide.Caption = "Topic Guide";
            this.btnTopicGuide.Glyph = Bible.SmartParts.Properties.Resources.TopicGuide;
            this.btnTopicGuide.Id = 6;
            this.btnTopicGuide.Name = "btnTopicGuide";
            this.btnTopicGuide.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // CommentaryChapter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CommentaryChapter";
            this.Size = new System.Drawing.Size(420, 352);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.browser, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMRUSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChapter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChapterPicker)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
