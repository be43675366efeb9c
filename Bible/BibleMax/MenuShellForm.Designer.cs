using System;
using System.IO;
using System.Windows.Forms;
using Bible.Core.Error;
using Bible.Constants;
using Bible.Constants.EventArgs;
using Bible.Core.CommonUI.BaseControls;
namespace Bible.BibleMax
{
    partial class MenuShellForm
    {
        public enum ViewLayoutStructure
        {
            ShowBibleComRef,
            ShowBibleCom,
            ShowBible,
            ShowBibleRef
        }

        #region Events raised to the CAB
        [Microsoft.Practices.CompositeUI.EventBroker.EventPublication("event://Core.ApplicationClosing", Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global)]
        public event EventHandler OnAppClosing;
        [Microsoft.Practices.CompositeUI.EventBroker.EventPublication("event://Core.ForceCSSRefresh", Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global)]
        public event EventHandler OnForceCSSRefresh;
        [Microsoft.Practices.CompositeUI.EventBroker.EventPublication("event://Core.NewChapterSelected", Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global)]
        public event EventHandler<Bible.Core.Events.ChapterSelectedArgs> ChapterSelected;
        [Microsoft.Practices.CompositeUI.EventBroker.EventPublication("event://Core.ShellCommand", Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global)]
        public event EventHandler<CommandArgs> OnShellCommand;
        [Microsoft.Practices.CompositeUI.EventBroker.EventPublication("event://Core.DevotionalDate", Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global)]
        public event EventHandler<Bible.Core.Events.DateArgs> OnDevotionalDateCommand;
        [Microsoft.Practices.CompositeUI.EventBroker.EventPublication("event://Core.ExternalBibleSearch", Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global)]
        public event EventHandler<Core.Events.SimpleTextArgs> OnBibleSearch;
        #endregion
        #region Bar Commands
        /// <summary>
        /// Handles most of the commands in the application
        /// </summary>
        private void OnCommandClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string CommandName;
            try
            {
                if (btnExit.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.FILE.EXIT"));
                if (btnExportBibleVerse.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.FILE.ExportBibleVerse"));
                if (btnVerseCopy.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.EDIT.VerseCopy"));
                if (btnAdvancedSearchBible.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.SEARCH.AdvancedSearchBible"));
                if (btnDownloadBibles.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.DOWNLOAD.Bibles"));
                if (btnRemoveResource.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.DOWNLOAD.REMOVE_Bibles"));
                if (btnBookmarks.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.BOOKMARKS.Bookmarks"));
                if (btnTodaysDevotional.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.DEVOTIONALS.EveningDevotional"));
                if (btnMapsBibleMaps.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.MAPS.Maps"));
                if (btnHistoricalPictureMaps.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.MAPS.HistoricalPictureMaps"));
                if (btnLarkin.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.MAPS.Larkin"));
                if (btnCIA.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.MAPS.CIA"));
                if (btnOldMaps.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.MAPS.MAPS_OLDMAPS"));
                if (btnDore.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.MAPS.DORE"));
                if (btnHistoricalAtlas.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.MAPS_HistoricalAtlas"));
                if (btnGospelStories.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.TOOLS.TOOLS_GospelStories"));
                if (btnInterfaith.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.TOOLS.TOOLS_Interfaith"));
                if (btnTopicGuide.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.TOOLS.TOOLS_TopicGuide"));
                if (btnVerseGuide.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.TOOLS.TOOLS_VerseGuide"));
                if (btnMyVerseLists.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.TOOLS.TOOLS_MyVerseLists"));
                if (btnViewJustBible.Name == e.Item.Name) ConfigureLayout(ViewLayoutStructure.ShowBible);
                if (btnViewBibleCommentary.Name == e.Item.Name) ConfigureLayout(ViewLayoutStructure.ShowBibleCom);
                if (btnViewBibleReferences.Name == e.Item.Name) ConfigureLayout(ViewLayoutStructure.ShowBibleRef);
                if (btnViewEverything.Name == e.Item.Name) ConfigureLayout(ViewLayoutStructure.ShowBibleComRef);
                if (btnHelpTopics.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.HELP.HelpTopics"));
                if (btnWebSite.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.HELP.WebSite"));
                if (btnWebVersion.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.HELP.WebVersion"));
                if (btnDonate.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.HELP.Donate"));
                if (btnTutorials.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.HELP.Tutorials"));
                if (btnFeedback.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.HELP.Feedback"));
                if (btnCheckForUpdates.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.HELP.CheckForUpdates"));
                if (btnAbout.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.HELP.About"));
                if (btnFaceBook.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.FILE.Facebook"));
                if (btnIPhone.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.FILE.Iphone"));
                if (btnAndroid.Name == e.Item.Name) OnShellCommand(e.Item, new CommandArgs("Command://ShellCommands.FILE.Android"));
            }
            catch (Exception er)
            {
                CommandName = "unknown";
                if (e != null)
                {
                    if (e.Item != null)
                    {
                        if (e.Item.Name != null)
                            CommandName = e.Item.Name;
                    }
                }

                ReportError.Show("Main Form Button: " + CommandName, er);
            }
        }
        #endregion

        #region Go To Verse text box
        /// <summary>
        /// Occurs when the text box is validated that has the bible reference
        /// that the user entered
        /// </summary>
        private void txtGoToVerse_EditValueChanged(object sender, EventArgs e)
        {
            if (txtGoToChapter.EditValue is string)
            {
                Bible.SmartParts.Core.Common.BibleReference Reference = Bible.SmartParts.Core.Common.BibleReference.GetBibleReference(txtGoToChapter.EditValue as string);

                if (Reference == null)
                {
                    string Message = string.Format("'{0}' was not recognized as a Bible Chapter.", txtGoToChapter.EditValue);
                    DevExpress.XtraEditors.XtraMessageBox.Show(Message, "Can't Parse Reference", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    ChapterSelected(this, new Bible.Core.Events.ChapterSelectedArgs(Reference.BookID, Reference.ChapterID));
                }
            }
        }
        #endregion

        #region QuickBibleSearch
        /// <summary>
        /// Event fired when the user is typing into the quick search box
        /// to list the quick search verses
        /// </summary>
        private void txtQuickSearch_EditValueChanged(object sender, EventArgs e)
        {
            if (txtQuickSearch.EditValue is string)
            {
                OnBibleSearch(this, new Core.Events.SimpleTextArgs(txtQuickSearch.EditValue as string));
            }
        }
        #endregion

        /// <summary>
        /// Main event fired early in the program to show other
        /// items configure a few settings
        /// </summary>
        private void MenuShellForm_Load(object sender, EventArgs e)
        {
            isLoading = true;
            if (DesignMode == true)
                return;

            AddSkinsChooser();
            SetDisplayUserChoices();
            isLoading = false;
            SetupDefaults();
            WireUpCommands();
        }

        private void SetupDefaults()
        {
            try
            {
                
                string OurWebSite = System.Configuration.ConfigurationManager.AppSettings["WebSite"].Replace("http://", "");


                btnDevotionalSelectDay.EditValue = DateTime.Now.Date;

                this.Text = string.Format("{0} - {1} => It's all free. It's all good!", System.Configuration.ConfigurationManager.AppSettings["ApplicationName"], OurWebSite);

                if (ShouldShowCommunityLinks == false)
                {
                    CommunityWorkSpace.Visible = false;
                }
            }
            catch (Exception er)
            {
                ReportError.Show("Unable to show main form", er);
            }
        }

        private void WireUpCommands()
        {
            btnDevotionalSelectDay.EditValueChanged += delegate(object sender, EventArgs e)
            {
                if (btnDevotionalSelectDay.EditValue is DateTime)
                    OnDevotionalDateCommand(this, new Core.Events.DateArgs((DateTime)btnDevotionalSelectDay.EditValue));
            };
        }

        private void ConfigureLayout(ViewLayoutStructure Option)
        {
            try
            {
                switch (Option)
                {
                    case ViewLayoutStructure.ShowBible:
                        pnlCommentaries.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        pnlReferences.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        break;
                    case ViewLayoutStructure.ShowBibleCom:
                        pnlCommentaries.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                        pnlReferences.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        break;
                    case ViewLayoutStructure.ShowBibleRef:
                        pnlCommentaries.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        pnlReferences.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                        break;
                    case ViewLayoutStructure.ShowBibleComRef:
                        pnlCommentaries.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                        pnlReferences.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                        break;
                }
            }
            catch { }
        }

        private bool ShouldShowCommunityLinks
        {
            get
            {
                bool ShowCommunityLinks = false;
                bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["CommunityLinks"], out ShowCommunityLinks);
                return ShowCommunityLinks;
            }
        }
        /// <summary>
        /// Configure previous user settings such as non-default
        /// font and font size
        /// </summary>
        private void SetDisplayUserChoices()
        {
            cboFont.EditValue = Bible.SmartParts.Properties.UserPrefs.Default.UIFontName;
            txtFontSize.EditValue = Bible.SmartParts.Properties.UserPrefs.Default.UIFontSizePt;
        }
        /// <summary>
        /// Enables the std DevEx skins to be available for
        /// the uses to select.
        /// </summary>
        private void AddSkinsChooser()
        {
            new SkinMenu(barStatus);
        }
        /// <summary>
        /// Update the status message
        /// </summary>
        [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://Core.STATUSMESSAGEUPDATE", Thread = Microsoft.Practices.CompositeUI.EventBroker.ThreadOption.UserInterface)]
        public void OnStatusMessage(object sender, Core.Events.StatusMessageArgs e)
        {
            siStatus.Caption = e.Message;

            if (e.ShowWarning == true)
            {
                siStatus.Glyph = Bible.SmartParts.Properties.Resources.Warning;
            }
            else
            {
                siStatus.Glyph = null;
            }
        }

        /// <summary>
        /// Event fired when the user makes a change to
        /// the non-default font for this software
        /// </summary>
        private void cboFont_EditValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            Bible.SmartParts.Properties.UserPrefs.Default.UIFontName = cboFont.EditValue.ToString();
            OnForceCSSRefresh(this, EventArgs.Empty);
        }

        private bool isLoading = true;

        /// <summary>
        /// CAB fires an event to let other  members know this shell is closing
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                OnAppClosing(this, EventArgs.Empty);
                string TempShareFolder = System.IO.Path.Combine(Core.Common.FolderHelper.LocalApplicationData, "oktodelete");

                DirectoryInfo di = new DirectoryInfo(TempShareFolder);

                foreach (FileInfo fl in di.GetFiles())
                {
                    try
                    {
                        File.Delete(fl.FullName);
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void txtFontSize_EditValueChanged(object sender, EventArgs e)
        {
            ChangeFontSize();
        }

        private void ChangeFontSize()
        {
            System.Windows.Forms.Application.DoEvents();

            try
            {
                int i = 9;
                if (isLoading) return;
                if (txtFontSize.EditValue != null)
                {
                    if (int.TryParse(txtFontSize.EditValue.ToString(), out i) == true)
                    {
                        Bible.SmartParts.Properties.UserPrefs.Default.UIFontSizePt = int.Parse(txtFontSize.EditValue.ToString());
                        OnForceCSSRefresh(this, EventArgs.Empty);
                    }
                }
            }
            catch (Exception er)
            {
                ReportError.Show("txtFontSize_EditValueChanged", er);
            }
        }

        private void repTextSize_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ChangeFontSize();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuShellForm));
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.pnlBibleContainer = new DevExpress.XtraBars.Docking.DockPanel();
            this.pnlCommentaries = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.ComWorkSpace = new CABDevExpress.Workspaces.XtraTabWorkspace();
            this.pnlReferences = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.RefWorkSpace = new CABDevExpress.Workspaces.XtraTabWorkspace();
            this.pnlNavigator = new DevExpress.XtraBars.Docking.DockPanel();
            this.pnlNavContain = new DevExpress.XtraBars.Docking.ControlContainer();
            this.NavigationWorkSpace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.panelBible = new DevExpress.XtraEditors.PanelControl();
            this.BibleWorkSpace = new CABDevExpress.Workspaces.XtraTabWorkspace();
            this.CommunityWorkSpace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.mnuFILE = new DevExpress.XtraBars.BarSubItem();
            this.btnExportBibleVerse = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHELP = new DevExpress.XtraBars.BarSubItem();
            this.btnHelpTopics = new DevExpress.XtraBars.BarButtonItem();
            this.btnWebSite = new DevExpress.XtraBars.BarButtonItem();
            this.btnWebVersion = new DevExpress.XtraBars.BarButtonItem();
            this.btnDonate = new DevExpress.XtraBars.BarButtonItem();
            this.btnTutorials = new DevExpress.XtraBars.BarButtonItem();
            this.btnFeedback = new DevExpress.XtraBars.BarButtonItem();
            this.btnCheckForUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTOOLS = new DevExpress.XtraBars.BarSubItem();
            this.btnGospelStories = new DevExpress.XtraBars.BarButtonItem();
            this.btnInterfaith = new DevExpress.XtraBars.BarButtonItem();
            this.btnVerseCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdvancedSearchBible = new DevExpress.XtraBars.BarButtonItem();
            this.btnTopicGuide = new DevExpress.XtraBars.BarButtonItem();
            this.btnVerseGuide = new DevExpress.XtraBars.BarButtonItem();
            this.btnMyVerseLists = new DevExpress.XtraBars.BarButtonItem();
            this.mnuEdit = new DevExpress.XtraBars.BarSubItem();
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.mnuSEARCH = new DevExpress.XtraBars.BarSubItem();
            this.mnuDownload = new DevExpress.XtraBars.BarSubItem();
            this.btnDownloadBibles = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveResource = new DevExpress.XtraBars.BarButtonItem();
            this.mnuBOOKMARK = new DevExpress.XtraBars.BarSubItem();
            this.btnBookmarks = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDEVOTIONAL = new DevExpress.XtraBars.BarSubItem();
            this.btnTodaysDevotional = new DevExpress.XtraBars.BarButtonItem();
            this.btnDevotionalSelectDay = new DevExpress.XtraBars.BarEditItem();
            this.repDevotionalDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.mnuMAPS = new DevExpress.XtraBars.BarSubItem();
            this.btnMapsBibleMaps = new DevExpress.XtraBars.BarButtonItem();
            this.btnHistoricalPictureMaps = new DevExpress.XtraBars.BarButtonItem();
            this.btnLarkin = new DevExpress.XtraBars.BarButtonItem();
            this.btnCIA = new DevExpress.XtraBars.BarButtonItem();
            this.btnOldMaps = new DevExpress.XtraBars.BarButtonItem();
            this.btnDore = new DevExpress.XtraBars.BarButtonItem();
            this.btnHistoricalAtlas = new DevExpress.XtraBars.BarButtonItem();
            this.mnuVIEW = new DevExpress.XtraBars.BarSubItem();
            this.btnViewJustBible = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewBibleCommentary = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewBibleReferences = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewEverything = new DevExpress.XtraBars.BarButtonItem();
            this.btnFaceBook = new DevExpress.XtraBars.BarButtonItem();
            this.btnIPhone = new DevExpress.XtraBars.BarButtonItem();
            this.btnAndroid = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.txtGoToChapter = new DevExpress.XtraBars.BarEditItem();
            this.repGoToVerse = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barQuickBibleSearch = new DevExpress.XtraBars.Bar();
            this.txtQuickSearch = new DevExpress.XtraBars.BarEditItem();
            this.repQuickBibleSearch = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barToolbar = new DevExpress.XtraBars.Bar();
            this.mnuDocker = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.siStatus = new DevExpress.XtraBars.BarStaticItem();
            this.cboFont = new DevExpress.XtraBars.BarEditItem();
            this.repFontEdit = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.txtFontSize = new DevExpress.XtraBars.BarEditItem();
            this.repTextSize = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repZoom = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.pnlBibleContainer.SuspendLayout();
            this.pnlCommentaries.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComWorkSpace)).BeginInit();
            this.pnlReferences.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefWorkSpace)).BeginInit();
            this.pnlNavigator.SuspendLayout();
            this.pnlNavContain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBible)).BeginInit();
            this.panelBible.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BibleWorkSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDevotionalDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDevotionalDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGoToVerse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repQuickBibleSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFontEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.pnlBibleContainer,
            this.pnlNavigator});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // pnlBibleContainer
            // 
            this.pnlBibleContainer.Controls.Add(this.pnlCommentaries);
            this.pnlBibleContainer.Controls.Add(this.pnlReferences);
            this.pnlBibleContainer.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.pnlBibleContainer.ID = new System.Guid("461db557-bed9-4c78-a163-e30979c2d8de");
            this.pnlBibleContainer.Location = new System.Drawing.Point(571, 58);
            this.pnlBibleContainer.Name = "pnlBibleContainer";
            this.pnlBibleContainer.OriginalSize = new System.Drawing.Size(367, 200);
            this.pnlBibleContainer.Size = new System.Drawing.Size(367, 473);
            this.pnlBibleContainer.Text = "panelContainer1";
            // 
            // pnlCommentaries
            // 
            this.pnlCommentaries.Controls.Add(this.dockPanel2_Container);
            this.pnlCommentaries.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.pnlCommentaries.ID = new System.Guid("6a1096fc-9404-4e88-ab62-121e46a3b315");
            this.pnlCommentaries.Location = new System.Drawing.Point(0, 0);
            this.pnlCommentaries.Name = "pnlCommentaries";
            this.pnlCommentaries.Options.ShowCloseButton = false;
            this.pnlCommentaries.OriginalSize = new System.Drawing.Size(333, 292);
            this.pnlCommentaries.Size = new System.Drawing.Size(367, 292);
            this.pnlCommentaries.Text = "Commentaries";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.ComWorkSpace);
            this.dockPanel2_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(361, 264);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // ComWorkSpace
            // 
            this.ComWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComWorkSpace.Location = new System.Drawing.Point(0, 0);
            this.ComWorkSpace.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.ComWorkSpace.Name = "ComWorkSpace";
            this.ComWorkSpace.Size = new System.Drawing.Size(361, 264);
            this.ComWorkSpace.TabIndex = 11;
            // 
            // pnlReferences
            // 
            this.pnlReferences.Controls.Add(this.dockPanel3_Container);
            this.pnlReferences.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.pnlReferences.ID = new System.Guid("b03fb6ba-b3e1-4d8c-948e-811ab2b23dc0");
            this.pnlReferences.Location = new System.Drawing.Point(0, 292);
            this.pnlReferences.Name = "pnlReferences";
            this.pnlReferences.Options.ShowCloseButton = false;
            this.pnlReferences.OriginalSize = new System.Drawing.Size(333, 181);
            this.pnlReferences.Size = new System.Drawing.Size(367, 181);
            this.pnlReferences.Text = "References";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.RefWorkSpace);
            this.dockPanel3_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(361, 153);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // RefWorkSpace
            // 
            this.RefWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RefWorkSpace.Location = new System.Drawing.Point(0, 0);
            this.RefWorkSpace.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.RefWorkSpace.Name = "RefWorkSpace";
            this.RefWorkSpace.Size = new System.Drawing.Size(361, 153);
            this.RefWorkSpace.TabIndex = 11;
            // 
            // pnlNavigator
            // 
            this.pnlNavigator.Controls.Add(this.pnlNavContain);
            this.pnlNavigator.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.pnlNavigator.ID = new System.Guid("79729e07-4e55-4140-a214-e958587902f1");
            this.pnlNavigator.Location = new System.Drawing.Point(0, 58);
            this.pnlNavigator.Name = "pnlNavigator";
            this.pnlNavigator.Options.ShowCloseButton = false;
            this.pnlNavigator.OriginalSize = new System.Drawing.Size(110, 200);
            this.pnlNavigator.Size = new System.Drawing.Size(110, 473);
            this.pnlNavigator.Text = "Chapters";
            // 
            // pnlNavContain
            // 
            this.pnlNavContain.Controls.Add(this.NavigationWorkSpace);
            this.pnlNavContain.Location = new System.Drawing.Point(3, 25);
            this.pnlNavContain.Name = "pnlNavContain";
            this.pnlNavContain.Size = new System.Drawing.Size(104, 445);
            this.pnlNavContain.TabIndex = 0;
            // 
            // NavigationWorkSpace
            // 
            this.NavigationWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NavigationWorkSpace.Location = new System.Drawing.Point(0, 0);
            this.NavigationWorkSpace.Name = "NavigationWorkSpace";
            this.NavigationWorkSpace.Size = new System.Drawing.Size(104, 445);
            this.NavigationWorkSpace.TabIndex = 1;
            this.NavigationWorkSpace.Text = "deckWorkspace1";
            // 
            // panelBible
            // 
            this.panelBible.Controls.Add(this.BibleWorkSpace);
            this.panelBible.Controls.Add(this.CommunityWorkSpace);
            this.panelBible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBible.Location = new System.Drawing.Point(110, 58);
            this.panelBible.Name = "panelBible";
            this.panelBible.Size = new System.Drawing.Size(461, 473);
            this.panelBible.TabIndex = 5;
            // 
            // BibleWorkSpace
            // 
            this.BibleWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BibleWorkSpace.Location = new System.Drawing.Point(2, 25);
            this.BibleWorkSpace.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.BibleWorkSpace.Name = "BibleWorkSpace";
            this.BibleWorkSpace.Size = new System.Drawing.Size(457, 446);
            this.BibleWorkSpace.TabIndex = 7;
            // 
            // CommunityWorkSpace
            // 
            this.CommunityWorkSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommunityWorkSpace.Location = new System.Drawing.Point(2, 2);
            this.CommunityWorkSpace.Name = "CommunityWorkSpace";
            this.CommunityWorkSpace.Size = new System.Drawing.Size(457, 23);
            this.CommunityWorkSpace.TabIndex = 8;
            this.CommunityWorkSpace.Text = "CommunityWorkSpace";
            // 
            // mnuFILE
            // 
            this.mnuFILE.Caption = "&File";
            this.mnuFILE.Id = 5;
            this.mnuFILE.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportBibleVerse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExit)});
            this.mnuFILE.Name = "mnuFILE";
            // 
            // btnExportBibleVerse
            // 
            this.btnExportBibleVerse.Caption = "Export Bible Verses";
            this.btnExportBibleVerse.Id = 37;
            this.btnExportBibleVerse.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F2));
            this.btnExportBibleVerse.Name = "btnExportBibleVerse";
            this.btnExportBibleVerse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnExit
            // 
            this.btnExit.Caption = "E&xit";
            this.btnExit.Id = 6;
            this.btnExit.Name = "btnExit";
            this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // mnuHELP
            // 
            this.mnuHELP.Caption = "&Help";
            this.mnuHELP.Id = 7;
            this.mnuHELP.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHelpTopics, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWebSite, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWebVersion),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDonate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTutorials),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFeedback),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCheckForUpdates, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbout)});
            this.mnuHELP.Name = "mnuHELP";
            // 
            // btnHelpTopics
            // 
            this.btnHelpTopics.Caption = "Help Topics";
            this.btnHelpTopics.Glyph = global::Bible.BibleMax.Properties.Resources.Help;
            this.btnHelpTopics.Id = 8;
            this.btnHelpTopics.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.btnHelpTopics.Name = "btnHelpTopics";
            this.btnHelpTopics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnWebSite
            // 
            this.btnWebSite.Caption = "Program Web Site";
            this.btnWebSite.Glyph = global::Bible.BibleMax.Properties.Resources.Web;
            this.btnWebSite.Id = 9;
            this.btnWebSite.Name = "btnWebSite";
            this.btnWebSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnWebVersion
            // 
            this.btnWebVersion.Caption = "Web Version of BibleMax";
            this.btnWebVersion.Id = 54;
            this.btnWebVersion.Name = "btnWebVersion";
            this.btnWebVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnDonate
            // 
            this.btnDonate.Caption = "Donate...";
            this.btnDonate.Glyph = global::Bible.BibleMax.Properties.Resources.PayPal;
            this.btnDonate.Id = 10;
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnTutorials
            // 
            this.btnTutorials.Caption = "Tutorials...";
            this.btnTutorials.Glyph = global::Bible.BibleMax.Properties.Resources.Book;
            this.btnTutorials.Id = 11;
            this.btnTutorials.Name = "btnTutorials";
            this.btnTutorials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnFeedback
            // 
            this.btnFeedback.Caption = "Send Feedback...";
            this.btnFeedback.Glyph = global::Bible.BibleMax.Properties.Resources.WriteEmail;
            this.btnFeedback.Id = 12;
            this.btnFeedback.Name = "btnFeedback";
            this.btnFeedback.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.Caption = "Check for Updates...";
            this.btnCheckForUpdates.Glyph = global::Bible.BibleMax.Properties.Resources.CheckUpdates;
            this.btnCheckForUpdates.Id = 13;
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnAbout
            // 
            this.btnAbout.Caption = "&About";
            this.btnAbout.Id = 14;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // mnuTOOLS
            // 
            this.mnuTOOLS.Caption = "&Tools";
            this.mnuTOOLS.Id = 15;
            this.mnuTOOLS.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGospelStories),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInterfaith),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdvancedSearchBible),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTopicGuide),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseGuide),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMyVerseLists)});
            this.mnuTOOLS.Name = "mnuTOOLS";
            // 
            // btnGospelStories
            // 
            this.btnGospelStories.Caption = "Gospel Stories";
            this.btnGospelStories.Glyph = global::Bible.BibleMax.Properties.Resources.TwoPeople;
            this.btnGospelStories.Id = 44;
            this.btnGospelStories.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G));
            this.btnGospelStories.Name = "btnGospelStories";
            this.btnGospelStories.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnInterfaith
            // 
            this.btnInterfaith.Caption = "Interfaith Explorer";
            this.btnInterfaith.Glyph = global::Bible.BibleMax.Properties.Resources.InfoBlue;
            this.btnInterfaith.Id = 46;
            this.btnInterfaith.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.I));
            this.btnInterfaith.Name = "btnInterfaith";
            this.btnInterfaith.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnVerseCopy
            // 
            this.btnVerseCopy.Caption = "Copy Verses";
            this.btnVerseCopy.Glyph = global::Bible.BibleMax.Properties.Resources.CopyVerses;
            this.btnVerseCopy.Id = 33;
            this.btnVerseCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.C));
            this.btnVerseCopy.Name = "btnVerseCopy";
            toolTipTitleItem1.Text = "Copy Verses";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.btnVerseCopy.SuperTip = superToolTip1;
            this.btnVerseCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnAdvancedSearchBible
            // 
            this.btnAdvancedSearchBible.Caption = "Advanced Search";
            this.btnAdvancedSearchBible.Glyph = global::Bible.BibleMax.Properties.Resources.ZoomHS;
            this.btnAdvancedSearchBible.Id = 34;
            this.btnAdvancedSearchBible.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.btnAdvancedSearchBible.Name = "btnAdvancedSearchBible";
            this.btnAdvancedSearchBible.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem2.Text = "Advanced Search";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.btnAdvancedSearchBible.SuperTip = superToolTip2;
            this.btnAdvancedSearchBible.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnTopicGuide
            // 
            this.btnTopicGuide.Caption = "Topic Guide";
            this.btnTopicGuide.Glyph = global::Bible.BibleMax.Properties.Resources.TopicGuide;
            this.btnTopicGuide.Id = 35;
            this.btnTopicGuide.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.T));
            this.btnTopicGuide.Name = "btnTopicGuide";
            toolTipTitleItem3.Text = "Bible Topics Guide";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.btnTopicGuide.SuperTip = superToolTip3;
            this.btnTopicGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnVerseGuide
            // 
            this.btnVerseGuide.Caption = "Verse Guide";
            this.btnVerseGuide.Glyph = global::Bible.BibleMax.Properties.Resources.VerseGuide;
            this.btnVerseGuide.Id = 36;
            this.btnVerseGuide.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.V));
            this.btnVerseGuide.Name = "btnVerseGuide";
            toolTipTitleItem4.Text = "Bible Verse Guide";
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.btnVerseGuide.SuperTip = superToolTip4;
            this.btnVerseGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnMyVerseLists
            // 
            this.btnMyVerseLists.Caption = "My Verse Lists";
            this.btnMyVerseLists.Id = 36;
            this.btnMyVerseLists.Name = "btnMyVerseLists";
            this.btnMyVerseLists.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Caption = "&Edit";
            this.mnuEdit.Id = 16;
            this.mnuEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseCopy)});
            this.mnuEdit.Name = "mnuEdit";
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main Menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFILE),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSEARCH),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDownload),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuBOOKMARK),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDEVOTIONAL),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuMAPS),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTOOLS),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuVIEW),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHELP),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFaceBook),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIPhone),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAndroid)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.DrawSizeGrip = true;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Custom 4";
            // 
            // mnuSEARCH
            // 
            this.mnuSEARCH.Caption = "&Search";
            this.mnuSEARCH.Id = 18;
            this.mnuSEARCH.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdvancedSearchBible)});
            this.mnuSEARCH.Name = "mnuSEARCH";
            // 
            // mnuDownload
            // 
            this.mnuDownload.Caption = "&Download";
            this.mnuDownload.Id = 48;
            this.mnuDownload.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDownloadBibles),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveResource)});
            this.mnuDownload.Name = "mnuDownload";
            // 
            // btnDownloadBibles
            // 
            this.btnDownloadBibles.Caption = "Download More Bibles etc...";
            this.btnDownloadBibles.Glyph = global::Bible.BibleMax.Properties.Resources.Book;
            this.btnDownloadBibles.Id = 49;
            this.btnDownloadBibles.Name = "btnDownloadBibles";
            this.btnDownloadBibles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnRemoveResource
            // 
            this.btnRemoveResource.Caption = "Remove Bibles etc...";
            this.btnRemoveResource.Id = 58;
            this.btnRemoveResource.Name = "btnRemoveResource";
            this.btnRemoveResource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // mnuBOOKMARK
            // 
            this.mnuBOOKMARK.Caption = "&Bookmarks";
            this.mnuBOOKMARK.Id = 19;
            this.mnuBOOKMARK.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBookmarks)});
            this.mnuBOOKMARK.Name = "mnuBOOKMARK";
            // 
            // btnBookmarks
            // 
            this.btnBookmarks.Caption = "Show Bookmarks";
            this.btnBookmarks.Glyph = global::Bible.BibleMax.Properties.Resources.bookmark;
            this.btnBookmarks.Id = 45;
            this.btnBookmarks.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B));
            this.btnBookmarks.Name = "btnBookmarks";
            this.btnBookmarks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // mnuDEVOTIONAL
            // 
            this.mnuDEVOTIONAL.Caption = "&Devotional";
            this.mnuDEVOTIONAL.Id = 39;
            this.mnuDEVOTIONAL.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTodaysDevotional),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDevotionalSelectDay)});
            this.mnuDEVOTIONAL.Name = "mnuDEVOTIONAL";
            // 
            // btnTodaysDevotional
            // 
            this.btnTodaysDevotional.Caption = "Today's Devotional";
            this.btnTodaysDevotional.Id = 40;
            this.btnTodaysDevotional.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.A));
            this.btnTodaysDevotional.Name = "btnTodaysDevotional";
            this.btnTodaysDevotional.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnDevotionalSelectDay
            // 
            this.btnDevotionalSelectDay.Caption = "Select a Day";
            this.btnDevotionalSelectDay.Edit = this.repDevotionalDate;
            this.btnDevotionalSelectDay.Id = 47;
            this.btnDevotionalSelectDay.Name = "btnDevotionalSelectDay";
            // 
            // repDevotionalDate
            // 
            this.repDevotionalDate.AutoHeight = false;
            this.repDevotionalDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repDevotionalDate.DisplayFormat.FormatString = "dd-MMM";
            this.repDevotionalDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDevotionalDate.EditFormat.FormatString = "dd-MMM";
            this.repDevotionalDate.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDevotionalDate.Name = "repDevotionalDate";
            this.repDevotionalDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // mnuMAPS
            // 
            this.mnuMAPS.Caption = "&Maps";
            this.mnuMAPS.Id = 20;
            this.mnuMAPS.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMapsBibleMaps),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHistoricalPictureMaps),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLarkin),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCIA),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOldMaps),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDore),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHistoricalAtlas)});
            this.mnuMAPS.Name = "mnuMAPS";
            // 
            // btnMapsBibleMaps
            // 
            this.btnMapsBibleMaps.Caption = "Live Bible Maps";
            this.btnMapsBibleMaps.Glyph = global::Bible.BibleMax.Properties.Resources.Map;
            this.btnMapsBibleMaps.Id = 30;
            this.btnMapsBibleMaps.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M));
            this.btnMapsBibleMaps.Name = "btnMapsBibleMaps";
            this.btnMapsBibleMaps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnHistoricalPictureMaps
            // 
            this.btnHistoricalPictureMaps.Caption = "Historical Picture Maps";
            this.btnHistoricalPictureMaps.Id = 50;
            this.btnHistoricalPictureMaps.Name = "btnHistoricalPictureMaps";
            this.btnHistoricalPictureMaps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnLarkin
            // 
            this.btnLarkin.Caption = "Charles Larkin Charts";
            this.btnLarkin.Id = 53;
            this.btnLarkin.Name = "btnLarkin";
            this.btnLarkin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnCIA
            // 
            this.btnCIA.Caption = "CIA Fact Book for Countries";
            this.btnCIA.Id = 56;
            this.btnCIA.Name = "btnCIA";
            this.btnCIA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnOldMaps
            // 
            this.btnOldMaps.Caption = "Old Style Maps";
            this.btnOldMaps.Id = 57;
            this.btnOldMaps.Name = "btnOldMaps";
            this.btnOldMaps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnDore
            // 
            this.btnDore.Caption = "Gustave Doré New Testament Woodcuts";
            this.btnDore.Id = 59;
            this.btnDore.Name = "btnDore";
            this.btnDore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnHistoricalAtlas
            // 
            this.btnHistoricalAtlas.Caption = "Historical Atlas (Shepherd)";
            this.btnHistoricalAtlas.Id = 60;
            this.btnHistoricalAtlas.Name = "btnHistoricalAtlas";
            this.btnHistoricalAtlas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // mnuVIEW
            // 
            this.mnuVIEW.Caption = "&View";
            this.mnuVIEW.Id = 43;
            this.mnuVIEW.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewJustBible),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewBibleCommentary),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewBibleReferences),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewEverything)});
            this.mnuVIEW.Name = "mnuVIEW";
            // 
            // btnViewJustBible
            // 
            this.btnViewJustBible.Caption = "View: Just the Bibles";
            this.btnViewJustBible.Glyph = global::Bible.BibleMax.Properties.Resources.ViewJustBible;
            this.btnViewJustBible.Id = 25;
            this.btnViewJustBible.Name = "btnViewJustBible";
            this.btnViewJustBible.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnViewBibleCommentary
            // 
            this.btnViewBibleCommentary.Caption = "View: Bibles and Commentaries";
            this.btnViewBibleCommentary.Glyph = global::Bible.BibleMax.Properties.Resources.ViewBibleCommentary;
            this.btnViewBibleCommentary.Id = 27;
            this.btnViewBibleCommentary.Name = "btnViewBibleCommentary";
            this.btnViewBibleCommentary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnViewBibleReferences
            // 
            this.btnViewBibleReferences.Caption = "View: Bibles and References";
            this.btnViewBibleReferences.Glyph = global::Bible.BibleMax.Properties.Resources.ViewBibleReference;
            this.btnViewBibleReferences.Id = 28;
            this.btnViewBibleReferences.Name = "btnViewBibleReferences";
            this.btnViewBibleReferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnViewEverything
            // 
            this.btnViewEverything.Caption = "View: Everything";
            this.btnViewEverything.Glyph = global::Bible.BibleMax.Properties.Resources.ViewBibleCommentaryReference;
            this.btnViewEverything.Id = 29;
            this.btnViewEverything.Name = "btnViewEverything";
            this.btnViewEverything.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnFaceBook
            // 
            this.btnFaceBook.Caption = "Facebook";
            this.btnFaceBook.Glyph = global::Bible.BibleMax.Properties.Resources.FaceBook_16x16;
            this.btnFaceBook.Id = 61;
            this.btnFaceBook.Name = "btnFaceBook";
            this.btnFaceBook.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnFaceBook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnIPhone
            // 
            this.btnIPhone.Caption = "iPhone/iPad Version";
            this.btnIPhone.Glyph = global::Bible.BibleMax.Properties.Resources._16apple_iphone;
            this.btnIPhone.Id = 62;
            this.btnIPhone.Name = "btnIPhone";
            this.btnIPhone.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnIPhone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // btnAndroid
            // 
            this.btnAndroid.Caption = "Android Version";
            this.btnAndroid.Glyph = global::Bible.BibleMax.Properties.Resources._16android;
            this.btnAndroid.Id = 63;
            this.btnAndroid.LargeGlyph = global::Bible.BibleMax.Properties.Resources._16android;
            this.btnAndroid.Name = "btnAndroid";
            this.btnAndroid.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAndroid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCommandClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 4";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtGoToChapter, "", false, true, true, 76)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.Text = "Custom 4";
            // 
            // txtGoToChapter
            // 
            this.txtGoToChapter.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.txtGoToChapter.Appearance.Options.UseFont = true;
            this.txtGoToChapter.Caption = "Go To: ";
            this.txtGoToChapter.Edit = this.repGoToVerse;
            this.txtGoToChapter.Id = 22;
            this.txtGoToChapter.Name = "txtGoToChapter";
            this.txtGoToChapter.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.txtGoToChapter.EditValueChanged += new System.EventHandler(this.txtGoToVerse_EditValueChanged);
            // 
            // repGoToVerse
            // 
            this.repGoToVerse.Appearance.Font = new System.Drawing.Font("Tahoma", 13F);
            this.repGoToVerse.Appearance.Options.UseFont = true;
            this.repGoToVerse.AutoHeight = false;
            this.repGoToVerse.Name = "repGoToVerse";
            this.repGoToVerse.NullText = "eg GE 15";
            // 
            // barQuickBibleSearch
            // 
            this.barQuickBibleSearch.BarName = "Quick Bible Search";
            this.barQuickBibleSearch.DockCol = 1;
            this.barQuickBibleSearch.DockRow = 1;
            this.barQuickBibleSearch.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barQuickBibleSearch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtQuickSearch, "", false, true, true, 207)});
            this.barQuickBibleSearch.Offset = 124;
            this.barQuickBibleSearch.OptionsBar.AllowQuickCustomization = false;
            this.barQuickBibleSearch.OptionsBar.DisableClose = true;
            this.barQuickBibleSearch.Text = "Custom 5";
            // 
            // txtQuickSearch
            // 
            this.txtQuickSearch.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.txtQuickSearch.Appearance.Options.UseFont = true;
            this.txtQuickSearch.Edit = this.repQuickBibleSearch;
            this.txtQuickSearch.Id = 23;
            this.txtQuickSearch.Name = "txtQuickSearch";
            this.txtQuickSearch.EditValueChanged += new System.EventHandler(this.txtQuickSearch_EditValueChanged);
            // 
            // repQuickBibleSearch
            // 
            this.repQuickBibleSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 13F);
            this.repQuickBibleSearch.Appearance.Options.UseFont = true;
            this.repQuickBibleSearch.AutoHeight = false;
            this.repQuickBibleSearch.Name = "repQuickBibleSearch";
            this.repQuickBibleSearch.NullText = "<Search>";
            // 
            // barToolbar
            // 
            this.barToolbar.BarName = "Custom 6";
            this.barToolbar.DockCol = 2;
            this.barToolbar.DockRow = 1;
            this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdvancedSearchBible),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTopicGuide),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVerseGuide),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDocker)});
            this.barToolbar.Offset = 360;
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.Text = "Custom 6";
            // 
            // mnuDocker
            // 
            this.mnuDocker.Glyph = global::Bible.BibleMax.Properties.Resources.ViewEmptyGrid;
            this.mnuDocker.Id = 24;
            this.mnuDocker.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewJustBible),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewBibleCommentary),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewBibleReferences),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewEverything)});
            this.mnuDocker.Name = "mnuDocker";
            this.mnuDocker.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem5.Text = "Screen Layout";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Choose from various screen configurations to maximize your Bible study.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem1);
            this.mnuDocker.SuperTip = superToolTip5;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 26;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "btnTopicGuide";
            this.barButtonItem1.Id = 51;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "btnVersionGuide";
            this.barButtonItem3.Id = 52;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStatus,
            this.barMainMenu,
            this.bar1,
            this.barQuickBibleSearch,
            this.barToolbar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.siStatus,
            this.cboFont,
            this.mnuFILE,
            this.btnExit,
            this.mnuHELP,
            this.btnHelpTopics,
            this.btnWebSite,
            this.btnDonate,
            this.btnTutorials,
            this.btnFeedback,
            this.btnCheckForUpdates,
            this.btnAbout,
            this.mnuTOOLS,
            this.mnuEdit,
            this.mnuSEARCH,
            this.mnuBOOKMARK,
            this.mnuMAPS,
            this.txtGoToChapter,
            this.txtQuickSearch,
            this.mnuDocker,
            this.btnViewJustBible,
            this.barButtonItem2,
            this.btnViewBibleCommentary,
            this.btnViewBibleReferences,
            this.btnViewEverything,
            this.btnMapsBibleMaps,
            this.btnVerseCopy,
            this.btnAdvancedSearchBible,
            this.btnTopicGuide,
            this.btnVerseGuide,
            this.btnMyVerseLists,
            this.btnExportBibleVerse,
            this.mnuDEVOTIONAL,
            this.btnTodaysDevotional,
            this.mnuVIEW,
            this.btnGospelStories,
            this.btnBookmarks,
            this.btnInterfaith,
            this.btnDevotionalSelectDay,
            this.mnuDownload,
            this.btnDownloadBibles,
            this.btnHistoricalPictureMaps,
            this.barButtonItem1,
            this.barButtonItem3,
            this.btnLarkin,
            this.btnWebVersion,
            this.txtFontSize,
            this.btnCIA,
            this.btnOldMaps,
            this.btnRemoveResource,
            this.btnDore,
            this.btnHistoricalAtlas,
            this.btnFaceBook,
            this.btnIPhone,
            this.btnAndroid});
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.MaxItemId = 64;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repFontEdit,
            this.repZoom,
            this.repGoToVerse,
            this.repQuickBibleSearch,
            this.repDevotionalDate,
            this.repTextSize});
            this.barManager.StatusBar = this.barStatus;
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.siStatus),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboFont, "", false, true, true, 146),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtFontSize, "", false, true, true, 52)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.DrawSizeGrip = true;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // siStatus
            // 
            this.siStatus.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.siStatus.Caption = "Ready";
            this.siStatus.Id = 0;
            this.siStatus.Name = "siStatus";
            this.siStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // cboFont
            // 
            this.cboFont.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.cboFont.Caption = "cboFont";
            this.cboFont.Edit = this.repFontEdit;
            this.cboFont.Id = 2;
            this.cboFont.Name = "cboFont";
            toolTipTitleItem6.Text = "Font";
            superToolTip6.Items.Add(toolTipTitleItem6);
            this.cboFont.SuperTip = superToolTip6;
            this.cboFont.EditValueChanged += new System.EventHandler(this.cboFont_EditValueChanged);
            // 
            // repFontEdit
            // 
            this.repFontEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.repFontEdit.Appearance.Options.UseFont = true;
            this.repFontEdit.AppearanceDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.repFontEdit.AppearanceDropDown.Options.UseFont = true;
            this.repFontEdit.AutoHeight = false;
            this.repFontEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repFontEdit.Name = "repFontEdit";
            // 
            // txtFontSize
            // 
            this.txtFontSize.Caption = "Text Size";
            this.txtFontSize.Edit = this.repTextSize;
            this.txtFontSize.EditValue = 9;
            this.txtFontSize.Id = 55;
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.txtFontSize.EditValueChanged += new System.EventHandler(this.txtFontSize_EditValueChanged);
            // 
            // repTextSize
            // 
            this.repTextSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.repTextSize.Appearance.Options.UseFont = true;
            this.repTextSize.AutoHeight = false;
            this.repTextSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repTextSize.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.repTextSize.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.repTextSize.Name = "repTextSize";
            this.repTextSize.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repTextSize_ButtonClick);
            // 
            // repZoom
            // 
            this.repZoom.Name = "repZoom";
            this.repZoom.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // MenuShellForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 558);
            this.Controls.Add(this.panelBible);
            this.Controls.Add(this.pnlNavigator);
            this.Controls.Add(this.pnlBibleContainer);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MenuShellForm";
            this.Text = "Loading...";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MenuShellForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.pnlBibleContainer.ResumeLayout(false);
            this.pnlCommentaries.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ComWorkSpace)).EndInit();
            this.pnlReferences.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RefWorkSpace)).EndInit();
            this.pnlNavigator.ResumeLayout(false);
            this.pnlNavContain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBible)).EndInit();
            this.panelBible.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BibleWorkSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDevotionalDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDevotionalDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGoToVerse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repQuickBibleSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFontEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repZoom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel pnlNavigator;
        private DevExpress.XtraBars.Docking.ControlContainer pnlNavContain;
        private DevExpress.XtraBars.Docking.DockPanel pnlBibleContainer;
        private DevExpress.XtraBars.Docking.DockPanel pnlCommentaries;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel pnlReferences;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraEditors.PanelControl panelBible;
        private CABDevExpress.Workspaces.XtraTabWorkspace BibleWorkSpace;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace CommunityWorkSpace;
        private CABDevExpress.Workspaces.XtraTabWorkspace ComWorkSpace;
        private CABDevExpress.Workspaces.XtraTabWorkspace RefWorkSpace;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace NavigationWorkSpace;
        private DevExpress.XtraBars.BarSubItem mnuFILE;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.BarSubItem mnuHELP;
        private DevExpress.XtraBars.BarButtonItem btnHelpTopics;
        private DevExpress.XtraBars.BarButtonItem btnWebSite;
        private DevExpress.XtraBars.BarButtonItem btnDonate;
        private DevExpress.XtraBars.BarButtonItem btnTutorials;
        private DevExpress.XtraBars.BarButtonItem btnFeedback;
        private DevExpress.XtraBars.BarButtonItem btnCheckForUpdates;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraBars.BarSubItem mnuTOOLS;
        private DevExpress.XtraBars.BarSubItem mnuEdit;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarSubItem mnuSEARCH;
        private DevExpress.XtraBars.BarSubItem mnuBOOKMARK;
        private DevExpress.XtraBars.BarSubItem mnuMAPS;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarEditItem txtGoToChapter;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repGoToVerse;
        private DevExpress.XtraBars.Bar barQuickBibleSearch;
        private DevExpress.XtraBars.BarEditItem txtQuickSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repQuickBibleSearch;
        private DevExpress.XtraBars.Bar barToolbar;
        private DevExpress.XtraBars.BarSubItem mnuDocker;
        private DevExpress.XtraBars.BarButtonItem btnViewJustBible;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem btnViewBibleCommentary;
        private DevExpress.XtraBars.BarButtonItem btnViewBibleReferences;
        private DevExpress.XtraBars.BarButtonItem btnViewEverything;
        private DevExpress.XtraBars.BarButtonItem btnMapsBibleMaps;
        private DevExpress.XtraBars.BarButtonItem btnVerseCopy;
        private DevExpress.XtraBars.BarButtonItem btnAdvancedSearchBible;
        private DevExpress.XtraBars.BarButtonItem btnTopicGuide;
        private DevExpress.XtraBars.BarButtonItem btnVerseGuide;
        private DevExpress.XtraBars.BarButtonItem btnMyVerseLists;
        private DevExpress.XtraBars.BarButtonItem btnExportBibleVerse;
        private DevExpress.XtraBars.BarSubItem mnuDEVOTIONAL;
        private DevExpress.XtraBars.BarButtonItem btnTodaysDevotional;
        private DevExpress.XtraBars.BarButtonItem btnGospelStories;
        private DevExpress.XtraBars.BarSubItem mnuVIEW;
        private DevExpress.XtraBars.BarButtonItem btnBookmarks;
        private DevExpress.XtraBars.BarButtonItem btnInterfaith;
        private DevExpress.XtraBars.BarEditItem btnDevotionalSelectDay;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repDevotionalDate;
        private DevExpress.XtraBars.BarSubItem mnuDownload;
        private DevExpress.XtraBars.BarButtonItem btnDownloadBibles;
        private DevExpress.XtraBars.BarButtonItem btnHistoricalPictureMaps;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem btnLarkin;
        private DevExpress.XtraBars.BarButtonItem btnWebVersion;
        public DevExpress.XtraBars.BarManager barManager;
        public DevExpress.XtraBars.Bar barStatus;
        public DevExpress.XtraBars.BarDockControl barDockControlTop;
        public DevExpress.XtraBars.BarDockControl barDockControlBottom;
        public DevExpress.XtraBars.BarDockControl barDockControlLeft;
        public DevExpress.XtraBars.BarDockControl barDockControlRight;
        public DevExpress.XtraBars.BarStaticItem siStatus;
        public DevExpress.XtraBars.BarEditItem cboFont;
        public DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repFontEdit;
        public DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repZoom;
        private DevExpress.XtraBars.BarEditItem txtFontSize;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repTextSize;
        private DevExpress.XtraBars.BarButtonItem btnCIA;
        private DevExpress.XtraBars.BarButtonItem btnOldMaps;
        private DevExpress.XtraBars.BarButtonItem btnRemoveResource;
        private DevExpress.XtraBars.BarButtonItem btnDore;
        private DevExpress.XtraBars.BarButtonItem btnHistoricalAtlas;
        private DevExpress.XtraBars.BarButtonItem btnFaceBook;
        private DevExpress.XtraBars.BarButtonItem btnIPhone;
        private DevExpress.XtraBars.BarButtonItem btnAndroid;
    }
}
