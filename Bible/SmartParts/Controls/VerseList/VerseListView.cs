/*
 * A smart part view that edits verse lists: a master grid of lists bound through bsListItem and a
 * detail grid of verses bound through bsListItemDetail, both over a VerseListDataset that the
 * presenter hands in through SetVerseListDataSource. OnLoad needs Presenter and WorkItem, which
 * ObjectBuilder fills through their Dependency attributes; it wires toolbar items and grid events
 * to named work item commands, then asks the presenter to populate the view. Whenever either
 * binding source's current item changes, or the hosting form closes, Save runs the Save command if
 * the dataset has pending changes and then enables or disables the editing area depending on
 * whether any list row exists. Export, print and delete buttons act directly on the grids and the
 * browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using Bible.SmartParts.BaseControls;

namespace Bible.SmartParts.Controls.VerseList
{
    [SmartPart]    
    public partial class VerseListView : Bible.Core.CommonUI.BaseControls.BibleUserControl, IVerseList
    {
        /// <summary>
        /// Assigned through the Presenter property, which also points the presenter's View back at
        /// this control.
        /// </summary>
        private VerseListPresenter presenter;
        private VerseListWorkItem workItem;

        #region Constructor and OnLoad
        /// <summary>
        /// Only the designer controls are built here; commands and data wait for OnLoad because
        /// WorkItem and Presenter are injected through properties after construction.
        /// </summary>
        public VerseListView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            WireUpCommands();

            presenter.OnViewReady();

            // These handlers are attached only after OnViewReady, so binding changes raised while
            // the presenter first fills the view do not call Save.
            bsListItem.CurrentItemChanged += delegate(object sender, EventArgs m) { Save();};

            bsListItemDetail.CurrentItemChanged += delegate(object s, EventArgs m) { Save(); };

            ConnectFormClosingToSave();            

            VisibilityOfButtons();
        }

        /// <summary>
        /// The Close button is hidden unless the control sits in a form workspace;
        /// btnClose_ItemClick checks the same condition before closing.
        /// </summary>
        private void VisibilityOfButtons()
        {
            if (!this.IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// AddInvoker makes the named event of each bar item execute the command registered under
        /// that key. VersesToBeAdded has two invokers, so both editing the verse text box and
        /// clicking Add trigger it.
        /// </summary>
        private void WireUpCommands()
        {
            WorkItem.Commands["command://CommandVerseLists.Save"].AddInvoker(btnSave, "ItemClick");

            WorkItem.Commands["command://CommandVerseLists.BibleChanged"].AddInvoker(cboTLA, "EditValueChanged");

            WorkItem.Commands["command://CommandVerseLists.VersesToBeAdded"].AddInvoker(txtVerses, "EditValueChanged");
            WorkItem.Commands["command://CommandVerseLists.VersesToBeAdded"].AddInvoker(btnAddVerses, "ItemClick");

            WorkItem.Commands["command://CommandVerseLists.Copy"].AddInvoker(btnCopy, "ItemClick");

            // UpdateHTMLReport gets no invoker; it is enabled here and executed explicitly by the
            // focus and tab handlers below and by txtDescription_EditValueChanged.
            WorkItem.Commands["command://CommandVerseLists.UpdateHTMLReport"].Status = CommandStatus.Enabled;            

            //Depends on the fact that we built the HTML report dynamically
            gvVerseList.FocusedRowChanged += delegate(object e, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs m) 
            { 
                WorkItem.Commands["command://CommandVerseLists.UpdateHTMLReport"].Execute(); 
            };

            tabMain.SelectedPageChanged += delegate(object e, DevExpress.XtraTab.TabPageChangedEventArgs m)
            {
                WorkItem.Commands["command://CommandVerseLists.UpdateHTMLReport"].Execute();
            };
        }
        #endregion

        #region Properties
        [Dependency]
        public VerseListPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                //Connect the view to the presenter
                presenter.View = this;
            }
        }

        [Dependency]
        public VerseListWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        /// <summary>
        /// Null when the lookup has no value or its value is not a string.
        /// </summary>
        public string BibleTLA { get { return cboTLA.EditValue as string; } }

        /// <summary>
        /// Null and non-string edit values both come back as an empty string, so callers never
        /// receive null.
        /// </summary>
        public string VersesToBeAdded 
        { 
            get 
            {
                if (string.IsNullOrEmpty(txtVerses.EditValue as string))
                    return string.Empty;
                else
                    return (txtVerses.EditValue as string); 
            } 
        }


        /// <summary>
        /// Null when the focused row handle yields no VerseListRow, for example when no row is
        /// focused.
        /// </summary>
        public VerseListDataset.VerseListRow SelectedVerseList
        {
            get
            {
                int handle = gvVerseList.FocusedRowHandle;
                DataRow row = gvVerseList.GetDataRow(handle);

                return row as VerseListDataset.VerseListRow;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Enablement is recomputed after every call, whether or not anything was saved, because
        /// adds and deletes change the list count.
        /// </summary>
        private void Save()
        {
            //Only if the dataset has changes it will be saved - so no worries
            if (dataset.HasChanges())
                WorkItem.Commands["command://CommandVerseLists.Save"].Execute();

            DetermineIfVersesShouldBeEnabled();
        }

        /// <summary>
        /// DataSource is set before DataMember because the member must name a table in the current
        /// source. bsListItemDetail keeps bsListItem as its source, so its VerseListDetail member
        /// is resolved against the current list row and the verse grid shows only that list's
        /// verses. ForceInitialize makes both grids bind now rather than on first paint.
        /// </summary>
        public void SetVerseListDataSource(VerseListDataset Dataset)
        {
            dataset = Dataset;
            bsListItem.DataSource = dataset;
            bsListItem.DataMember = "VerseList";
            bsListItemDetail.DataMember = "VerseListDetail";
            gridVerseList.ForceInitialize();
            gridVerses.ForceInitialize();

            DetermineIfVersesShouldBeEnabled();
        }

        /// <summary>
        /// The lookup displays each item's Data and stores its Value, so ChosenBibleName must match
        /// a Value to be selected. Setting EditValue raises EditValueChanged, which executes
        /// BibleChanged once WireUpCommands has run.
        /// </summary>
        public void SetTLADataSource(List<Bible.Core.Binders.StringValueDataItem> TLAs, string ChosenBibleName)
        {
            bsBibleTLA.DataSource = TLAs;
            repTLA.ForceInitialize();

            cboTLA.EditValue = ChosenBibleName;
        }

        public void SetHTMLReport(string HTML)
        {
            this.htmlBaseView.LoadHtmlIntoBrowserViaLocalFile(HTML);
        }

        /// <summary>
        /// Commits text still held in grid in-place editors and ends pending binding-source edits,
        /// so a following Delete or Save sees what the user typed.
        /// </summary>
        public void CloseAllEditors()
        {
            gvVerseList.CloseEditor();
            gvVerses.CloseEditor();

            bsListItem.EndEdit();
            bsListItemDetail.EndEdit();
        }

        /// <summary>
        /// A new list row gets the currently chosen Bible and a fresh Guid key; rows whose handle
        /// yields no VerseListRow are left alone.
        /// </summary>
        private void gvVerseList_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            VerseListDataset.VerseListRow row = gvVerseList.GetDataRow(e.RowHandle) as VerseListDataset.VerseListRow;

            if (row != null)
            {
                row.BibleTLA = BibleTLA;

                row.ListPK = Guid.NewGuid();
            }
        }

        /// <summary>
        /// Only the Guid key is assigned here; the link to the parent list is not set in this
        /// handler.
        /// </summary>
        private void gvVerses_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        { 
            VerseListDataset.VerseListDetailRow row = gvVerses.GetDataRow(e.RowHandle) as VerseListDataset.VerseListDetailRow;

            if (row != null)
                row.ListDetailPK = Guid.NewGuid();
        }

        /// <summary>
        /// Editors are closed first so the focused row reflects any pending edit. Only Yes deletes;
        /// No and Cancel both keep the row. Any exception is reported under "MyVerseLists" rather
        /// than propagated.
        /// </summary>
        private void btnDeleteVerseList_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CloseAllEditors();

                int handle = gvVerseList.FocusedRowHandle;
                DataRow row = gvVerseList.GetDataRow(handle);

                VerseListDataset.VerseListRow verseListRow = row as VerseListDataset.VerseListRow;

                if (verseListRow != null)
                {
                    if (XtraMessageBox.Show(string.Format("Delete '{0}'\nAre you sure?", verseListRow.ListName), "Confirm",
                        MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                    {
                        verseListRow.Delete();
                        Save();
                    } 
                }
            }
            catch (Exception ex)
            {
                Bible.Core.Error.ReportError.Show("MyVerseLists", ex);
            }
        }

        private void btnDeleteVerse_ItemClick(object sender, ItemClickEventArgs e)
        {
            CloseAllEditors();

            int handle = gvVerses.FocusedRowHandle;
            DataRow row = gvVerses.GetDataRow(handle);

            VerseListDataset.VerseListDetailRow verseListDetailRow = row as VerseListDataset.VerseListDetailRow;

            if (verseListDetailRow != null)
            {
                // Fallback caption for when DisplayReference is DBNull; the Is...Null check is
                // needed because the typed row property cannot return a null value.
                string Verse = "Selected Verse";

                if (!verseListDetailRow.IsDisplayReferenceNull())
                {
                    Verse = verseListDetailRow.DisplayReference;
                }

                if (XtraMessageBox.Show(string.Format("Delete '{0}'\nAre you sure?",Verse), "Confirm",
                    MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    verseListDetailRow.Delete();
                    Save();
                }
            }
         }

        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.IsFormContainerAWorkSpace)
                this.FindForm().Close();
        }

        /// <summary>
        /// Save on closing is attached only in a form workspace, where FindForm returns the hosting
        /// form.
        /// </summary>
        private void ConnectFormClosingToSave()
        {
            if (this.IsFormContainerAWorkSpace)
                this.FindForm().Closing += delegate(object e, System.ComponentModel.CancelEventArgs m)
                {
                    Save();
                };
        }

        /// <summary>
        /// With no list rows the verse tabs and description box are disabled, so verses and
        /// descriptions cannot be edited without a parent list.
        /// </summary>
        private void DetermineIfVersesShouldBeEnabled()
        {
            if (dataset.VerseList.Count > 0)
            {
                tabMain.Enabled = true;
                gcDescription.Enabled = true;
            }
            else                
            {                
                tabMain.Enabled = false;
                gcDescription.Enabled = false;
            }
        }

        /// <summary>
        /// The single saveFileDialog is shared by every export, so each handler resets extension,
        /// filter and title before showing it. Cancelling writes nothing.
        /// </summary>
        private void btnExcelFormatted_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region Excel
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Save as Excel";            

            // Determines whether the user selected a file name from the saveFileDialog.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                gridVerses.ExportToXls(saveFileDialog.FileName); 
            }
            #endregion
        }

        private void btnText_ItemClick(object sender, ItemClickEventArgs e)
        {
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Filter = "Text files (*.txt)|*.txt";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Save as Text";            

            // Determines whether the user selected a file name from the saveFileDialog.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                    gridVerses.ExportToText(saveFileDialog.FileName);                
            }
        }

        private void btnExcelNotFormatted_ItemClick(object sender, ItemClickEventArgs e)
        {
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Save as Excel";            

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                gridVerses.ExportToText(saveFileDialog.FileName);                
            }            
        }

        private void btnWord_ItemClick(object sender, ItemClickEventArgs e)
        {            
            saveFileDialog.DefaultExt = "doc";
            saveFileDialog.Filter = "Word files (*.doc)|*.doc";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Save as Word";            

            // Determines whether the user selected a file name from the saveFileDialog.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                gridVerses.ExportToRtf(saveFileDialog.FileName);                
            }
        }

        /// <summary>
        /// Prints whatever report HTML was last loaded into the browser by SetHTMLReport.
        /// </summary>
        private void btnPrintHTML_ItemClick(object sender, ItemClickEventArgs e)
        {
            htmlBaseView.browser.Print();     
        }

        private void btnPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            htmlBaseView.browser.PrintPreview();        
        }
        #endregion

        #region Events & Delegates

        /// <summary>
        /// DoValidate pushes the typed text through the Description binding into the row before the
        /// report is rebuilt, so the report follows each edit.
        /// </summary>
        private void txtDescription_EditValueChanged(object sender, EventArgs e)
        {
            txtDescription.DoValidate();
            WorkItem.Commands["command://CommandVerseLists.UpdateHTMLReport"].Execute();              
        }

        /// <summary>
        /// Message is the reference text that could not be resolved; it is echoed back together
        /// with example formats.
        /// </summary>
        public void ShowBadFormattedBibleReference(string Message)
        {
            XtraMessageBox.Show(string.Format("{0} was not a valid Bible Reference.\n\nHere are some examples:\n1. GE 1:2\n2. Mark 2:1-3\n3. RE 21:1", Message), "Not Found",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
