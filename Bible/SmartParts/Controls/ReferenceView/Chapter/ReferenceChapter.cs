/*
 * A toolbar view with three controls: a search box, a chapter picker with step buttons and a sync
 * button. It passes their events to a presenter and to work-item commands. The presenter is
 * injected, linked back to the view when it is assigned, and told the view is ready once the
 * control loads. Pressing Enter in the search box closes its editor and raises a work-item event.
 * Search text changes, chapter choices and sync clicks are wired as command invokers. The picker
 * is bound to a DataTable whose "ChapterReference" column is both the shown text and the value,
 * and that text is parsed into a BibleReference when asked for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Bible.Core.CommonUI.Interfaces;
using Bible.Core.Common;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Controls.ReferenceView.Chapter
{
    public class ReferenceChapter : ReferenceViewBase, IReferenceChapter, ICommonDisplayView
    {
        private ReferenceChapterPresenter presenter;
        private DevExpress.XtraBars.BarEditItem txtSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repMRUSearch;
        private DevExpress.XtraBars.BarEditItem cboChapter;
        private System.Windows.Forms.BindingSource bindingSourceChapterPicker;
        public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repChapter;
        public DevExpress.XtraBars.BarButtonItem btnSync;
        private System.ComponentModel.IContainer components = null;

        public ReferenceChapter()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The base load runs first, so the presenter sees a fully built control; Presenter
            // must already be injected or this throws.
            this.Presenter.OnViewReady();
        }

        /// <summary>
        /// Published in work-item scope, so only subscribers in the same work item receive it.
        /// </summary>
        [EventPublication("event://Core.QuickSearchEnterKeyPressed", PublicationScope.WorkItem)]
        public event System.EventHandler QuickSearchEnterKey;

        public string SearchText
        {
            get
            {
                // Nothing typed (null edit value) yields an empty string; typed text is trimmed of
                // surrounding spaces.
                if (txtSearch.EditValue != null)
                    return txtSearch.EditValue.ToString().Trim();
                else
                    return "";
            }
        }


        private void repositoryMRUSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Closing the active editor first commits the typed text into EditValue, so
                // handlers that read SearchText get the new text.
                this.barManager.ActiveEditItemLink.CloseEditor();
                this.QuickSearchEnterKey(this, EventArgs.Empty);
            }
        }


        private void repChapter_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Down button steps back one row and Up steps forward, through the sign passed to
            // MoveSelection.
            if (e.Button.Kind == ButtonPredefines.Down)
                MoveSelection(-1);
            if (e.Button.Kind == ButtonPredefines.Up)
                MoveSelection(+1);
        }

        /// <summary>
        /// Finds the current row by its ChapterReference value, adds the step and clamps to
        /// 0..count-1: with 5 rows, row 4 plus 1 stays 4, and row 0 minus 1 stays 0. With no
        /// selection, a forward step picks row 0, while a back step keeps -1.
        /// </summary>
        private void MoveSelection(int step)
        {
            int? currentIndex = null;

            //Current index from chapter list
            if ( cboChapter.EditValue != null )
                currentIndex = this.repChapter.GetDataSourceRowIndex("ChapterReference", cboChapter.EditValue);

            int newIndex = -1;
            int count = ((System.Collections.IList)this.repChapter.DataSource).Count;
            if (currentIndex.HasValue)
                newIndex = Math.Max(Math.Min(currentIndex.Value + step, count - 1), 0);
            else if (step>0 && count>0)
                newIndex = 0;
            cboChapter.EditValue = this.repChapter.GetDataSourceValue("ChapterReference", newIndex);
        }


        [CreateNew]
        public ReferenceChapterPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                // The back-link lets the presenter call the view's members as soon as it is
                // injected.
                presenter.View = this;
            }
        }

        /// <summary>
        /// Binds the table, forces the lookup to load its rows and hides the picker when the table
        /// has no rows; each call adds another BindingComplete handler.
        /// </summary>
        public void SetChapterPickerBindingSource(System.Data.DataTable table)
        {
            this.bindingSourceChapterPicker.DataSource = table;
            this.repChapter.DataSource = this.bindingSourceChapterPicker;
            this.bindingSourceChapterPicker.BindingComplete += (s, e) => Application.DoEvents();
            this.repChapter.ForceInitialize();
            if (table.Rows.Count == 0)
                cboChapter.Visibility = BarItemVisibility.Never;
            // Processes pending window messages so the toolbar shows the new list before the
            // method returns.
            Application.DoEvents();

        }

        /// <summary>
        /// Selects the first row's ChapterReference; any exception is traced and swallowed, leaving
        /// the selection as it was.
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

        public Bible.SmartParts.Core.Common.BibleReference ChapterBibleReference
        {
            get
            {
                // 'as string' yields null both when nothing is chosen and when the value isn't a
                // string, and then null is returned.
                string chapterReference = cboChapter.EditValue as string;
                // Spaces become '+' to match the "Book+chapter:verse" link form that the reference
                // pages build in their hrefs.
                if (chapterReference != null)
                {
                    //Return the book chapter and verse number
                    Bible.SmartParts.Core.Common.LinkAnalyzer linkAnalyzer =
                                        new Bible.SmartParts.Core.Common.LinkAnalyzer(
                                        chapterReference.Replace(" ", "+"));
                    return linkAnalyzer.BibleReference;
                }
                else { return null; }
            }
        }

        protected override void WireUpCommands()
        {
            base.WireUpCommands();

            // Each invoker fires its command when the named event occurs: typing in search,
            // changing the chapter, or clicking sync.
            this.WorkItem.Commands["event://CommandsReference.QuickSearch"].AddInvoker(txtSearch, "EditValueChanged");
            this.WorkItem.Commands["event://CommandsReference.ChapterReferenceChosen"].AddInvoker(cboChapter, "EditValueChanged");
            this.WorkItem.Commands["Command://Core.CONSTANTS.SyncWithChapter"].AddInvoker(btnSync, "ItemClick");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.txtSearch = new DevExpress.XtraBars.BarEditItem();
            this.repMRUSearch = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
            this.btnSync = new DevExpress.XtraBars.BarButtonItem();
            this.cboChapter = new DevExpress.XtraBars.BarEditItem();
            this.repChapter = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSourceChapterPicker = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMRUSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChapter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChapterPicker)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSync,
            this.txtSearch,
            this.cboChapter});
            this.barManager.MaxItemId = 3;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repMRUSearch,
            this.repChapter});
            // 
            // barToolbar
            // 
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSync),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtSearch, "", false, true, true, 145),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboChapter, "", false, true, true, 97)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.MultiLine = true;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            // 
            // txtSearch
            // 
            this.txtSearch.Caption = "Search";
            this.txtSearch.Edit = this.repMRUSearch;
            this.txtSearch.Id = 0;
            this.txtSearch.Name = "txtSearch";
            toolTipTitleItem1.Text = "Search";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Searches the current reference.";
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
            this.btnSync.Glyph = Bible.SmartParts.Properties.Resources.RepeatHS;
            this.btnSync.Id = 2;
            this.btnSync.Name = "btnSync";
            this.btnSync.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem2.Text = "Sync with Bible Chapter";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Syncs the reference with the Bible chapter.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnSync.SuperTip = superToolTip2;
            // 
            // cboChapter
            // 
            this.cboChapter.Caption = "Chapter Reference";
            this.cboChapter.Edit = this.repChapter;
            this.cboChapter.Id = 1;
            this.cboChapter.Name = "cboChapter";
            toolTipTitleItem3.Text = "Chapter Reference Navigator";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Selects a chapter ";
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
            // ReferenceChapter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ReferenceChapter";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMRUSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChapter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceChapterPicker)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
