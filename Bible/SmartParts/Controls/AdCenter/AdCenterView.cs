/*
 * Hosts an HTML view that fills the control and uses a popup menu as its context menu, acting as
 * the view half of a presenter pair. When the presenter is injected, its setter points the
 * presenter back at this view. On load, outside the designer, browser download options are set and
 * then the presenter is told the view is ready. The public methods pass HTML, local-file HTML,
 * URLs and search terms straight to the HTML view.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Practices.ObjectBuilder;
using Bible.SmartParts;
using DevExpress.XtraBars;
using IfacesEnumsStructsClasses;
using Bible.Core.CommonUI.Interfaces;

namespace Bible.SmartParts.Controls.AdCenter
{
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public partial class AdCenterView : XtraUserControl, IAdCenter
    {
        #region properties
        BaseControls.HTMLBaseView htmlView;
        PopupMenu popupMenuAd;
        /// <summary>
        /// Any exception thrown while releasing the components or the base control is swallowed, so
        /// disposal does not throw to the caller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception) { }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.htmlView = new Bible.SmartParts.BaseControls.HTMLBaseView();
            this.popupMenuAd = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAd)).BeginInit();
            this.SuspendLayout();
            this.htmlView.ContextMenuPopupBible = this.popupMenuAd;
            this.htmlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlView.Location = new System.Drawing.Point(0, 0);
            this.htmlView.Name = "htmlView";
            this.htmlView.Size = new System.Drawing.Size(633, 472);
            this.htmlView.TabIndex = 0;
            this.popupMenuAd.Name = "popupMenuAd";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.htmlView);
            this.Name = "AdCenterView";
            this.Size = new System.Drawing.Size(633, 472);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAd)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public AdCenterView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Load also fires inside the Visual Studio designer; returning here keeps the browser
            // setup and the presenter call out of design time.
            if (DesignMode)
                return;
            // The download options are set before the presenter is notified, so they already apply
            // to anything it loads in response.
            AllowFullBrowser();
            Presenter.OnViewReady();
        }

        private void AllowFullBrowser()
        {
            htmlView.AllowAllNavigation = true;
            htmlView.browser.DownloadActiveX= false; 
            htmlView.browser.DownloadFrames = true;
            htmlView.browser.DownloadImages = true;
            htmlView.browser.DownloadScripts = true;
            htmlView.browser.DownloadSounds = false;
        }
        #endregion

        #region Events Raised By Presenter
        AdCenterPresenter presenter;
        AdCenterWorkItem workItem;

        [Dependency]
        public AdCenterPresenter Presenter
        {
            get { return presenter; }
            // The setter also sets the presenter's View, so the two are linked as soon as the
            // container injects the presenter.
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }
        #endregion

        #region Methods
        [Dependency]
        public AdCenterWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion
        public void LoadHtmlIntoBrowser(string HTML)
        {
            htmlView.LoadHtmlIntoBrowser(HTML);

        }

        public void LoadHtmlIntoBrowserViaLocalFile(string HTML)
        {
            htmlView.LoadHtmlIntoBrowserViaLocalFile(HTML);

        }

        public void Navigate(string URL)
        {
            htmlView.Navigate(URL);
        }

        public void HighlightSearchResults(string SearchTerm)
        {
            htmlView.FindAndHighlightAllInPage(SearchTerm);
        }
    }
}
