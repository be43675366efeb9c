namespace Bible.SmartParts.Controls.RegisterProgram
{
    public partial class RegisterProgramView : Bible.Core.CommonUI.BaseControls.BibleUserControl, IRegisterProgram
    {
        private DevExpress.XtraEditors.ListBoxControl lstVerses;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblInvalid;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
        private csExWB.cEXWB wbSignup;
        private System.ComponentModel.IContainer components = null;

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
            this.lstVerses = new DevExpress.XtraEditors.ListBoxControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblInvalid = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.wbSignup = new csExWB.cEXWB();
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lstVerses
            // 
            this.lstVerses.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstVerses.Location = new System.Drawing.Point(0, 24);
            this.lstVerses.Name = "lstVerses";
            this.lstVerses.Size = new System.Drawing.Size(68, 309);
            this.lstVerses.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(152, 129);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(10);
            this.labelControl1.Size = new System.Drawing.Size(245, 46);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Registration is free! Simply enter your email address to get a free license.";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 86);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(31, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Email: ";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(51, 83);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(176, 20);
            this.txtEmail.TabIndex = 0;
            this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmail_KeyPress);
            // 
            // lblInvalid
            // 
            this.lblInvalid.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblInvalid.Appearance.Options.UseForeColor = true;
            this.lblInvalid.Location = new System.Drawing.Point(51, 109);
            this.lblInvalid.Name = "lblInvalid";
            this.lblInvalid.Size = new System.Drawing.Size(94, 13);
            this.lblInvalid.TabIndex = 4;
            this.lblInvalid.Text = "Invalid email format";
            this.lblInvalid.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.EditValue = 0;
            this.progressBar.Location = new System.Drawing.Point(51, 105);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(176, 18);
            this.progressBar.TabIndex = 2;
            this.progressBar.Visible = false;
            // 
            // wbSignup
            // 
            this.wbSignup.Border3DEnabled = false;
            this.wbSignup.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
            this.wbSignup.DocumentTitle = "";
            this.wbSignup.DownloadActiveX = true;
            this.wbSignup.DownloadFrames = true;
            this.wbSignup.DownloadImages = true;
            this.wbSignup.DownloadJava = true;
            this.wbSignup.DownloadScripts = true;
            this.wbSignup.DownloadSounds = true;
            this.wbSignup.DownloadVideo = true;
            this.wbSignup.FileDownloadDirectory = "C:\\Users\\jdoe\\Documents\\";
            this.wbSignup.Location = new System.Drawing.Point(13, 129);
            this.wbSignup.LocationUrl = "about:blank";
            this.wbSignup.Name = "wbSignup";
            this.wbSignup.ObjectForScripting = null;
            this.wbSignup.OffLine = false;
            this.wbSignup.RegisterAsBrowser = false;
            this.wbSignup.RegisterAsDropTarget = false;
            this.wbSignup.RegisterForInternalDragDrop = true;
            this.wbSignup.ScrollBarsEnabled = true;
            this.wbSignup.SendSourceOnDocumentCompleteWBEx = false;
            this.wbSignup.Silent = false;
            this.wbSignup.Size = new System.Drawing.Size(75, 23);
            this.wbSignup.TabIndex = 5;
            this.wbSignup.Text = "cEXWB1";
            this.wbSignup.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
            this.wbSignup.UseInternalDownloadManager = true;
            this.wbSignup.WBDOCDOWNLOADCTLFLAG = 112;
            this.wbSignup.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DEFAULT;
            this.wbSignup.WBDOCHOSTUIFLAG = 262276;
            // 
            // RegisterProgramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wbSignup);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblInvalid);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnOK);
            this.Name = "RegisterProgramView";
            this.Size = new System.Drawing.Size(245, 169);
            this.Load += new System.EventHandler(this.DevotionalView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstVerses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
