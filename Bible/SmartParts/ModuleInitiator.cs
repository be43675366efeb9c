/*
 * Startup module that prepares the data folders, fills the shell's named workspaces with views and
 * then restores the user's last selection. Load runs the steps in a fixed order. First it checks
 * the required folders and files, exiting the process on any problem. It then applies a config
 * override, looks up the workspaces, adds one view per installed Bible, commentary and reference
 * plus optional extra views, and publishes the saved selections. The isLoading flag is shared with
 * the tab-activation handlers and keeps them quiet until the first chapter event has gone out. A
 * 500 ms timer applies the saved selections a second time once the UI has settled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Configuration;
using CABDevExpress;
using CABDevExpress.Workspaces;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Bible.Core.Common;
using Bible.Core.Enums;
using Bible.Core.Error;
using Bible.Core.Events;
using Bible.Core.Desktop;
using Bible.Core.Properties;
using Bible.SmartParts.Core.Commentaries;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Core.Commentaries.Base;
using Bible.SmartParts.Core.References.Base;
using Bible.SmartParts.Core.References;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;

using Bible.SmartParts.Controls.BookReader;
using Bible.SmartParts.Controls.BibleView;
using Bible.SmartParts.Controls.CommentaryView;
using Bible.SmartParts.Controls.GeoCodedMapsView;
using Bible.SmartParts.Controls.DoreWoodCarving;
using Bible.SmartParts.Controls.HistoricalAtlas;
using Bible.SmartParts.Controls.HistoricalMaps;
using Bible.SmartParts.Controls.LarkinCharts;
using Bible.SmartParts.Controls.CIAFactBook;
using Bible.SmartParts.Controls.BibleTree;
using Bible.SmartParts.Controls.CommunityLinksView;
using Bible.SmartParts.Controls.MainFormCommandListener;
using Bible.SmartParts.Controls.AdCenter;
using Bible.SmartParts.Controls.HolyLand;
using Bible.SmartParts.Controls.ReferenceView;
using Bible.SmartParts.Controls.RegisterProgram;
using Bible.SmartParts.Controls.NagScreen;
using Bible.Core.CommonUI.Splash;

namespace Bible.SmartParts
{
    /// <summary>
    /// Load reads ParentWorkItem throughout, so the injected properties below must be set before
    /// the shell calls Load.
    /// </summary>
    public class ModuleInitiator : ModuleInit
    {
        #region Private Fields
        /// <summary>
        /// Stays true until Load has published the first chapter selection; the SmartPartActivated
        /// handlers return early while it is true, so tabs activated while views are being added
        /// publish no tab-change events.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Workspace references stay null until InitWorkSpaces looks them up by name;
        /// PopulateSmartPartsIntoWorkspaces shows every view into one of these fields.
        /// </summary>
        private IWorkspace wsBible = null;
        private IWorkspace wsCOM = null;
        private IWorkspace wsCommunity = null;
        private IWorkspace wsREF = null;
        private IWorkspace wsNavigation = null;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the handler can touch controls;
        /// ApplySavedUserSettings stops it, which makes it fire once.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Backing field for ParentWorkItem; code below reads it both directly and through the
        /// property.
        /// </summary>
        private WorkItem parentWorkItem;
        /// <summary>
        /// Backing field for the injected MainFormCommandListenerWorkItem property.
        /// </summary>
        private MainFormCommandListenerWorkItem mainFormCommandListenerWorkItem;
        #endregion

        #region CommunityPublishers
        /// <summary>
        /// Raised by ApplySavedUserSettings with the saved Bible index; the event broker delivers
        /// it to subscribers of the same topic string.
        /// </summary>
        [EventPublication("event://Core.ForceBibleSelected")]
        public  event EventHandler<SimpleIDArgs> ForceBibleSelected;
        
        /// <summary>
        /// Raised from Load and from ApplySavedUserSettings with the saved book and chapter.
        /// </summary>
        [EventPublication("event://Core.ForceBookChapterSelected")]
        public  event EventHandler<ChapterSelectedArgs> ForceBookChapterSelected;

        /// <summary>
        /// Carries the saved commentary's three-letter code.
        /// </summary>
        [EventPublication("event://Core.ForceCOMSelected")]
        public  event EventHandler<TLAArgs> ForceCOMSelected;

        /// <summary>
        /// Carries the saved reference's three-letter code.
        /// </summary>
        [EventPublication("event://Core.ForceREFSelected")]
        public event EventHandler<TLAArgs> ForceREFSelected;

        /// <summary>
        /// Global scope lets subscribers in any work item receive it; raised by the Bible
        /// workspace's activation handler with the selected tab index.
        /// </summary>
        [EventPublication("event://Core.BibleTabSelected", PublicationScope.Global)]
        public event EventHandler<SimpleIDArgs> OnBibleTabChanged;

        /// <summary>
        /// Raised by the commentary workspace's activation handler with its selected tab index.
        /// </summary>
        [EventPublication("event://Core.COMTabSelected", PublicationScope.Global)]
        public event EventHandler<SimpleIDArgs> OnComTabChanged;

        /// <summary>
        /// Raised by the reference workspace's activation handler with its selected tab index.
        /// </summary>
        [EventPublication("event://Core.REFTabSelected", PublicationScope.Global)]
        public event EventHandler<SimpleIDArgs> OnRefTabChanged;
        #endregion

        /// <summary>
        /// Filled from the services of the containing work item; its RootWorkItem supplies the
        /// named workspaces and hosts several of the views.
        /// </summary>
        [ServiceDependency]
        public WorkItem ParentWorkItem
        {
            get { return this.parentWorkItem; }
            set { this.parentWorkItem = value; }
        }

        /// <summary>
        /// Injected by ObjectBuilder when the module is built.
        /// </summary>
        [Dependency]
        public MainFormCommandListenerWorkItem MainFormCommandListenerWorkItem
        {
            get { return this.mainFormCommandListenerWorkItem; }
            set { this.mainFormCommandListenerWorkItem = value; }
        }

        /// <summary>
        /// Entry point called by the composite UI shell; each step depends on the ones before it,
        /// so the order matters.
        /// </summary>
        public override void Load()
        {
            try
            {
                
                // SmartPart Creation
                this.EnsureAllFoldersExist();
                // Runs before any views are created, so the config override is already in the
                // preferences when later steps read them.
                this.OverridePreferencesAndDefaults();
                // Must come before PopulateSmartPartsIntoWorkspaces, which shows views into the
                // workspace fields set here.
                this.InitWorkSpaces();
                // Forces the book-name collections to load now, before any view reads them.
                InitBooknames();
                this.PopulateSmartPartsIntoWorkspaces();
                this.RemoveStupidClickSoundInIE();
                ExtractResourcesFromAssembly();
                
                // Hidden before the first event is published and before any registration or nag
                // window can open.
                BibleMaxSplashForm.HideSplashScreen();
                // Published while isLoading is still true, so any tab activation it causes raises
                // no tab-change event.
                ForceBookChapterSelected(this, new ChapterSelectedArgs(UserPrefs.Default.Book, UserPrefs.Default.Chapter));

                // Cleared before ApplySavedUserSettings, so tab activations caused by the saved
                // Bible, commentary and reference selections now publish tab-change events.
                isLoading = false;
                this.ApplySavedUserSettings();

                // Registration runs before the nag screen; both windows are added to the root work
                // item.
                this.ShowRegistration();
                this.ShowNagScreen();

                //we are setting a timer, so that when the app actually loads, it will then apply the settings for this user.
                //this is needed because of "lazy loading" of some controls.
                this.timer.Interval = 500;
                // Tick calls ApplySavedUserSettings, which stops the timer first, so the saved
                // settings are applied once more about 500 ms later to reach controls that load
                // lazily.
                this.timer.Tick += delegate
                                       {
                                           this.ApplySavedUserSettings();
                                       };
                this.timer.Enabled = true;
                this.timer.Start();

            }
            catch (Exception vErr)
            {
                // An exception from any step skips all later steps, including the timer, and only
                // this report is shown.
                ReportError.Show("Main SmartPart Load", vErr);
            }
        }

        /// <summary>
        /// Lets the application config override the saved verse display format on each start.
        /// </summary>
        private void OverridePreferencesAndDefaults()
        {
            // Verse Display Format!
            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["VerseDisplayFormat"]))
            {
                // The config text is parsed into the VerseDisplayFormat enum by EnumHelper; a
                // value that is missing or empty leaves the user's preference as it is.
                UserPrefs.Default.VerseDisplayFormat = EnumHelper.ConvertFromString<VerseDisplayFormat>(ConfigurationManager.AppSettings["VerseDisplayFormat"]);
            }
           

        }

        /// <summary>
        /// Creates the data folders, checks the required files and ends the process if anything is
        /// reported.
        /// </summary>
        private void EnsureAllFoldersExist()
        {
            // Eight folder names are created if missing; FolderHelper decides where they live.
            var foldersToExist = "bibles,Commentaries,maps,other,References,OKtoDelete,devotionals,books".Split(',');
            // Each problem becomes one line; an empty report at the end means startup may go on.
            var errorsReport = new StringBuilder();
            try
            {

                foreach (var folder in foldersToExist)
                {
                    FolderHelper.EnsureFolderExists(folder);

                }

                // Only the exact text "false" turns the file checks off; a missing key gives null,
                // which is not "false", so the checks run.
                if (ConfigurationManager.AppSettings["ValidateRequiredFields"] != "false")
                {
                    if (!FolderHelper.HasAtLeastOneFile("bibles"))
                    {
                        errorsReport.AppendLine("No Bibles installed.");
                    }


                    if (!FolderHelper.HasAtLeastOneFile("References"))
                    {
                        errorsReport.AppendLine("No References installed.");
                    }


                    // Topics.bix and VerseMatrix.bix are required by name in addition to the
                    // any-file check above.
                    if (!FolderHelper.HasFile("References", @"Topics.bix"))
                    {
                        errorsReport.AppendLine("References/Topics.bix missing.");
                    }

                    if (!FolderHelper.HasFile("References", @"VerseMatrix.bix"))
                    {
                        errorsReport.AppendLine("References/VerseMatrix.bix missing.");
                    }

                    // Data is not among the folders created above, so personal.mdb must already be
                    // present there.
                    if (!FolderHelper.HasFile("Data", @"personal.mdb"))
                    {
                        errorsReport.AppendLine("Data/Personal.mdb missing.");
                    }
                }

            } catch (Exception ex)
            {
                // An exception while creating folders or checking files is reported the same way
                // as a missing file, so it also ends the process.
                errorsReport.AppendLine(ex.Message);
            }
               
            // With any report line the splash is hidden, the report and the expected path are
            // shown, and Environment.Exit ends the process with code 0, so Load never reaches its
            // next step.
            if (!String.IsNullOrEmpty(errorsReport.ToString()))
            {
                BibleMaxSplashForm.HideSplashScreen();
                errorsReport.AppendLine();
                errorsReport.AppendLine("Expected Path: " + FolderHelper.LocalApplicationData);
                XtraMessageBox.Show(errorsReport.ToString(), "Missing Resources", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                XtraMessageBox.Show("Please re-install. Sorry for the inconvienience.", "Error");
                System.Environment.Exit(0);
            }


          
        }

        /// <summary>
        /// Switches off the browser click sound through a registry change in RegistryTools.
        /// </summary>
        private void RemoveStupidClickSoundInIE()
        {
            RegistryTools.TurnOffStupidIESound();
        }

        /// <summary>
        /// Reads the Count of three BookNames collections to force them to load; the counts are
        /// discarded, and a failure is reported without stopping startup.
        /// </summary>
        private static void InitBooknames()
        {
            try
            {
                int ii = 0;

                ii = BookNames.Default.ShortBookNames.Count;
                ii = BookNames.Default.ShortBookNames2.Count;
                ii = BookNames.Default.MediumBookNames.Count;

            }
            catch (Exception ex)
            {
                ReportError.Show("InitBookNames", ex);
            }
        }

       
        /// <summary>
        /// Opens registration only when Config enables it and no email is saved; any exception is
        /// silently ignored.
        /// </summary>
        private void ShowRegistration()
        {
            try
            {
                if (Config.ShouldShowREG)
                {
                    if (String.IsNullOrEmpty(PersonalInfoSettings.Default.Email))
                    {

                        RegisterProgramWorkItem vWI = parentWorkItem.RootWorkItem.WorkItems.AddNew<RegisterProgramWorkItem>();
                        vWI.ShowInWindow();
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Has no try block, so an exception here reaches Load's catch, and the timer is then never
        /// started.
        /// </summary>
        private void ShowNagScreen()
        {
            if (!Config.ShouldShowNAGScreen)
                return;

            NagWorkItem vNAG = parentWorkItem.RootWorkItem.WorkItems.AddNew<NagWorkItem>();
            vNAG.ShowInWindow(true);
        }

        /// <summary>
        /// Copies images into the CSS folder used by the HTML views.
        /// </summary>
        private static void ExtractResourcesFromAssembly()
        {
            ExtractImagesForHTMLView.GetImagesintoCSSFolder();
        }

        /// <summary>
        /// Each group of views sits in its own try block, so a failed view is collected in
        /// allErrors and the rest are still created; all failures are shown together in one report
        /// at the end.
        /// </summary>
        private void PopulateSmartPartsIntoWorkspaces()
        {
            List<Exception> allErrors = new List<Exception>();
            StringBuilder installedBibles = new StringBuilder();
            StringBuilder installedCommentaries = new StringBuilder();
            StringBuilder installedReferences = new StringBuilder();

            // Bible Smart Parts
            if (Config.ShouldShowBible)
            {
                // One BibleWorkItem is created and shown in the Bible workspace per entry in
                // BibleList, and its short name is recorded.
                foreach (BibleBase vBibleBase in BibleList.Instance)
                {
                    try
                    {
                        BibleWorkItem vWI = this.ParentWorkItem.WorkItems.AddNew<BibleWorkItem>();
                        vWI.Show(this.wsBible, vBibleBase);
                        installedBibles.AppendLine(vBibleBase.BibleInfo.ShortName);
                    }
                    catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: Bible", err));}
                }
                
            }

            // Resets a saved Bible index that is out of range; with 3 Bibles installed, a saved
            // index of 5 becomes 0. This runs even when Bible views are hidden.
            if (UserPrefs.Default.Bible >= BibleList.Instance.Count) UserPrefs.Default.Bible=0;


            // Commentary Smart Parts
            if (Config.ShouldShowCOM)
            {
                // One view per commentary, each recorded by its three-letter code.
                foreach (CommentaryBase vCommentaryBase in CommentaryList.Instance)
                {
                    try
                    {
                        CommentaryWorkItem vWI = this.ParentWorkItem.WorkItems.AddNew<CommentaryWorkItem>();
                        vWI.Show(this.wsCOM, vCommentaryBase);
                        installedCommentaries.AppendLine(vCommentaryBase.CommentaryInfo.TLA);
                    }
                    catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: COM", err)); }
                }
                
            }
            

            // References Smart Parts
            if (Config.ShouldShowREF)
            {
                // One view per reference, each recorded by its three-letter code.
                foreach (ReferenceBase vRef in ReferenceList.Instance)
                {
                    try
                    {
                        ReferenceWorkItem vWI = this.ParentWorkItem.WorkItems.AddNew<ReferenceWorkItem>();

                        vWI.Show(this.wsREF, vRef);

                        installedReferences.AppendLine(vRef.ReferenceInfo.TLA);
                    }
                    catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: REF", err)); }
                }
               
            }
            // The navigator tree is created only when Bible views are shown, and it goes into the
            // navigation workspace.
            if (Config.ShouldShowBible)
            {
                //Create Navigator
                try
            {
                BibleTreeWorkItem vBookWI = this.ParentWorkItem.WorkItems.AddNew<BibleTreeWorkItem>();
                vBookWI.Show(this.wsNavigation, "Navigator");
            }
            catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: NAV", err)); }
            }
          

            

            if (Config.ShouldShowBookLibrary)
            {
                //Create BookLibrary
                try
                {
                    // The library, media and map views are added to the root work item but shown
                    // as tabs in the Bible workspace.
                    parentWorkItem.RootWorkItem.WorkItems.AddNew<BookReaderWorkItem>()
                        .Show(wsBible);

                }
                catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: LIB", err)); }

            }

            if (Config.ShouldShowMedia)
            {
                //Create Media Smart Parts
                try
                {
                    this.parentWorkItem.RootWorkItem.WorkItems.AddNew<HolyLandWorkItem>()
                        .Show(this.wsBible);

                }
                catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: MEDIA", err)); }
            }

            // All six map views share one try block, so a failure skips the remaining ones and the
            // tab reset below.
            if (Config.ShouldShowMapsAllAtOnce)
            {
                //Create All Maps Smart Parts
                try
                {
                    this.parentWorkItem.RootWorkItem.WorkItems.AddNew<GeoCodedMapWorkItem>().Show(this.wsBible);
                    this.parentWorkItem.RootWorkItem.WorkItems.AddNew<DoreWorkItem>().Show(this.wsBible);

                    this.parentWorkItem.RootWorkItem.WorkItems.AddNew<AtlasWorkItem>().Show(this.wsBible);
                    this.parentWorkItem.RootWorkItem.WorkItems.AddNew<HMapWorkItem>().Show(this.wsBible);
                    this.parentWorkItem.RootWorkItem.WorkItems.AddNew<LarkinWorkItem>().Show(this.wsBible);
                    this.parentWorkItem.RootWorkItem.WorkItems.AddNew<CIAWorkItem>().Show(this.wsBible);

                    // Selects the first tab page, so the Bible workspace is left on its first tab
                    // after the map tabs are added.
                    XtraTabWorkspace xtw = this.wsBible as XtraTabWorkspace;
                    if (xtw != null && xtw.TabPages.Count > 0)
                    {
                        xtw.SelectedTabPage = xtw.TabPages[0];
                    }




                }
                catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: ALL MAPS", err)); }
            }




            // The community links view and the ad view share one try block; if the first fails,
            // the second is not created.
            if (Config.ShouldShowCommunityLinks)
            {
                // Community Incoming Links Smart Part
                try
                {
                    CommunityLinksWorkItem vClWI = this.ParentWorkItem.WorkItems.AddNew<CommunityLinksWorkItem>();
                    vClWI.Show(this.wsCommunity);                   

                    AdCenterWorkItem vAdWI = this.ParentWorkItem.WorkItems.AddNew<AdCenterWorkItem>();
                    vAdWI.Show(this.wsBible);  
                
                
                }
                catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: AD LINKS", err)); }
          

            
        }

            try
            {
                // Stores the recorded names one per line; a category with nothing installed, or
                // one that is hidden, is stored as an empty string.
                Bible.SmartParts.Properties.UserPrefs.Default.InstalledBibles = installedBibles.ToString();
                Bible.SmartParts.Properties.UserPrefs.Default.InstalledCommentaries = installedCommentaries.ToString();
                Bible.SmartParts.Properties.UserPrefs.Default.InstalledReferences = installedReferences.ToString();
            }
            catch (Exception err) { allErrors.Add(new Exception("PopulateSmartPartsIntoWorkspaces: SET END DEFAULTS", err)); }


    

            // A single report lists every collected failure.
            if (allErrors.Count > 0)
            {
                ReportError.Show(allErrors);
            }
        }
        
        /// <summary>
        /// Called directly from Load and again from the timer's Tick; it stops the timer first, so
        /// the timer fires only once.
        /// </summary>
        private void ApplySavedUserSettings()
        {
            try
            {
                this.timer.Enabled = false;
                this.timer.Stop();
                // Bible, reference and commentary are restored first, then the chapter is
                // published last with the saved book and chapter.
                ForceBibleSelected(this, new SimpleIDArgs(UserPrefs.Default.Bible));
                ForceREFSelected(this, new TLAArgs(UserPrefs.Default.ReferenceTLA));
                ForceCOMSelected(this, new TLAArgs(UserPrefs.Default.CommentaryTLA));
                ForceBookChapterSelected(this, new ChapterSelectedArgs(UserPrefs.Default.Book, UserPrefs.Default.Chapter));
            }
            catch (Exception ex)
            {
                // A failure in any publication stops the remaining ones in this call.
                ReportError.Show("ApplySavedUserSettings", ex);
            }
        }

        #region Private Work-Methods

        /// <summary>
        /// Looks up the named workspaces and hooks their activation events to publish tab changes.
        /// </summary>
        private void InitWorkSpaces()
        {
            try
            {
                //NOTE: These little workspaces have been being KILLED by something, so now we are "recreating" them
                //       by getting them again here.
                this.wsBible = ParentWorkItem.RootWorkItem.Workspaces["BibleWorkSpace"];
                this.wsCOM = ParentWorkItem.RootWorkItem.Workspaces["ComWorkSpace"];
                this.wsREF = ParentWorkItem.RootWorkItem.Workspaces["RefWorkSpace"];
                this.wsCommunity = parentWorkItem.RootWorkItem.Workspaces["CommunityWorkSpace"];
                this.wsNavigation = ParentWorkItem.RootWorkItem.Workspaces["NavigationWorkSpace"];
                

                // After loading, activating a tab publishes its index; with an XtraTabWorkspace, a
                // click on the third tab publishes 2, and any other workspace type publishes
                // nothing.
                if (this.wsBible != null)
                {
                    this.wsBible.SmartPartActivated += delegate
                                                           {
                                                               if (isLoading)
                                                                   return;
                                                               if (this.wsBible != null)
                                                                   if (this.wsBible is XtraTabWorkspace)
                                                                       OnBibleTabChanged(this,
                                                                                         new SimpleIDArgs(
                                                                                             ((XtraTabWorkspace)
                                                                                              this.wsBible).
                                                                                                 SelectedTabPageIndex));
                                                           };
                }
                // Same pattern for the commentary workspace, raising OnComTabChanged.
                if (this.wsCOM != null)
                {
                    this.wsCOM.SmartPartActivated += delegate
                                                         {
                                                             if (isLoading)
                                                                 return;
                                                             if (this.wsCOM != null)
                                                                 if (this.wsCOM is XtraTabWorkspace)
                                                                     OnComTabChanged(this,
                                                                                     new SimpleIDArgs(
                                                                                         ((XtraTabWorkspace)this.wsCOM).
                                                                                             SelectedTabPageIndex));
                                                         };
                }
                // Same pattern for the reference workspace, raising OnRefTabChanged.
                if (this.wsREF != null)
                {
                    this.wsREF.SmartPartActivated += delegate
                                                         {
                                                             if (isLoading)
                                                                 return;
                                                             if (this.wsREF != null)
                                                                 if (this.wsREF is XtraTabWorkspace)
                                                                     OnRefTabChanged(this,
                                                                                     new SimpleIDArgs(
                                                                                         ((XtraTabWorkspace)this.wsREF).
                                                                                             SelectedTabPageIndex));
                                                         };
                }

            }
            catch (Exception vErr)
            {
                // A failure here leaves the remaining workspace fields null, and views later shown
                // into them are handled by PopulateSmartPartsIntoWorkspaces' own error collection.
                ReportError.Show("InitWorkSpaces", vErr);
            }
        }
#endregion 

        

    }
}
