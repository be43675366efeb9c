/*
 * Runs a book reader: a toolbar lookup picks a book, a tree on the left lists that book's items,
 * and the browser on the right shows the HTML for the focused tree node. The presenter and work
 * item are injected, and setting the presenter hands it this view. On load the view fills the
 * search scope list, hides Close outside a workspace, calls the presenter's OnViewReady and only
 * then wires the print, copy and search commands. Search text and scope go out as a
 * BookReaderQuery, and each loaded page is re-highlighted with the current search text.
 */
using System;
using DevExpress.XtraGrid.Columns;
using Bible.SmartParts.Controls.BookReader;
using DevExpress.XtraEditors.Controls;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Printing = System.Drawing.Printing;
using Bible.SmartParts.Core.Common;
using Bible.Core.Common;
using Bible.Core.CommonUI.BaseControls;
using System.Configuration;

namespace Bible.SmartParts.Controls.BookReader
{
    [SmartPart]
    public partial class BookReaderView : BibleUserControl, IBookReader 
    {
        private BookReaderPresenter presenter;
        private BookReaderWorkItem workItem;

        public BookReaderView()
        {
            InitializeComponent();

            // Runs after every page load, so search matches stay highlighted when the user moves
            // to another tree node.
            htmlView.browser.DocumentComplete += delegate(object sender, csExWB.DocumentCompleteEventArgs e)
            {
                if (txtSearch.EditValue != null)
                    htmlView.FindAndHighlightAllInPage(txtSearch.EditValue.ToString());
            };
        }

        /// <summary>
        /// Commands are wired last, so search-text changes made while the presenter fills the form
        /// do not fire the search command.
        /// </summary>
        private void BookReaderView_Load(object sender, EventArgs e)
        {
            PopulateSearchOptions();

            VisibilityOfButtons();

            // Tell the Presenter that the View has been loaded and is ready to interact with
            Presenter.OnViewReady();

            WireUpCommands();
        }

        [Dependency]
        public BookReaderPresenter Presenter
        {
            get { return presenter; }
            // Giving the presenter this view lets it call back into PopulateForm,
            // PopulateChapterView and the other view members.
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        [Dependency]
        public BookReaderWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        /// <summary>
        /// The shown text must turn back into the enum name once spaces are removed, as
        /// BookReaderSearch does; for example "In Current Book" becomes "InCurrentBook". The
        /// default scope is the current book.
        /// </summary>
        private void PopulateSearchOptions()
        {
            repSearchOption.Items.Add(EnumHelper.GetTitleCaseSpacedName(BookSearchEnum.InCurrentChapter));
            repSearchOption.Items.Add(EnumHelper.GetTitleCaseSpacedName(BookSearchEnum.InCurrentBook));

            cboSearchWhat.EditValue = EnumHelper.GetTitleCaseSpacedName(BookSearchEnum.InCurrentBook);
        }

        #region Public Methods

        public void PopulateForm(BookReaderDomain bookReaderDomain)
        {
            domain = bookReaderDomain;

            // Bar links and the lookup are forced to build first, so that setting
            // cboBooks.EditValue below takes effect at once.
            barManager.ForceLinkCreate();
            barManager.ForceInitialize();

            repLookupBook.DataSource = domain.BookReaderItems;
            repLookupBook.ForceInitialize();

            if (domain.BookReaderItems.Count > 0)
            {
                // The first book is selected and the tree is filled directly here. The change
                // handler on cboBooks only acts when a lookup editor is active, so it will not do
                // this step itself.
                SelectedBookReaderItem = domain.BookReaderItems[0];

                PopulateTreeWithChosenBook();

                cboBooks.EditValue = SelectedBookReaderItem.LongName;
            }
            else
            {
                // With no books, the presenter's CD page is shown and the browser is watched for
                // its configured link.
                PopulateChapterView(Presenter.GetCDHTML());

                htmlView.browser.BeforeNavigate2 += new csExWB.BeforeNavigate2EventHandler(browser_BeforeNavigate2);
            }
        }

        /// <summary>
        /// The URL is compared with the FreeLibraryCDURL setting without regard to case, and a
        /// match is passed to GeneralTools.InternetRun. The navigation is not cancelled here. If
        /// the setting is absent, the ToString call throws.
        /// </summary>
        void browser_BeforeNavigate2(object sender, csExWB.BeforeNavigate2EventArgs e)
        {
            if (e.url.ToString().ToUpper() == ConfigurationManager.AppSettings["FreeLibraryCDURL"].ToString().ToUpper())
            {
                GeneralTools.InternetRun(e.url);
            }

        }

        public void PopulateChapterView(string html)
        {

            htmlView.LoadHtmlIntoBrowserViaLocalFile(html);
        }

        /// <summary>
        /// Detaching the data source and then binding it again makes the tree rebuild from the new
        /// book's items. If no book is selected, the tree is left unchanged.
        /// </summary>
        private void PopulateTreeWithChosenBook()
        {
            if (SelectedBookReaderItem != null)
            {
                treeNavigator.DataSource = null;
                treeNavigator.ForceInitialize();

                bsTree.DataSource = SelectedBookReaderItem.TreeItems();

                treeNavigator.DataSource = bsTree;
                treeNavigator.ForceInitialize();
            }
        }

        #endregion

        #region Private Methods

        private void VisibilityOfButtons()
        {
            if (!IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// The search command runs on every change of search text, and on btnSearch presses through
        /// AddInvoker. workItem must already be injected, and the command must be registered under
        /// that name.
        /// </summary>
        private void WireUpCommands()
        {
            btnPrint.ItemPress += delegate(object sender, ItemClickEventArgs e)
                                      {
                                          htmlView.Print();
                                      };

            btnPrintPreview.ItemPress += delegate(object sender, ItemClickEventArgs e)
                                             {
                                                 htmlView.PrintPreview();
                                             };

            btnCopy.ItemPress += delegate(object sender, ItemClickEventArgs e)
                                     {
                                         htmlView.Copy(BaseControls.TextType.Text);
                                     };

            txtSearch.EditValueChanged += delegate(object sender, EventArgs e)
                                              {
                                                  workItem.Commands["event://CommandBookReader.Search"].Execute();
                                              };

            workItem.Commands["event://CommandBookReader.Search"].AddInvoker(btnSearch, "ItemPress");
        }

        #endregion

        #region UI Event Handlers
        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsFormContainerAWorkSpace)
                FindForm().Close();
        }

        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// The lookup's value member is LongName, so the book row is found by that key. Only a
        /// change made in the active lookup editor switches the book.
        /// </summary>
        private void cboBooks_EditValueChanged(object sender, EventArgs e)
        {
            BarEditItem cb = sender as BarEditItem;
            LookUpEdit le = barManager.ActiveEditor as LookUpEdit;
            if ((le != null) && (cb != null))
            {
                BookReaderItem selectedBook = le.Properties.GetDataSourceRowByKeyValue(cb.EditValue) as BookReaderItem;
                if (selectedBook != null)
                {
                    SelectedBookReaderItem = selectedBook;
                    PopulateTreeWithChosenBook();
                }
            }
        }

        private void treeNavigator_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            string HTML = "";
            // The row comes from the tree's current selection, not from the node passed in the
            // event arguments.
            HTML = SelectedBookReaderItem.GetDisplayHTML(SelectedBookRowID);

            PopulateChapterView(HTML);
        }

        #endregion

        #region Public Properties

        public BookReaderItem SelectedBookReaderItem
        {
            get { return bookReader; }
            set { bookReader = value; }
        }

        public int? SelectedBookRowID
        {
            get 
            {
                // RowID is read from the DataRowView behind the first selected node. If the record
                // is not a DataRowView, the result is null.
                System.Data.DataRowView drv = treeNavigator.GetDataRecordByNode(treeNavigator.Selection[0]) as System.Data.DataRowView;
                if (drv != null)
                    return (int?)drv.Row["RowID"];
                else
                    return null;
            }
        }

        public BookReaderQuery BookReaderSearch
        {
            get
            {
                // Returns null when there is no search text. Otherwise the scope, the text and the
                // selected book are bundled into one query.
                BookReaderQuery br = null;
                if (txtSearch.EditValue != null)
                {
                    BookSearchEnum bs = EnumHelper.ConvertFromString<BookSearchEnum>(cboSearchWhat.EditValue.ToString().Replace(" ", ""));
                    br = new BookReaderQuery(bs, txtSearch.EditValue.ToString(), SelectedBookReaderItem);
                }

                return br;
            }
        }

       public void HighlightSearchResults(string SearchText)
        {
            htmlView.FindAndHighlightAllInPage(SearchText);
        }

       public void MoveCurrent(CommandClickType CommandType)
       {
           // Moving the focus raises FocusedNodeChanged, which loads the next node's HTML. Any
           // other command value leaves the focus where it is.
           switch (CommandType)
           {
               case CommandClickType.NEXT:
                   treeNavigator.MoveNext();
                   break;
               case CommandClickType.PREVIOUS:
                   treeNavigator.MovePrev();
                   break;
           }
       }

        #endregion

 

    }
}
