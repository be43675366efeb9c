namespace Bible.SmartParts.Controls.HolyLand
{
    partial class HolyLandView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstAlbums = new DevExpress.XtraEditors.ListBoxControl();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.lblPicture = new System.Windows.Forms.Label();
            this.scrollThumbnails = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlbums)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.lstAlbums);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.picMain);
            this.splitContainerControl.Panel2.Controls.Add(this.lblPicture);
            this.splitContainerControl.Panel2.Controls.Add(this.scrollThumbnails);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(670, 492);
            this.splitContainerControl.SplitterPosition = 160;
            this.splitContainerControl.TabIndex = 0;
            this.splitContainerControl.Text = "splitContainerControl";
            // 
            // lstAlbums
            // 
            this.lstAlbums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAlbums.Location = new System.Drawing.Point(0, 0);
            this.lstAlbums.Name = "lstAlbums";
            this.lstAlbums.Size = new System.Drawing.Size(156, 488);
            this.lstAlbums.TabIndex = 0;
            this.lstAlbums.SelectedIndexChanged += new System.EventHandler(this.lstAlbums_SelectedIndexChanged);
            // 
            // picMain
            // 
            this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMain.Location = new System.Drawing.Point(0, 20);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(500, 352);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMain.TabIndex = 1;
            this.picMain.TabStop = false;
            // 
            // lblPicture
            // 
            this.lblPicture.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPicture.Location = new System.Drawing.Point(0, 0);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(500, 20);
            this.lblPicture.TabIndex = 2;
            this.lblPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // scrollThumbnails
            // 
            this.scrollThumbnails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.scrollThumbnails.Location = new System.Drawing.Point(0, 372);
            this.scrollThumbnails.Name = "scrollThumbnails";
            this.scrollThumbnails.Size = new System.Drawing.Size(500, 116);
            this.scrollThumbnails.TabIndex = 3;
            // 
            // HolyLandView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Name = "HolyLandView";
            this.Size = new System.Drawing.Size(670, 492);
            this.Load += new System.EventHandler(this.HolyLandView_Load);
            this.Resize += new System.EventHandler(this.HolyLandView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAlbums)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraEditors.ListBoxControl lstAlbums;
        private System.Windows.Forms.PictureBox picMain;
        private System.Windows.Forms.Label lblPicture;
        private DevExpress.XtraEditors.XtraScrollableControl scrollThumbnails;
    }
}
