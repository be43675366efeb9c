/*
 * A DevExpress user control that hosts a csExWB browser, shows HTML pages in it, turns clicks on
 * special links into events, and tracks the word and Bible reference under the mouse. HTML is not
 * pushed straight into the browser. The load methods write it to a local file through GeneralTools
 * and navigate there with no-history, no-cache flags. Once the control has loaded,
 * browser_BeforeNavigate2 sees each navigation and either lets it through or cancels it and raises
 * the event chosen by LinkAnalyzer's link type. Each completed non-blank document gets DOM element
 * events wired up, and the methods that touch the browser check InvokeRequired and re-enter
 * themselves on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using System.Threading;
using System.Diagnostics;
using DevExpress.XtraBars;
using Bible.SmartParts.Core.Delgates;
using Bible.Core.Events;
using Bible.SmartParts.Core.Events;
using csExWB;
using IfacesEnumsStructsClasses;
using System.IO;
using Bible.SmartParts.Core.Common;
using Bible.Core.Error;
using Bible.Core.Common;
using Bible.Core.CommonUI.Interfaces;

namespace Bible.SmartParts.BaseControls
{
    /// <summary>
    /// Smart part implementing ICommonDisplayView; derived views may override the virtual
    /// navigation, CSS refresh, copy and print members.
    /// </summary>
    [SmartPart]
    public class HTMLBaseView : DevExpress.XtraEditors.XtraUserControl, ICommonDisplayView
    {
        #region Event

        /// <summary>
        /// Global publications reach subscribers in any work item; these link events are raised
        /// only from browser_BeforeNavigate2, carrying the analyzed link text.
        /// </summary>
        [EventPublication("event://Core.RefURLClick", PublicationScope.Global)]
        public event EventHandler<UrlArgs> OnRefClicked;
        [EventPublication("event://Core.StrongURLClick", PublicationScope.Global)]
        public event EventHandler<UrlArgs> OnStrongURLClick;
        [EventPublication("event://Core.BookReaderClick", PublicationScope.Global)]
        public event EventHandler<UrlArgs> OnBookReaderClick;
        [EventPublication("event://Core.ComURLClick", PublicationScope.Global)]
        public event EventHandler<UrlArgs> OnComClicked;
        [EventPublication("event://Core.BibleURLClick", PublicationScope.Global)]
        public event EventHandler<UrlArgs> OnBibleURLClicked;
        /// <summary>
        /// WorkItem-scoped publications reach only subscribers in the same work item as this view.
        /// </summary>
        [EventPublication("event://Core.CommandHTMLClick", PublicationScope.WorkItem)]
        public event EventHandler<CommandHTMLClickArgs> OnCommandClicked;
        [EventPublication("event://Core.OnHover", PublicationScope.WorkItem)]
        public event EventHandler<HoverArgs> OnHoverOverLink;
        /// <summary>
        /// Raised from browser_DocumentComplete only for top-level documents whose URL is not
        /// about:blank.
        /// </summary>
        [EventPublication("event://Core.BrowserDocumentComplete", PublicationScope.WorkItem)]
        public event EventHandler OnBrowserDocumentComplete;

        #endregion

        /// <summary>
        /// Flags for programmatic navigations: no history entry, and the cache is neither read nor
        /// written, so each load reads the file fresh.
        /// </summary>
        private const BrowserNavConstants browseFlags = BrowserNavConstants.navNoHistory | BrowserNavConstants.navNoReadFromCache | BrowserNavConstants.navNoWriteToCache;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Same instance the protected Browser property returns; browser_BeforeNavigate2 compares
        /// the event sender against it.
        /// </summary>
        public cEXWB browser;
        PopupMenu popupMenu;
        /// <summary>
        /// When true, browser_BeforeNavigate2 returns at once, so every URL loads and no link
        /// events are raised.
        /// </summary>
        public bool AllowAllNavigation = false;
        /// <summary>
        /// Its DOM is set to each completed document, and the mouse handlers use it to find the
        /// word at a client point.
        /// </summary>
        IfacesEnumsStructsClasses.HTMLEditHelper htmledit = new IfacesEnumsStructsClasses.HTMLEditHelper();
        /// <summary>
        /// Connected to the document element of each completed page; its handlers fill m_wordunder
        /// and m_bibleReferenceUnderMouse.
        /// </summary>
        HTMLElementEvents m_docelemevents = new HTMLElementEvents();
        /// <summary>
        /// Singleline lets the dot match line breaks, and the greedy group runs from the first
        /// &lt;BODY&gt; to the last &lt;/BODY&gt;.
        /// </summary>
        internal Regex regEx = new Regex("<BODY>(?<HTMLBODY>.*)</BODY>", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);
        /// <summary>
        /// Raw word from the last mouse event; WordUnderMouse cleans punctuation from it on read.
        /// </summary>
        string m_wordunder = string.Empty;
        /// <summary>
        /// BibleReference attribute of the element last right-clicked; reset on each context-menu
        /// event.
        /// </summary>
        string m_bibleReferenceUnderMouse = string.Empty;

        public HTMLBaseView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.browser = new csExWB.cEXWB();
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
            this.browser.DownloadScripts = false;
            this.browser.DownloadSounds = false;
            this.browser.DownloadVideo = false;
            this.browser.FileDownloadDirectory = "C:\\";
            this.browser.Location = new System.Drawing.Point(0, 0);
            this.browser.LocationUrl = "about:blank";
            this.browser.Name = "browser";
            this.browser.ObjectForScripting = null;
            this.browser.OffLine = false;
            this.browser.RegisterAsBrowser = false;
            this.browser.RegisterAsDropTarget = false;
            this.browser.RegisterForInternalDragDrop = true;
            this.browser.ScrollBarsEnabled = true;
            this.browser.SendSourceOnDocumentCompleteWBEx = false;
            this.browser.Silent = true;
            this.browser.Size = new System.Drawing.Size(200, 200);
            this.browser.TabIndex = 1;
            this.browser.Text = "HTML Base View";
            this.browser.TextSize = IfacesEnumsStructsClasses.TextSizeWB.TEXT_SIZE_MEDIUM;
            this.browser.UseInternalDownloadManager = true;
            this.browser.WBDOCDOWNLOADCTLFLAG = 0x590;
            this.browser.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DOCHOSTUIDBLCLK_DEFAULT;
            this.browser.WBDOCHOSTUIFLAG = 0x40084;
            // 
            // HTMLBaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.browser);
            this.Name = "HTMLBaseView";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }


        #endregion

        #region Snav

        /// <summary>
        /// These delegates let each method marshal itself to the UI thread with Invoke using its
        /// own signature.
        /// </summary>
        private delegate void LoadHtmlIntoBrowserDelegate(string HTML);

        private delegate void LoadHtmlIntoBrowserViaLocalFileDelegate(string HTML);

        private delegate void NamedLinkScrollIntoViewDelegate(string namedLink);

        private delegate void b4NavDelegate(object sender, BeforeNavigate2EventArgs e);
        /// <summary>
        /// Wiring order matters: the completion handler and element-event subscriptions come first,
        /// then the run-time navigation gate, and only then the first navigation.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                browser.DocumentComplete += new DocumentCompleteEventHandler(browser_DocumentComplete);
                browser.RegisterAsBrowser = true;

                #region - Disable Script Error Java etc menus
                // Failures while disabling the script debugger or downloads are swallowed so they
                // cannot stop the rest of setup.
                try
                {

                    browser.DisableScriptDebugger();
                    browser.DownloadActiveX = false;
                    browser.DownloadJava = false;
                    browser.DownloadSounds = false;


                }
                catch { }

                #endregion
                // The handlers are subscribed once here; they are attached to each page's DOM
                // later, in browser_DocumentComplete.
                HandleMouseOverSetup();
                // Navigation interception, hover text and the custom popup menu are skipped in the
                // designer.
                if (!base.DesignMode)
                {
                    browser.BeforeNavigate2 += new BeforeNavigate2EventHandler(browser_BeforeNavigate2);
                    browser.StatusTextChange += new StatusTextChangeEventHandler(browser_StatusTextChange);
                    HandlePopupRequests();
                }
                // Starts on about:blank, which browser_DocumentComplete ignores, so no completion
                // event and no DOM hookup happen for it.
                browser.NavToBlank();
            }
            catch (Exception ex)
            {
                ReportError.Show("HTML Base Load", ex);
            }
        }

        private void HandleMouseOverSetup()
        {
            m_docelemevents.elemoncontextmenu += new HTMLElementEventHandler(m_docelemevents_elemoncontextmenu);
            m_docelemevents.elemonmousemove += new HTMLElementEventHandler(m_docelemevents_elemonmousemove);
            m_docelemevents.elemonclick += new HTMLElementEventHandler(m_docelemevents_elemonclick);
        }

        private void browser_DocumentComplete(object sender, DocumentCompleteEventArgs e)
        {
            try
            {
                // Case-insensitive through ToLower, so "ABOUT:BLANK" is skipped too.
                if (e.url.ToLower() == "about:blank") return;
                // Frames also complete; only the top-level document raises the event, but the DOM
                // hookup below runs for every completion.
                if (e.istoplevel)
                {
                    if (OnBrowserDocumentComplete != null)
                        OnBrowserDocumentComplete(this, EventArgs.Empty);
                }
                #region Hvper/HTML Editor
                // e.browser is the browser of the document that completed; without a document
                // there is nothing to attach to.
                IWebBrowser2 wb2 = e.browser as IWebBrowser2;
                if (wb2 == null || wb2.Document == null) return; ;
                htmledit.DOM = wb2.Document;

                if (htmledit.Document3 != null && htmledit.Document3.documentElement != null)
                {
                    // Attaching at the document element lets events bubbling up from any child
                    // element reach the handlers.
                    m_docelemevents.ConnectToHtmlElementEvents(htmledit.Document3.documentElement);
                }


                #endregion
            }
            catch { }
        }

        /// <summary>
        /// Reloads the current page content with the refreshed style sheet
        /// </summary>
        [EventSubscription("event://Core.ForceCSSRefresh", ThreadOption.UserInterface)]
        public virtual void OnForceCSSRefresh(object sender, EventArgs e)
        {
            // Rebuilds the current page with the freshly generated stylesheet; any failure is
            // silently ignored.
            try
            {
                if (this.InvokeRequired == false)
                {
                    // Skipped while the document is in design (editing) mode, so an edit session
                    // isn't reloaded away.
                    if (this.browser.GetDesignMode().ToUpper() == "ON") return;

                    if (this.browser.WebbrowserObject != null)
                    {
                        IHTMLDocument2 doc2 = this.browser.WebbrowserObject.Document as IHTMLDocument2;
                        IHTMLDocument3 doc3 = this.browser.WebbrowserObject.Document as IHTMLDocument3;
                        if (doc3 != null && doc2 != null)
                        {
                            // Only pages containing an element with id MainStyle are rebuilt;
                            // others are left as they are.
                            IHTMLDOMNode node = (IHTMLDOMNode)doc3.getElementById("MainStyle");
                            if (node != null)
                            {
                                // The style text is regenerated first, then the old MainStyle node
                                // is removed before the body is read, so a style node inside the
                                // body is not carried into the rebuilt page beside the new one.
                                Bible.SmartParts.Core.Common.CSS.RefreshCSS();
                                node.parentNode.removeChild(node);
                                string bodyHTML = doc2.body.innerHTML;

                                // Reloading through the local-file path navigates again, so
                                // DocumentComplete fires and element events are rewired to the new
                                // DOM.
                                LoadHtmlIntoBrowserViaLocalFile(Bible.SmartParts.Core.Common.CSS.GetStyleCSS() + bodyHTML);
                            }
                        }
                    }
                }
                else
                {
                    // Invoke blocks this thread until the UI thread has run the refresh.
                    this.browser.Invoke(new DelegateEventArgs(OnForceCSSRefresh), new object[] { sender, e });
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Runs before every navigation and lets a URL load only if AllowAllNavigation is set or
        /// UrlNavigatorGateway accepts it; all other URLs become link events.
        /// </summary>
        public virtual void browser_BeforeNavigate2(object sender, BeforeNavigate2EventArgs e)
        {
            // Navigations from any browser other than this control's are left alone.
            if (sender != Browser) return;
            if (AllowAllNavigation) return;
            if (Browser.InvokeRequired == false)
            {
                string url = e.url;
                // Every "about:" occurrence and any HTML tags are stripped before parsing and
                // classification.
                url = url.Replace("about:", "");
                url = HTMLStripper.StripHTMLTags(url);
                Uri uriResult;
                bool shouldAllowNavigation = false;
                // Only text that parses as an absolute URI can be approved; anything else goes
                // straight to link handling.
                if (Uri.TryCreate(url, UriKind.Absolute, out uriResult))
                {
                    shouldAllowNavigation = UrlNavigatorGateway.IsUrlAllowedToNavigate(uriResult);
                }
              
                if (shouldAllowNavigation == false)
                {
                    LinkAnalyzer linkAnalyzer;
                    string lnk;
                    // TryCreate sets uriResult to null on failure, so unparsed text is analyzed as
                    // is, while parsed links go in normalized AbsoluteUri form.
                    if (uriResult != null)
                    {
                        lnk = uriResult.AbsoluteUri;
                        linkAnalyzer = new LinkAnalyzer(uriResult.AbsoluteUri);
                    }
                    else 
                    {
                        linkAnalyzer = new LinkAnalyzer(url);
                        lnk = url;
                    }
                    // The link type picks at most one event; types with no case here raise nothing
                    // but are still cancelled.
                    switch (linkAnalyzer.LinkType)
                    {
                        case SmartParts.Core.Common.LinkType.Bible:
                            OnBibleURLClicked(this, new UrlArgs(lnk));
                            break;
                        case SmartParts.Core.Common.LinkType.REF:
                            OnRefClicked(this, new UrlArgs(lnk));
                            break;
                        case SmartParts.Core.Common.LinkType.COM:
                            OnComClicked(this, new UrlArgs(lnk));
                            break;
                        case SmartParts.Core.Common.LinkType.STRONG:
                            OnStrongURLClick(this, new UrlArgs(lnk));
                            break;
                        case SmartParts.Core.Common.LinkType.BookReader:
                            OnBookReaderClick(this, new UrlArgs(lnk));
                            break;
                        case SmartParts.Core.Common.LinkType.Command:
                            OnCommandClicked(this, new CommandHTMLClickArgs(lnk));
                            break;
                    }

                    // Every navigation reaching this point is cancelled, so the page stays put and
                    // subscribers decide what to show.
                    e.Cancel = true;
                }
            }
            else
            {
                // The args object is shared, so setting e.Cancel inside the invoked call takes
                // effect before Invoke returns.
                this.Browser.Invoke(new b4NavDelegate(browser_BeforeNavigate2), new object[] { sender, e });
            }
        }

        #endregion

        #region Public Methods

        protected cEXWB Browser
        {
            get { return browser; }
        }

        /// <summary>
        /// On the UI thread this just loads through the local file; from another thread it waits
        /// for handles and re-invokes itself.
        /// </summary>
        public void LoadHtmlIntoBrowser(string HTML)
        {
            if (browser.InvokeRequired == false)
            {
                LoadHtmlIntoBrowserViaLocalFile(HTML);
            }
            else
            {
                WaitForHandlesToBeCreated();
                // Invoke needs a created handle; if neither handle exists yet, the load is
                // dropped.
                if (IsHandleCreated && Browser.IsHandleCreated)
                    Invoke(new LoadHtmlIntoBrowserDelegate(LoadHtmlIntoBrowser), new object[] { HTML });
            }
        }

        /// <summary>
        /// Polls every 100 ms on the calling thread; the loop ends once either the control's or the
        /// browser's handle exists, and callers re-check both.
        /// </summary>
        private void WaitForHandlesToBeCreated()
        {
            while (IsHandleCreated == false && Browser.IsHandleCreated == false) { Thread.Sleep(100); }
        }

        /// <summary>
        /// Writes the HTML to a file through CreateHTMLFile and navigates to it. That navigation
        /// passes through browser_BeforeNavigate2 like any other, and errors are reported, not
        /// thrown.
        /// </summary>
        public void LoadHtmlIntoBrowserViaLocalFile(string HTML)
        {
            try
            {
                if (browser.InvokeRequired == false)
                {
                    string localFilePath = Bible.SmartParts.Core.Common.GeneralTools.CreateHTMLFile(HTML);

                    try
                    {
                        browser.Navigate(localFilePath, browseFlags);
                    }
                    catch
                    {
                        // One retry after a second, without browseFlags, so default history and
                        // cache behaviour apply; a second failure reaches the outer catch.
                        Thread.Sleep(1000); browser.Navigate(localFilePath);
                    }
                }
                else
                {
                    WaitForHandlesToBeCreated();
                    if (IsHandleCreated && Browser.IsHandleCreated)
                        Invoke(new LoadHtmlIntoBrowserViaLocalFileDelegate(LoadHtmlIntoBrowserViaLocalFile), new object[] { HTML });
                }
            }
            catch (Exception ex)
            {
                ReportError.Show("Load HTML", ex);
            }
        }

        /// <summary>
        /// Same as the local-file load but uses CreateHTMLFileWithOutCSS; when called off the UI
        /// thread it does nothing.
        /// </summary>
        public void LoadHtmlIntoBrowserViaLocalFileWithOutCSS(string HTML)
        {
            if (browser.InvokeRequired == false)
            {
                browser.Navigate(Bible.SmartParts.Core.Common.GeneralTools.CreateHTMLFileWithOutCSS(HTML), browseFlags);
            }
        }

        #region HTML Reference Handling

        /// <summary>
        /// Scrolls the first anchor whose name exactly equals namedLink to the top of the view;
        /// nothing happens when no anchor matches.
        /// </summary>
        public void NamedLinkScrollIntoView(string namedLink)
        {
            if (!this.browser.InvokeRequired)
            {
                if (this.browser.WebbrowserObject != null)
                {
                    IHTMLDocument2 doc = this.browser.WebbrowserObject.Document as IHTMLDocument2;
                    if (doc != null)
                    {
                        IHTMLElementCollection collAnchors = doc.anchors as IHTMLElementCollection;
                        if (collAnchors != null)
                        {
                            foreach (Object o in collAnchors)
                            {
                                IHTMLElement anchor = o as IHTMLElement;
                                if (anchor != null)
                                {
                                    IHTMLAnchorElement anc = anchor as IHTMLAnchorElement;
                                    if (anc != null && anc.name == namedLink)
                                    {
                                        anchor.scrollIntoView(true);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                this.browser.Invoke(new NamedLinkScrollIntoViewDelegate(NamedLinkScrollIntoView), new object[] { namedLink });
            }
        }

        /// <summary>
        /// Turns zero-based verse indices into anchor names one higher: {0, 4} gives "#1" and "#5",
        /// and anchors named exactly that get class "highlight". A null list highlights nothing,
        /// and a repeated index makes Dictionary.Add throw.
        /// </summary>
        public void HighlightVerses(List<int> list)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (list != null)
            {
                foreach (int i in list)
                {
                    dict.Add(string.Format("#{0}", i + 1), "");
                }
            }
            if (this.browser.WebbrowserObject != null)
            {
                IHTMLDocument2 doc = this.browser.WebbrowserObject.Document as IHTMLDocument2;
                if (doc != null)
                {
                    IHTMLElementCollection collAnchors = doc.anchors as IHTMLElementCollection;
                    if (collAnchors != null)
                    {
                        foreach (Object o in collAnchors)
                        {
                            IHTMLElement anchor = o as IHTMLElement;
                            if (anchor != null)
                            {
                                IHTMLAnchorElement anc = anchor as IHTMLAnchorElement;
                                if (anc != null)
                                    if (dict.ContainsKey(anc.name))
                                    {
                                        // Replaces the anchor's class outright; highlights from
                                        // earlier calls are not cleared.
                                        anchor.className = "highlight";
                                    }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Strips line breaks from the document source before extracting the body; returns an empty
        /// string when there is no browser.
        /// </summary>
        public string GetHTML()
        {
            string returner = "";
            if (browser != null)
            {
                returner = HTMLStripper.GetInnerBodyHTML(browser.DocumentSource.Replace("\n", "").Replace("\r", ""));
            }
            return returner;
        }

        /// <summary>
        /// Keeps one warning box: if an element with id "warning" exists, its text is replaced;
        /// otherwise a new div goes at the start of the body.
        /// </summary>
        public void ShowWarningMessage(string message)
        {
            IHTMLDocument2 doc = this.browser.WebbrowserObject.Document as IHTMLDocument2;
            string messageHTML = string.Format("<div class=warningbox id=warning>{0}</div>", message);
            if (doc != null)
            {
                IHTMLElementCollection collAnchors = doc.all as IHTMLElementCollection;
                if (collAnchors != null)
                {
                    foreach (Object o in collAnchors)
                    {
                        IHTMLElement anchor = o as IHTMLElement;
                        if (anchor.id == "warning")
                        {
                            // innerText shows this message literally, whereas the first insertion
                            // below renders it as HTML.
                            anchor.innerText = message;
                            return;
                        }
                    }
                }
            }
            if (doc != null)
                doc.body.insertAdjacentHTML("afterBegin", messageHTML);

        }

        /// <summary>
        /// Each call inserts a new box at the top of the body, so repeated messages stack with the
        /// newest first; nothing happens until both handles exist.
        /// </summary>
        public void ShowInfoMessage(string message)
        {
            if (IsHandleCreated && Browser.IsHandleCreated)
            {
                IHTMLDocument2 doc = this.browser.WebbrowserObject.Document as IHTMLDocument2;
                string messageHTML = string.Format("<div class=infobox id=infoBox>{0}</div>", message);
                if (doc != null)
                    doc.body.insertAdjacentHTML("afterBegin", messageHTML);
            }
        }

        /// <summary>
        /// Same stacking behaviour as ShowInfoMessage, with the success box class and id.
        /// </summary>
        public void ShowSuccessMessage(string message)
        {
            if (IsHandleCreated && Browser.IsHandleCreated)
            {
                IHTMLDocument2 doc = this.browser.WebbrowserObject.Document as IHTMLDocument2;
                string messageHTML = string.Format("<div class=successbox id=successbox>{0}</div>", message);
                if (doc != null)
                    doc.body.insertAdjacentHTML("afterBegin", messageHTML);
            }
        }

        /// <summary>
        /// Forwards every status-bar text change, such as a hovered link, to OnHoverOverLink
        /// subscribers.
        /// </summary>
        public void browser_StatusTextChange(object sender, StatusTextChangeEventArgs e)
        {
            if (OnHoverOverLink != null)
                OnHoverOverLink(this, new HoverArgs(e.text));
        }

        /// <summary>
        /// Uses the same no-history, no-cache flags, and the URL still passes the
        /// browser_BeforeNavigate2 gate.
        /// </summary>
        public void Navigate(string URL)
        {
            browser.Navigate(URL, browseFlags);
        }


        public void HighlightSearchResults(string SearchTerm)
        {
            FindAndHighlightAllInPage(SearchTerm);
        }

        /// <summary>
        /// When set, this menu replaces the browser's default context menu.
        /// </summary>
        public PopupMenu ContextMenuPopupBible
        {
            get { return popupMenu; }
            set { popupMenu = value; }
        }

        /// <summary>
        /// The property is read at each menu request, so a menu can be assigned or cleared after
        /// load; it appears at the current screen mouse position.
        /// </summary>
        internal void HandlePopupRequests()
        {
            this.browser.WBContextMenu += (sender, e) =>
          {
              if (ContextMenuPopupBible != null)
              {
                  e.displaydefault = false;
                  ContextMenuPopupBible.ShowPopup(Control.MousePosition);
              }
          };
        }

        /// <summary>
        /// Refreshes the word under the cursor on every move; errors are swallowed so mouse
        /// tracking never interrupts the user.
        /// </summary>
        void m_docelemevents_elemonmousemove(object sender, HTMLElementEventArgs e)
        {
            try
            {
                if (e.EventObj != null && e.EventObj.SrcElement != null &&
                                !string.IsNullOrEmpty(e.EventObj.SrcElement.tagName))
                {
                    m_wordunder = htmledit.GetWordUnderMouse(e.EventObj.ClientX, e.EventObj.ClientY);
                }
            }
            catch { }
        }
        /// <summary>
        /// Records the word at the click point, the same way as on mouse move.
        /// </summary>
        void m_docelemevents_elemonclick(object sender, HTMLElementEventArgs e)
        {
            try
            {

                if (e.EventObj != null && e.EventObj.SrcElement != null &&
                                !string.IsNullOrEmpty(e.EventObj.SrcElement.tagName))
                {
                    m_wordunder = htmledit.GetWordUnderMouse(e.EventObj.ClientX, e.EventObj.ClientY);
                }
            }
            catch { }
        }
        /// <summary>
        /// Records the reference and word at the right-click point for the popup menu's commands.
        /// </summary>
        void m_docelemevents_elemoncontextmenu(object sender, HTMLElementEventArgs e)
        {
            try
            {
                if (e.EventObj != null && e.EventObj.SrcElement != null && !string.IsNullOrEmpty(e.EventObj.SrcElement.tagName))
                {
                    // Cleared first, so right-clicking an element without a BibleReference
                    // attribute doesn't leave the previous reference behind.
                    m_bibleReferenceUnderMouse = "";
                    IHTMLElement el = e.EventObj.SrcElement;
                    if (el != null)
                    {
                        object o = el.getAttribute("BibleReference", 0);
                        if (o != null)
                            m_bibleReferenceUnderMouse = o.ToString();
                    }

                    m_wordunder = htmledit.GetWordUnderMouse(e.EventObj.ClientX, e.EventObj.ClientY);
                }
            }
            catch { }
        }

        /// <summary>
        /// Strips brackets, commas, periods, apostrophes, semicolons and colons: "[grace]," becomes
        /// "grace" and "Lord's" becomes "Lords".
        /// </summary>
        public string WordUnderMouse
        {
            get
            {
                if (string.IsNullOrEmpty(m_wordunder) == false)
                    return m_wordunder.Replace("[", "").Replace("]", "").Replace(",", "").Replace(".", "").Replace("'", "").Replace(";", "").Replace(":", "");
                else return string.Empty;
            }
        }
        /// <summary>
        /// Parses the last right-clicked reference string; returns null when none was recorded.
        /// </summary>
        public BibleReference BibleReferenceUnderMouse
        {
            get
            {
                if (string.IsNullOrEmpty(m_bibleReferenceUnderMouse) == false)
                {
                    return BibleReference.GetBibleReference(m_bibleReferenceUnderMouse);
                }
                else return null;
            }
        }

        /// <summary>
        /// Copies the selection as HTML or plain text; an empty selection leaves the clipboard
        /// unchanged, and errors are reported.
        /// </summary>
        public virtual void Copy(TextType TextType)
        {
            try
            {
                bool isHTML = TextType == SmartParts.BaseControls.TextType.HTML;

                string selectedText = browser.GetSelectedText(true, isHTML);
                if (!string.IsNullOrEmpty(selectedText))
                    if (isHTML)
                        ClipBoardHelper.CopyHtmlToClipBoard(selectedText);
                    else
                        System.Windows.Forms.Clipboard.SetText(selectedText, TextDataFormat.Text);
            }
            catch (Exception ex) { ReportError.Show("Base HTML Copy", ex); }
        }

        /// <summary>
        /// HTML mode copies the whole document source and text mode copies the whole page text; an
        /// empty result copies nothing.
        /// </summary>
        public virtual void CopyAll(TextType TextType)
        {
            try
            {
                bool isHTML = TextType == SmartParts.BaseControls.TextType.HTML;

                string text;
                
                if (isHTML)
                {
                    text = browser.GetSource(true);
                    if (!string.IsNullOrEmpty(text))
                        ClipBoardHelper.CopyHtmlToClipBoard(text);
                }
                else
                {
                    text = browser.GetText(true);
                    if (!string.IsNullOrEmpty(text))
                        System.Windows.Forms.Clipboard.SetText(text, TextDataFormat.Text);
                }
            }
            catch (Exception ex) { ReportError.Show("CopyAll", ex); }
        }

        /// <summary>
        /// Virtual so derived views can print differently; the base version hands straight to the
        /// browser.
        /// </summary>
        public virtual void Print()
        {
            browser.Print();
        }

        public virtual void PrintPreview()
        {
            browser.PrintPreview();
        }

        /// <summary>
        /// Saves the page's plain text, not its HTML, to the chosen file and opens it with
        /// Process.Start, so the shell's association for that extension picks the program.
        /// </summary>
        public void OpenInWord()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "jpg";
            saveFileDialog1.Filter = "Word files (*.doc)|*.doc|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // With OverwritePrompt off, an existing file is replaced without asking.
            saveFileDialog1.OverwritePrompt = false;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "Save To Open";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string text = browser.GetText(true);
                    StreamWriter writer = File.CreateText(saveFileDialog1.FileName);
                    writer.Write(text);
                    writer.Close();
                    Process.Start(saveFileDialog1.FileName);
                }
                catch { XtraMessageBox.Show("Unable to save. Please check that you have enough rights to that folder.", "Error"); }
            }
        }



        /// <summary>
        /// Highlights every match with a yellow background and black text.
        /// </summary>
        public void FindAndHighlightAllInPage(string Text)
        {
            browser.FindAndHightAllInPage(Text, true, false, "yellow", "black");
        }

        #endregion
    }
}
