/*
 * Hosts a map page in an embedded browser, with a toolbar of location, book and chapter pickers
 * and Print, Print Preview, Save Picture, Go and Close buttons. Dependency injection supplies the
 * presenter, which gets a back reference to this view, and the work item that holds named
 * commands. On load the presenter prepares the view, and then picker changes and button clicks are
 * bound to those commands by name. The presenter fills the pickers and the map through the public
 * methods here and reads the user's choices back through the Chosen properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bible.Core.CommonUI.BaseControls;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.GeoCodedMapsView
{
	[SmartPart]
	public partial class GeoCodedMapView : BibleUserControl, IGeoCodedMap
	{
		private GeoCodedPresenter presenter;
		private GeoCodedMapWorkItem workItem;

		#region Presenter, WorkItem, and View Properties
		[Dependency]
		public GeoCodedPresenter Presenter
		{
			get { return presenter; }
			set
			{
				presenter = value;
				// Setting the presenter also points it back at this view, so the presenter can
				// call the view's methods.
				presenter.View = this;
			}
		}

		
		[Dependency]
		public GeoCodedMapWorkItem WorkItem
		{
			get { return workItem; }
			set { workItem = value; }
		}
		#endregion

		#region Constructor
		public GeoCodedMapView()
		{
			InitializeComponent();
		}
		#endregion

		#region OnLoad and Event Wiring
		protected override void OnLoad(EventArgs e)
		{
            VisibilityOfButtons();
            htmlBaseView.AllowAllNavigation = true;
            htmlBaseView.browser.DownloadScripts = true;
			// The presenter runs before WireUpEvents, so picker values set during this call do not
			// yet invoke any command.
			presenter.OnViewReady();
			WireUpEvents();
            // The connectivity check only shows a warning; loading carries on either way.
            if (!Bible.Core.Common.OnLine.GetHostEntry("google.com"))
                DevExpress.XtraEditors.XtraMessageBox.Show("This tool requires an Internet Connection.", "Internet Needed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 

		}

        private void VisibilityOfButtons()
        {
            // Close is hidden unless the container is a workspace, which is the same condition
            // btnClose_ItemClick checks.
            if (!IsFormContainerAWorkSpace)
               btnClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never; 
        }

		private void WireUpEvents()
		{
			WorkItem.Commands["command://GeoConstants.Bookchosen"].AddInvoker(cboBook, "EditValueChanged");
			
			WorkItem.Commands["command://GeoConstants.ChapterChosen"].AddInvoker(cboChapter, "EditValueChanged");
            
            WorkItem.Commands["command://GeoConstants.LocationNameChosen"].AddInvoker(cboLocation, "EditValueChanged");

            // Go invokes the same command as a chapter change, so it reruns the chapter handling
            // without the selection having to change.
            WorkItem.Commands["command://GeoConstants.ChapterChosen"].AddInvoker(btnGo, "ItemClick");
            
            WorkItem.Commands["command://GeoConstants.Print"].AddInvoker(btnPrint, "ItemClick");

            WorkItem.Commands["command://GeoConstants.PrintPreview"].AddInvoker(btnPrintPreview, "ItemClick");

            WorkItem.Commands["command://GeoConstants.SaveImage"].AddInvoker(btnSaveImage, "ItemClick");
		}

		#endregion

        #region UI Helper Methods
		public void SetDefaults(Bible.SmartParts.Core.Common.BibleReference reference, System.Data.DataTable locationPickerDataTable, 
			List<Bible.Core.Binders.StringIntDataItem> bookNames)
		{
			bindingSourceLocations.DataSource = locationPickerDataTable;
			bindingSourceBookNames.DataSource = bookNames;
			// ForceInitialize makes the lookups take up the new data sources before the key lookup
			// and value assignments below.
			repLocations.ForceInitialize();
			repBook.ForceInitialize();

			if (reference != null)
			{
				// The book is selected only if its ID is found among the book names; otherwise
				// cboBook keeps its previous value.
				Bible.Core.Binders.StringIntDataItem item = repBook.GetDataSourceRowByKeyValue(reference.BookID) as Bible.Core.Binders.StringIntDataItem;
				if (item != null)
					cboBook.EditValue = item.Value;
				// Chapters are repopulated for the current book before the reference's chapter is
				// assigned.
				Presenter.PopulateChapters();
				cboChapter.EditValue = reference.ChapterID;

			}
		
			else
			{
				// With no reference, book and chapter are both set to 0.
				cboBook.EditValue = 0;
				Presenter.PopulateChapters();
				cboChapter.EditValue = 0;
			}
		}

		public string SaveImageFileName(string FileNameSuggestion)
		{
			string strFileName = "";
            // For example, a suggestion of "Jerusalem" preselects "Jerusalem.jpg"; an empty
            // suggestion leaves the dialog's previous file name.
            if (FileNameSuggestion != "")
                saveFileDialog.FileName = FileNameSuggestion + ".jpg";
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                strFileName = saveFileDialog.FileName;                    
            }
			// Returns an empty string when the dialog is cancelled.
			return strFileName;
		}
        public Bible.SmartParts.Core.Common.BibleReference ChosenBibleReference
        {
            get
            {
                // Returns null unless both book and chapter hold values; the casts expect int edit
                // values.
                if (cboBook.EditValue != null)
                {
                    int BookID = (int)cboBook.EditValue;
                    if (cboChapter.EditValue != null)
                    {
                        int ChapterID = (int)cboChapter.EditValue;
                        return new Bible.SmartParts.Core.Common.BibleReference(BookID, ChapterID);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        public int ChosenBookID
        {
            get
            {
                // Falls back to 1 when no book is chosen, unlike ChosenBibleReference, which
                // returns null.
                if (cboBook.EditValue != null)
                    return (int)cboBook.EditValue;
                else
                    return 1;
            }
        }
        public int ChosenLocationID
        {
            get
            {
                if (cboLocation.EditValue != null)
                    return (int)cboLocation.EditValue;
                else
                    return 1;
            }
        }
        public string ChosenLocationName
        {
                get
                {
                    // Gives the LocationName text shown for the current location ID.
                    return cboLocation.Edit.GetDisplayText(cboLocation.EditValue);
                }
        }

        public void SetChapterPicker(List<Bible.Core.Binders.StringIntDataItem> list)
        {
            bindingSourceChapters.DataSource = list;
            repChapter.ForceInitialize();
            // The first chapter is preselected; a null or empty list leaves the chapter value
            // unchanged.
            if ((list != null) && (list.Count > 0))
                cboChapter.EditValue = list[0].Value;

        }
        public void ShowMap(string HTML)
        {
		    htmlBaseView.LoadHtmlIntoBrowserViaLocalFileWithOutCSS(HTML);	
		        
        }
        public csExWB.cEXWB Browser
        {
            get { return htmlBaseView.browser; }	
        }
        #endregion
        

        #region Event Handlers
        private void btnClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the hosting form only when the container is a workspace.
            if (IsFormContainerAWorkSpace)
                FindForm().Close();

        }
		#endregion

        #region IGeoCodedMap Members

        public void WarnThereAreNoLocationForChapter()
        {
        }

        #endregion
    }
}
