/*
 * Shows one DownloadItem as a hyperlink, with a label giving its language and availability over a
 * background icon. Clicking the link raises one of two global CAB event-broker publications. An
 * item that can be downloaded raises the download event, which carries the item. Any other item
 * raises the CD event, which carries no data, and subscribers elsewhere decide what follows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors; 
using Bible.SmartParts.Core.Common;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Bible.SmartParts.Controls.DownloadCenter
{
    public class DownloadLink  : XtraUserControl
    {

        /// <summary>
        /// Global publication scope means any subscriber to this topic anywhere in the application
        /// receives the event.
        /// </summary>
        [EventPublication("event://DownloadResourceEvent", PublicationScope.Global)]
        public event EventHandler<DownloadResourceArgs> OnDownload;

        [EventPublication("event://GetCDResourceEvent", PublicationScope.Global)]
        public event EventHandler OnGetCDLink;

        private LabelControl lblAbout;
        private HyperLinkEdit hlLink;
        private IContainer components = null;

        private DownloadItem downloadItem;
        

        /// <summary>
        /// Any exception thrown while disposing the components or the base control is caught and
        /// discarded.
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
            this.lblAbout = new LabelControl();
            this.hlLink = new HyperLinkEdit();
            ((ISupportInitialize)(this.hlLink.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAbout
            // 
            this.lblAbout.Location = new Point(29, 13);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new Size(136, 13);
            this.lblAbout.TabIndex = 3;
            this.lblAbout.Text = "English - Download Available";
            // 
            // hlLink
            // 
            this.hlLink.EditValue = "American Standard Version";
            this.hlLink.Location = new Point(18, -2);
            this.hlLink.Name = "hlLink";
            this.hlLink.Properties.Appearance.BackColor = Color.Transparent;
            this.hlLink.Properties.Appearance.Options.UseBackColor = true;
            this.hlLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlLink.Size = new Size(324, 18);
            this.hlLink.TabIndex = 2;
            // 
            // DownloadLink
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Bible.SmartParts.Properties.Resources.CDSmall;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.hlLink);
            this.Name = "DownloadLink";
            this.Size = new Size(345, 30);
            ((ISupportInitialize)(this.hlLink.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public DownloadLink()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Chains to the parameterless constructor so the child controls exist before they are
        /// assigned. CanDownload picks the click handler once, here, and the download handler
        /// captures Item. Example: Language "English" with CanDownload true gives the label
        /// "English - Download Available" and the download background image.
        /// </summary>
        public DownloadLink(DownloadItem Item) : this()
        {
            
            downloadItem = Item;
            // The item object itself becomes the link's edit value, and the DownloadItem property
            // returns the same object.
            hlLink.EditValue = Item;

            string linkmessage = "";
            if (!Item.CanDownload)
            {
                linkmessage = "On $2.99 CD Only";
                hlLink.OpenLink += delegate
                {
                    this.OnGetCDLink(this, EventArgs.Empty);
                };
            }
            else
            {
                linkmessage = "Download Available";
                hlLink.OpenLink += delegate
                {
                    OnDownload(this, new DownloadResourceArgs(Item));
                };
                

            }


            

            if (!Item.CanDownload)
            {
                this.BackgroundImage = Bible.SmartParts.Properties.Resources.CDSmall;
 
            }
            else
            {
                this.BackgroundImage = Bible.SmartParts.Properties.Resources.DownloadSmall;
            }

            lblAbout.Text = string.Format("{0} - {1}", Item.Language, linkmessage);


        }

        public DownloadItem DownloadItem
        {
            get { return downloadItem; }
        }

    }
}
