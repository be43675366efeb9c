/*
 * Shows a small embedded browser with a page picked at random from a comma-separated list of
 * English book names, and filters where that browser may navigate. ShowRandomAd builds the address
 * from a configured base URL. browser_BeforeNavigate2 classifies each navigation with AdURIType
 * and cancels some of them. On an advertiser-link click it publishes a global event with the
 * extracted target address and moves the browser off-screen. The injected presenter gets a
 * back-reference to the view and is told the view is ready in OnLoad, before the browser's context
 * menu is replaced by popupMenuAd.
 */
using Bible.Core.Common;
using Bible.Core.Events;
using csExWB;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Bible.SmartParts.Controls.CommunityLinksView
{
    [SmartPart]
    public class CommunityLinksView : DevExpress.XtraEditors.XtraUserControl, ICommunityLinks
    {
        private cEXWB browser;
        private PopupMenu popupMenuAd;
        
        private CommunityLinksPresenter presenter;
        private CommunityLinksWorkItem workItem;
        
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
            this.browser = new csExWB.cEXWB();
            this.popupMenuAd = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAd)).BeginInit();
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.Border3DEnabled = false;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
            this.browser.DocumentTitle = "";
            this.browser.DownloadActiveX = false;
            this.browser.DownloadFrames = true;
            this.browser.DownloadImages = true;
            this.browser.DownloadJava = false;
            this.browser.DownloadScripts = true;
            this.browser.DownloadSounds = true;
            this.browser.DownloadVideo = false;
            this.browser.FileDownloadDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\";
            this.browser.Location = new System.Drawing.Point(0, 0);
            this.browser.LocationUrl = "about:blank";
            this.browser.Name = "browser";
            this.browser.ObjectForScripting = null;
            this.browser.OffLine = false;
            this.browser.RegisterAsBrowser = false;
            this.browser.RegisterAsDropTarget = false;
            this.browser.RegisterForInternalDragDrop = true;
            this.browser.ScrollBarsEnabled = false;
            this.browser.SendSourceOnDocumentCompleteWBEx = false;
            this.browser.Silent = false;
            this.browser.Size = new System.Drawing.Size(485, 44);
            this.browser.TabIndex = 0;
            this.browser.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
            this.browser.UseInternalDownloadManager = true;
            this.browser.WBDOCDOWNLOADCTLFLAG = 1360;
            this.browser.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DEFAULT;
            this.browser.WBDOCHOSTUIFLAG = 262156;            
            this.browser.BeforeNavigate2 += new csExWB.BeforeNavigate2EventHandler(browser_BeforeNavigate2);
            // 
            // popupMenuAd
            // 
            this.popupMenuAd.Name = "popupMenuAd";
            // 
            // CommunityLinksView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.browser);
            this.Name = "CommunityLinksView";
            this.Size = new System.Drawing.Size(485, 44);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAd)).EndInit();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Published through the event broker in global scope. It is raised only from the
        /// advertiser-click case in browser_BeforeNavigate2, with the address taken from the adurl
        /// parameter.
        /// </summary>
        [EventPublication("event://Core.BibleCommunityLinkClick", PublicationScope.Global)]
        public event EventHandler<BibleCommunityLinkArgs> OnBibleCommunityLinkClick;
        private System.ComponentModel.IContainer components = null;

        public CommunityLinksView()
        {
            InitializeComponent();
        }

        #region SmartPart
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is set only through the Dependency setter, so in the designer it is
            // null and this early return avoids calling into it.
            if (this.DesignMode) return;
            presenter.OnViewReady();
            // Hooks the context menu only after the presenter has been told the view is ready.
            HandlePopupRequests();
        }

        [Dependency]
        public CommunityLinksPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                // Gives the presenter its reference back to this view. The setter assumes a
                // non-null value.
                presenter.View = this;
            }
        }

        [Dependency]
        public CommunityLinksWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }
        #endregion Smart Part

        public void ShowRandomAd()
        {
            // When offline nothing is navigated and the browser keeps its current page.
            if (OnLine.IsOnline())
            {
                try
                {
                    //move the browser back where it belongs
                    browser.Location = new System.Drawing.Point(0, 0);
                    
                    string[] bookNames = Properties.BookNames.Default.English.Split(',');   
                    string url = Config.BibleCommunityBaseUrl;
                    // Taking ticks modulo int.MaxValue keeps the seed within int range, so the
                    // cast cannot overflow. Next(0, Length) yields an index from 0 to Length-1.
                    int seed = (int)(DateTime.Now.Ticks % int.MaxValue);
                    Random rand = new Random(seed);
                    int bookNumber = rand.Next(0, bookNames.Length);
                    // Spaces become underscores, so a name such as "Song of Songs" gives base +
                    // "Song_of_Songs.htm".
                    string fullAddress = url + bookNames[bookNumber].Replace(' ','_') + ".htm";
                    Uri uri;
                    // An address that is not absolute is skipped silently, and any exception is
                    // swallowed, leaving the browser unchanged.
                    if (Uri.TryCreate(fullAddress, UriKind.Absolute, out uri))
                    {
                        browser.Navigate2(uri.AbsoluteUri);
                    }
                }
                catch
                {
                }
            }
        }

        internal void HandlePopupRequests()
        {                     
            browser.WBContextMenu += delegate(object sender, csExWB.ContextMenuEventArgs e)
            {
                if (popupMenuAd != null)
                {
                    // Suppresses the browser's built-in menu and shows popupMenuAd at the current
                    // cursor position instead.
                    e.displaydefault = false;
                    popupMenuAd.ShowPopup(Control.MousePosition);
                }
            };
        }


        /// <summary>
        /// Runs before each navigation. Only UnableToDetermine cancels outright, and the
        /// advertiser-click case cancels when IsAllowedToExecuteGoogleAdClick returns false. Any
        /// exception, such as one from the Uri constructor, is swallowed, so the navigation goes
        /// ahead.
        /// </summary>
        private void browser_BeforeNavigate2(object sender, csExWB.BeforeNavigate2EventArgs e)
        {
            try
            {
                string urlStr = e.url;
                Uri URI = new Uri(urlStr);

                if (System.Diagnostics.Debugger.IsAttached) System.Console.WriteLine(urlStr);

                AdURIType adURIType = new AdURIType(URI);

                switch (adURIType.HostType)
                {
                    case AdURIType.HostTypeEnum.UnableToDetermine:

                        //REJECT
                        e.Cancel = true;
                        break;

                    case AdURIType.HostTypeEnum.AboutBlank:

                        //allow, required for debugging response and output
                        break;

                    case AdURIType.HostTypeEnum.IxleFenWebSite:
                        break;

                    case AdURIType.HostTypeEnum.GoogleAdDisplayIFrameSource:
                        break;

                    case AdURIType.HostTypeEnum.GoogleLinkToAdvertiserClicked:

                                    Regex regEx = new Regex("&adurl=(?<URL>.+?)(&|$)");
                                    Match match = regEx.Match(URI.OriginalString);
                                    string url = match.Groups["URL"].Value;

                                    //fire event to log data
                                    OnBibleCommunityLinkClick(this, new BibleCommunityLinkArgs(new BibleCommunityLink(url, "", "", true, 0)));

                                    //Tell the ad control we are cool
                                    browser.Location = new System.Drawing.Point(5000, 0);

                        // The event and the off-screen move above have already happened whether or
                        // not the navigation is cancelled here.
                        if (!IsAllowedToExecuteGoogleAdClick()) e.Cancel = true;
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns false when a debugger is attached, or when the lowercased Windows user name
        /// contains any of three fixed substrings. Otherwise it returns true.
        /// </summary>
        private static bool IsAllowedToExecuteGoogleAdClick()
        { 
            bool retVal = true;

            if (System.Diagnostics.Debugger.IsAttached) retVal = false;
            if (Environment.UserName.ToLower().Contains("alex")) retVal = false;
            if (Environment.UserName.ToLower().Contains("morgan")) retVal = false;
            if (Environment.UserName.ToLower().Contains("casey")) retVal = false;

            return retVal;
        }

    }
}
