/*
 * Puts a lookup editor on a reference view's toolbar for searching the reference. The editor is
 * bound to bsSearchPicker, which the presenter fills with a DataTable and which shows and stores
 * its WORD column. Each change to the editor's value invokes the QuickSearch command, which the
 * presenter reads back through SearchText. Text typed that is not in the list is added as a new
 * row, so it is accepted as the value.
 */
using System.Windows.Forms;
using Bible.Core.CommonUI.Interfaces;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System.Data;
using DevExpress.XtraEditors;

namespace Bible.SmartParts.Controls.ReferenceView.Lookup
{
    public class ReferenceLookup : ReferenceViewBase, IReferenceLookup, ICommonDisplayView
    {
        private ReferenceLookupPresenter presenter;
        private DevExpress.XtraBars.BarEditItem txtSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repLookupSearch;
        private BindingSource bsSearchPicker;
        private System.ComponentModel.IContainer components = null;

        public ReferenceLookup()
        {
            InitializeComponent();
        }

        #region SmartPart Details/Hookup
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // The base class runs its own load first, and then the presenter is told the view is
            // ready.
            Presenter.OnViewReady();
        }

        public string SearchText
        {
            get
            {
                // Trimmed text, or an empty string when no value is set. The presenter treats
                // empty as "no search".
                if (txtSearch.EditValue != null) return txtSearch.EditValue.ToString().Trim();
                return "";
            }
        }

        private void repLookupSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Closing the active editor on Return ends editing, so the typed text becomes the
            // item's EditValue.
            if (e.KeyCode == Keys.Return) barManager.ActiveEditItemLink.CloseEditor();
        }

        // Process the new value being entered and add an empty
        // row to the record source to insert the new value in
        // the next row.
        private void repLookupSearch_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            if (e != null && e.DisplayValue != null)
            {
                string userValue = e.DisplayValue.ToString();
                if (!string.IsNullOrEmpty(userValue))
                {
                    // Add a new row as data source doesn't containt any empty rows.
                    if (bsSearchPicker.DataSource != null) ((DataTable)bsSearchPicker.DataSource).Rows.Add(new object[] { userValue });

                    // Attempt to keep the current value.
                    LookUpEdit lue = sender as LookUpEdit;
                    // Null when the sender is not a LookUpEdit, in which case only the new row is
                    // added.
                    if (lue != null) lue.EditValue = userValue;

                    e.Handled = true;

                    if (barManager.ActiveEditItemLink != null) barManager.ActiveEditItemLink.CloseEditor();
                }
            }
        }
        #endregion SmartPart Details/Hookup

        /// <summary>
        /// CreateNew gives each view its own presenter. The setter links the presenter back to this
        /// view.
        /// </summary>
        [CreateNew]
        public ReferenceLookupPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }


        public BindingSource SearchPickerBindingSource
        {
            get { return bsSearchPicker; }
        }

        #region Event Wireup
        protected override void WireUpCommands()
        {
            base.WireUpCommands();

            // Each EditValueChanged on txtSearch invokes the QuickSearch command handled by the
            // presenter.
            WorkItem.Commands["event://CommandsReference.QuickSearch"].AddInvoker(txtSearch, "EditValueChanged");
        }
        #endregion Event Wireup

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
            this.txtSearch = new DevExpress.XtraBars.BarEditItem();
            this.repLookupSearch = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsSearchPicker = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookupSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSearchPicker)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.txtSearch});
            this.barManager.MaxItemId = 5;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repLookupSearch});
            // 
            // barToolbar
            // 
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtSearch, "", false, true, true, 128)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.MultiLine = true;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            // 
            // txtSearch
            // 
            this.txtSearch.Caption = "Search";
            this.txtSearch.Edit = this.repLookupSearch;
            this.txtSearch.Id = 4;
            this.txtSearch.Name = "txtSearch";
            toolTipTitleItem1.Text = "Search";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Searches the Reference";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.txtSearch.SuperTip = superToolTip1;
            // 
            // repLookupSearch
            // 
            this.repLookupSearch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repLookupSearch.DataSource = this.bsSearchPicker;
            this.repLookupSearch.DisplayMember = "WORD";
            this.repLookupSearch.DropDownRows = 15;
            this.repLookupSearch.Name = "repLookupSearch";
            this.repLookupSearch.NullText = "<Search>";
            this.repLookupSearch.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.repLookupSearch.ShowFooter = false;
            this.repLookupSearch.ShowHeader = false;
            this.repLookupSearch.ShowLines = false;
            this.repLookupSearch.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repLookupSearch.ValidateOnEnterKey = true;
            this.repLookupSearch.ValueMember = "WORD";
            this.repLookupSearch.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.repLookupSearch_ProcessNewValue);
            this.repLookupSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.repLookupSearch_KeyUp);
            // 
            // ReferenceLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ReferenceLookup";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookupSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSearchPicker)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
