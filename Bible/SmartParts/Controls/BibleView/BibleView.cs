using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Bible.Core.Common;
using DevExpress.XtraBars;
using csExWB;
using Bible.Core.Events;
using Bible.Core.CommonUI;
using Bible.Core.CommonUI.Interfaces;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using DevExpress.XtraEditors.Repository;
using Bible.SmartParts.Core.Common;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Core.Bibles;
using Bible.Core.Binders;
using Bible.Core.Enums;
using IfacesEnumsStructsClasses;

namespace Bible.SmartParts.Controls.BibleView
{
    [SmartPart]
    public partial class BibleView : DevExpress.XtraEditors.XtraUserControl, IBible, ICommonDisplayView
    {
        public BibleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WorkItem and Presenter are injected at run time, so the designer must not reach the code
        /// below.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode) return;

            htmlBaseView.browser.CommandStateChange += new CommandStateChangeEventHandler(browser_CommandStateChange);

            // Commands and initial UI state are set before the presenter is told the view is
            // ready, so the presenter starts against a fully wired view.
            WireUpCommands();
            SetInitialUIState();

            // The chapter handler is attached after the initial UI state is set up.
            cboChapter.EditValueChanged += new EventHandler(cboChapter_EditValueChanged);

            Presenter.OnViewReady();
        }

        #region UI Inserted Code

        public delegate void HighLightColorPickDelegate(object sender, ItemClickEventArgs e);
        public delegate void OnInterlinearPickDelegate(object sender, ItemClickEventArgs e);

        // So, our control can communicate with the outside world without
        // needing to know anything specific about who is listening.
        [EventSubscription("event://Core.ForceBibleSelected")]
        public void ForceBibleSelected(object sender, SimpleIDArgs e)
        {
            // If the main container is a tab control, then select the requested tab
            XtraTabControl tabContainer = WorkItem.RootWorkItem.Workspaces["BibleWorkSpace"] as XtraTabControl;
            // Only a tab workspace is handled. Requests with an ID at or past the tab count are
            // ignored.
            if (tabContainer != null)
            {
                if (tabContainer.TabPages != null)
                    if (e.ID < tabContainer.TabPages.Count)
                        tabContainer.SelectedTabPageIndex = e.ID;
            }
        }


        #endregion

        #region Generic Code


      


        #region CanNavGoBackEvent

        /// <summary>
        /// Only the hosted browser's back and forward states drive the toolbar. Other commands, and
        /// events from other browsers, are ignored.
        /// </summary>
        void browser_CommandStateChange(object sender, CommandStateChangeEventArgs e)
        {
            if (sender != htmlBaseView.browser) return;

            // This assumes the back button is the first toolbar link and forward is the second, so
            // reordering the toolbar breaks it. Any failure here is swallowed.
            try
            {
                // DISABLE/ENABLE WinExplor- style bread crumb trails
                if (e.command == CommandStateChangeConstants.CSC_NAVIGATEBACK)
                    barToolbar.ItemLinks[0].Item.Enabled = e.enable;
                else if (e.command == CommandStateChangeConstants.CSC_NAVIGATEFORWARD)
                    barToolbar.ItemLinks[1].Item.Enabled = e.enable;
            }
            catch { }

        }

        #endregion




        #region EventPublications & EventSubs

        /// <summary>
        /// User is wanting to search using the search box at left
        /// </summary>
        [EventPublication("event://Core.QuickSearchEnterKeyPressed", PublicationScope.WorkItem)]
        public event EventHandler QuickSearchEnterKey;

        /// <summary>
        /// User wants to jump to a new chapter
        /// </summary>
        [EventPublication("event://Core.NewChapterSelected", PublicationScope.Global)]
        public event EventHandler<ChapterSelectedArgs> ChapterSelected;


        #endregion

        #region ButtonClick Events

        #region RaiseChapterSelectedEvent

        /// <summary>
        /// Returns the  book/chapter combo pickers info to the caller
        /// </summary>
        private void FireChapterSelectedEventForComboPicks()
        {
            try
            {
                // Programmatic picker changes clear the flag around their edits, so only user
                // picks reach the published event.
                if (allowCboChapterEventsToFire == false) return;

                // cboChapter_EditValueChanged does not fire when user reselects the same book, so we must handle both events
                if (cboChapter.EditValue != null)
                {
                    if (cboBook.EditValue != null)
                    {
                        // We can be in any valid string that can be converted to a reference
                        LinkAnalyzer parser = new LinkAnalyzer(cboBook.EditValue + "+" + cboChapter.EditValue);
                        ChapterSelected(this, new ChapterSelectedArgs(parser.BibleReference.BookID, parser.BibleReference.ChapterID));
                    }
                }
            }
            catch (Exception ex) { Bible.Core.Error.ReportError.Show("FireChapterSelectedEventForComboPicks", ex); }
        }

        #endregion


        #endregion


        #endregion

        #region Public Properties

        /// <summary>
        /// What is our browser object so clients can hook into it
        /// </summary>
        public cEXWB Browser
        {
            get
            {
                return htmlBaseView.browser;
            }
        }

        /// <summary>
        /// Gets the word under the mouse when right click happened, else "". Used for search
        /// </summary>
        public string WordUnderMouse
        {
            get
            {
                return htmlBaseView.WordUnderMouse;
            }
        }

        public BibleReference BibleReferenceUnderMouse
        {
            get
            {
                return htmlBaseView.BibleReferenceUnderMouse;
            }
        }


        #endregion

        #region Controller Methods

        /// <summary>
        /// user wants to search the quick search tools' editbox
        /// </summary>

        #region SearchText

        public string SearchText
        {
            get
            {
                // This is trimmed, and it is empty rather than null when nothing has been typed.
                if (txtSearch.EditValue != null) return txtSearch.EditValue.ToString().Trim();
                return "";
            }
        }

        #endregion

        #region SelectedText

        public string SelectedText
        {
            get
            {
                return htmlBaseView.browser.GetSelectedText(true, false);
            }
        }

        #endregion

        /// <summary>
        /// WireUp commands which are pushed from presenter down to here where the UI binding sits
        /// </summary>
        protected virtual void WireUpCommands()
        {
            WorkItem.Commands["Command://CommandsBibleView.QuickSearch"].AddInvoker(this.txtSearch, "EditValueChanged");
            WorkItem.Commands["Command://CommandsBibleView.HighlightText"].AddInvoker(this.btnVerseHighlighter, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.ClearChapterHighlights"].AddInvoker(this.btnClearHighlight, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.BookmarkOrganize"].AddInvoker(this.btnBookMark, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.BookmarkAdd"].AddInvoker(this.btnBookmarkAdd, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.AdvancedSearch"].AddInvoker(this.btnAdvancedSearch, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.Print"].AddInvoker(this.btnPrint, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.PrintPreview"].AddInvoker(this.btnPrintPreview, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.Copy"].AddInvoker(this.btnCopy, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.CopyVerseRange"].AddInvoker(this.btnCopyVerseRange, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.CopyFromVerseToChapterEnd"].AddInvoker(this.btnCopyFromVerseToEnd, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.CopySelectedVerse"].AddInvoker(this.btnCopySelectedVerse, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.VerseGuide"].AddInvoker(this.btnVerseGuide, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.VerseList"].AddInvoker(this.btnVerseList, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.PasteIntoStudyNotes"].AddInvoker(this.btnPasteVerseIntoStudyNotes, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.TopicGuide"].AddInvoker(this.btnTopicPicker, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.SearchOnFullBible"].AddInvoker(this.btnSearchOnFullBible, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.SearchOnNewTestament"].AddInvoker(this.btnSearchOnNewTestament, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.SearchOnOldTestament"].AddInvoker(this.btnSearchOnOldTestament, "ItemClick");
            WorkItem.Commands["Command://CommandsBibleView.SearchOnThisBook"].AddInvoker(this.btnSearchOnThisBook, "ItemClick");
        }


        private List<BookPickerInfo> bookPickerInfo;

        /// <summary>
        /// This stays false until the book list is first assigned. While it is false, programmatic
        /// changes to the pickers publish no ChapterSelected event.
        /// </summary>
        private bool allowCboChapterEventsToFire = false;

        public List<BookPickerInfo> BookPickerInfoCollection
        {
            set
            {
                bookPickerInfo = value;

                // Events are suppressed while the data sources and defaults are replaced, so
                // filling the pickers does not publish a chapter change.
                allowCboChapterEventsToFire = false;

                repBook.BeginUpdate();
                repChapter.BeginUpdate();

                repBook.DataSource = this.bookPickerInfo;
                repBook.DisplayMember = "ShortBookName";
                repBook.ValueMember = "ShortBookName";

                if (bookPickerInfo != null)
                {
                    // The chapter list starts as the first book's chapters, to match the default
                    // book chosen below.
                    repChapter.DataSource = this.bookPickerInfo[0].Chapters;
                    repChapter.DisplayMember = "Data";
                    repChapter.ValueMember = "Data";
                }

                // default book and chapter to first book and chapter
                cboBook.EditValue = value[0].ShortBookName;
                // Chapter values are one-based strings matching the "Data" member of the chapter
                // items.
                cboChapter.EditValue = "1";

                repChapter.EndUpdate();
                repBook.EndUpdate();

                // Events are re-enabled only after both EndUpdate calls, so the defaults set above
                // never fire.
                allowCboChapterEventsToFire = true;
            }
        }

        #region CloseEditors

        public void CloseEditors()
        {
           // Only an open popup-container editor is closed. Other active editors are left as they
           // are.
           if (this.barManager.ActiveEditor != null)
           {
               DevExpress.XtraEditors.PopupContainerEdit buttonEdit = this.barManager.ActiveEditor as DevExpress.XtraEditors.PopupContainerEdit;
               if (buttonEdit != null) buttonEdit.ClosePopup();
           }
        }
        #endregion

        #region ChaptersInCurrentBook
        private List<StringIntDataItem> ChaptersInCurrentBook
        {
            get
            {
                return repChapter.DataSource as List<StringIntDataItem>;
            }
        }

        #endregion

        #region UpdateChapterPickerWithNewDataSource

        /// <summary>
        /// The chapter ID is zero-based here and the picker shows it one-based. For example, 0
        /// displays as "1" and 4 as "5".
        /// </summary>
        private void UpdateChapterPickerWithNewDataSource(string ShortBookName, int ZeroBasedChapterID)
        {
            repChapter.BeginUpdate();

            // update the currently displayed chapters for the current book
            BookPickerInfo bpi = repBook.GetDataSourceRowByKeyValue(ShortBookName) as BookPickerInfo;
            // If the book name is not found, the chapter list keeps the previous book's chapters.
            if (bpi != null)
                repChapter.DataSource = bpi.Chapters;

            // go to the requested chapter
            cboChapter.EditValue = (ZeroBasedChapterID + 1).ToString();

            repChapter.EndUpdate();
        }


        #region SetInitialUIState

        private void SetInitialUIState()
        {
            VerseFormatDisplay.AddInterlinearOptions(popVerseStyle, WorkItem, new ItemClickEventHandler(OnInterlinearPick));
            VerseFormatDisplay.Format(btnFormatting);

            Highlighter.CreateHighlightMenu(popHighlight, WorkItem, new ItemClickEventHandler(OnHighLightColorPick));
            Highlighter.HighlightButtonColorize(btnVerseHighlighter, ColorTranslator.FromHtml(UserPrefs.Default.CurrentHighlightColor));
        }


        #endregion

        #endregion
        #endregion



        #region Exposed Methods

        #region Message Helpers

        public void ShowWarningMessage(string Message)
        {
            htmlBaseView.ShowWarningMessage(Message);
        }

        public void ShowInfoMessage(string Message)
        {
            htmlBaseView.ShowInfoMessage(Message);
        }

        public void ShowSuccessMessage(string Message)
        {
            htmlBaseView.ShowSuccessMessage(Message);
        }
        #endregion

        #region LoadHtmlIntoBrowser

        public void LoadHtmlIntoBrowser(string HTML)
        {
            htmlBaseView.LoadHtmlIntoBrowser(HTML);
        }

        #endregion

        #region LoadHtmlIntoBrowserViaLocalFile

        public void LoadHtmlIntoBrowserViaLocalFile(string HTML)
        {
            htmlBaseView.LoadHtmlIntoBrowserViaLocalFile(HTML);
        }

        #endregion

        #region NamedLinkScrollIntoView

        public void NamedLinkScrollIntoView(string NamesLink)
        {
            htmlBaseView.NamedLinkScrollIntoView(NamesLink);
        }

        #endregion

        #region HighlightVerses

        public void HighlightVerses(List<int> list)
        {
            htmlBaseView.HighlightVerses(list);
        }

        #endregion

        #region GetHTML

        public string GetHTML()
        {
            return htmlBaseView.GetHTML();
        }

        #endregion

        #region Navigate

        public void Navigate(string URL)
        {
            htmlBaseView.Navigate(URL);
        }

        #endregion

        #region HighlightSearchResults

        /// <summary>
        /// Take a search term and it's 'found' in the document loaded into our browser control.
        /// If find, it's hilliate the term with the bgcolor present
        /// </summary>
        /// <param name="SearchTerm"></param>
        public void HighlightSearchResults(string SearchTerm)
        {
            htmlBaseView.FindAndHighlightAllInPage(SearchTerm);
        }

        #endregion


        #endregion

        #region BackNForwardBtnSel

        private void btnBack_ItemClick(object sender, ItemClickEventArgs e)
        {
            htmlBaseView.browser.GoBack();
        }

        private void btnForward_ItemClick(object sender, ItemClickEventArgs e)
        {
            htmlBaseView.browser.GoForward();
        }

        #endregion



        #region cboBook_EditValueChanging

        /// <summary>
        /// This runs before the new book is committed and resets the chapter picker to the new
        /// book's first chapter without publishing. The later cboBook_EditValueChanged then
        /// publishes the new book with chapter 1.
        /// </summary>
        private void repBook_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // the new book's first chapter is asked for once the book has changed
            allowCboChapterEventsToFire = false;
            UpdateChapterPickerWithNewDataSource(e.NewValue as string, 0);
            allowCboChapterEventsToFire = true;
        }

        #endregion

        private void cboChapter_EditValueChanged(object sender, EventArgs e)
        {
            FireChapterSelectedEventForComboPicks();
        }

        private void cboBook_EditValueChanged(object sender, EventArgs e)
        {
            FireChapterSelectedEventForComboPicks();
        }



        #region repositoryMRUSearch_KeyDown

        private void repositoryMRUSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The editor is closed first so the typed text is committed to EditValue before
                // listeners read SearchText.
                barManager.ActiveEditItemLink.CloseEditor();

                QuickSearchEnterKey(this, EventArgs.Empty);
            }
        }


        #endregion



        #region repChapter_ButtonPressed

        /// <summary>
        /// Chapters run from 1 to the current book's chapter count, and the arrow buttons clamp to
        /// that range. With 50 chapters, Up at 50 and Down at 1 do nothing.
        /// </summary>
        private void repChapter_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // get current chapter count
            int chapterCount = ChaptersInCurrentBook.Count;
            int currentChapter;
            // A non-numeric chapter value leaves the picker unchanged.
            if (int.TryParse(cboChapter.EditValue.ToString(), out currentChapter))
            {
                switch (e.Button.Kind)
                {
                    // up arrow
                    case ButtonPredefines.Up:
                        if (currentChapter < chapterCount) cboChapter.EditValue = (currentChapter + 1).ToString();
                        break;

                    // down arrow
                    case ButtonPredefines.Down:
                        if (currentChapter > 1) cboChapter.EditValue = (currentChapter - 1).ToString();
                        break;
                }
            }
        }

        #endregion



        public void SetBookPickerState(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
            // Events are suppressed so pushing state into the pickers does not echo a
            // ChapterSelected back to the publisher.
            allowCboChapterEventsToFire = false;
            // The book ID is used as a row index into the book data source, so it must be
            // zero-based.
            cboBook.EditValue = repBook.GetDataSourceValue("ShortBookName", ZeroBasedBookID);
            UpdateChapterPickerWithNewDataSource(cboBook.EditValue.ToString(), ZeroBasedChapterID);
            allowCboChapterEventsToFire = true;
        }



        #region OnVerseStyleChange EventHandlers

        private void OnVerseStyleChange(object sender, ItemClickEventArgs e)
        {
            // The clicked item's Tag must hold the name of a VerseDisplayFormat value.
            UserPrefs.Default.VerseDisplayFormat  = EnumHelper.ConvertFromString<VerseDisplayFormat>(e.Item.Tag.ToString());
            
            // force the current chapter to reload
            ChapterSelected(this, new ChapterSelectedArgs(UserPrefs.Default.Book, UserPrefs.Default.Chapter));
            
            // change button display icon
            BarButtonItem btn = e.Item as BarButtonItem;
            if (btn != null) btnFormatting.Glyph = btn.Glyph;
            
        }

        void OnHighLightColorPick(object sender, ItemClickEventArgs e)
        {
            // if the hidden item has a tag, then the user clicked the color area
            // else user clicked clear highlight
            if (e.Item.Tag != null)
            {
                Color color = (Color)e.Item.Tag;
                
                // the clear item's White serves only the highlight command this click runs: the pen keeps its color
                string penColor = UserPrefs.Default.CurrentHighlightColor;
                // The pen colour is captured before it is overwritten, and the restore is queued
                // with BeginInvoke. It therefore runs only after the rest of this click's
                // handling, so anything reading CurrentHighlightColor during the click sees White.
                if (color == Color.White) BeginInvoke(new MethodInvoker(delegate { UserPrefs.Default.CurrentHighlightColor = penColor; }));

                // save current color for the next time user opens this app
                UserPrefs.Default.CurrentHighlightColor = ColorTranslator.ToHtml(color);
                // For White the pen icon is left alone, because the queued restore puts the saved
                // colour back.
                if (color == Color.White) return;

                // update highlight pen icon
                Highlighter.HighlightButtonColorize(btnVerseHighlighter, color);
            }
        }

        /// <summary>
        /// A tag that is not a bible still switches to interlinear, keeping the previously saved
        /// comparison bible.
        /// </summary>
        void OnInterlinearPick(object sender, ItemClickEventArgs e)
        {
            // if the item has a tag, then the user picked an interlinear option
            if (e.Item.Tag != null)
            {
                // user picked a bible to compare with. IE they want to do a multibible interlinear
                // with the current bible which the user is viewing
                BibleBase bible = e.Item.Tag as BibleBase;
                // Only a bible tag changes which bible is compared against.
                if (bible != null)
                    UserPrefs.Default.CompareToBibleShortName = bible.BibleInfo.ShortName;

                VerseFormatDisplay.ChangeToInterlinearIcon(btnFormatting);

                // save / remember user settings for the next time they load this app
                UserPrefs.Default.VerseDisplayFormat = VerseDisplayFormat.Interlinear;
                
                // force a reload of current chapter
                ChapterSelected(this, new ChapterSelectedArgs(UserPrefs.Default.Book, UserPrefs.Default.Chapter));
            }
        }

       

        #endregion

        private void browser_WBContextMenu(object sender, ContextMenuEventArgs e)
        {
            // disable default IE / winInternet context menu
            e.displaydefault = false;

            // The toolbar's own context menu replaces the browser's, shown at the point the
            // browser reports.
            popContext.ShowPopup(e.pt);
        }

        /// <summary>
        /// Captions are rebuilt on every popup, so they always name the current word and verse
        /// under the mouse.
        /// </summary>
        private void popContext_BeforePopup(object sender, CancelEventArgs e)
        {
            // only offer searching when there is a word under the mouse
            if (!string.IsNullOrEmpty(WordUnderMouse))
            {
                mnuSearchOn.Visibility = BarItemVisibility.Always;
                mnuSearchOn.Caption = string.Format("Search On: {0}", WordUnderMouse);
            }
            else
            {
                mnuSearchOn.Visibility = BarItemVisibility.Never;
            }

            // only offer verse actions when there is a verse under the mouse
            if (BibleReferenceUnderMouse != null)
            {
                btnPasteVerseIntoStudyNotes.Visibility = BarItemVisibility.Always;
                btnPasteVerseIntoStudyNotes.Caption = string.Format("Paste into study notes [{0}]", BibleReferenceUnderMouse.TextBibleReferenceForDisplay);

                btnCopySelectedVerse.Visibility = BarItemVisibility.Always;
                btnCopySelectedVerse.Caption = string.Format("Copy [{0}]", BibleReferenceUnderMouse.TextBibleReferenceForDisplay);

                btnCopyFromVerseToEnd.Visibility = BarItemVisibility.Always;
                btnCopyFromVerseToEnd.Caption = string.Format("Copy from [{0}] to chapter end", BibleReferenceUnderMouse.TextBibleReferenceForDisplay);

                btnVerseGuide.Visibility = BarItemVisibility.Always;
                btnVerseGuide.Caption = string.Format("Verse guide [{0}]", BibleReferenceUnderMouse.TextBibleReferenceForDisplay);
            }
            else
            {
                btnPasteVerseIntoStudyNotes.Visibility = BarItemVisibility.Never;
                btnCopySelectedVerse.Visibility = BarItemVisibility.Never;
                btnCopyFromVerseToEnd.Visibility = BarItemVisibility.Never;
                btnVerseGuide.Visibility = BarItemVisibility.Never;
            }
        }

        private void barManager_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            // A hand cursor is shown only while a hyperlink editor item on the bars is
            // highlighted.
            if (e.Link != null && e.Link.Item is BarEditItem && ((BarEditItem)e.Link.Item).Edit is RepositoryItemHyperLinkEdit)
                Cursor = Cursors.Hand;
            else
                Cursor = Cursors.Default;
        }

        private BiblePresenter presenter;

        [Dependency]
        public BiblePresenter Presenter
        {
            get
            {
                return presenter;
            }
            // Assigning the presenter also points it back at this view, so a null presenter cannot
            // be assigned.
            set
            {
                presenter = value;

                // This gives the controller a "hook" to talk to so we
                // can perform updates though this view.
                presenter.View = this;
            }
        }

        #region WorkItem Stuff
        /// <summary>
        /// This exposes a reference to the work item to which
        /// this view instance is attached. This is important
        /// for accessing services and eventing.
        /// </summary>
        private BibleWorkItem workItem;

        [Dependency]
        public BibleWorkItem WorkItem
        {
            get
            {
                return workItem;
            }
            set
            {
                workItem = value;
            }
        }


        #endregion


    }

}
