namespace Bible.SmartParts.Controls.NagScreen
{
    partial class NagView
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
            this.pictureBoxCD = new System.Windows.Forms.PictureBox();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblOffer = new DevExpress.XtraEditors.LabelControl();
            this.btnGetCD = new DevExpress.XtraEditors.SimpleButton();
            this.btnContinue = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCD)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCD
            // 
            this.pictureBoxCD.Image = global::Bible.SmartParts.Properties.Resources.cd;
            this.pictureBoxCD.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxCD.Name = "pictureBoxCD";
            this.pictureBoxCD.Size = new System.Drawing.Size(47, 50);
            this.pictureBoxCD.TabIndex = 0;
            this.pictureBoxCD.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Location = new System.Drawing.Point(72, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(236, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Get the $2.99 Bible Max CD!";
            // 
            // lblOffer
            // 
            this.lblOffer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOffer.Location = new System.Drawing.Point(72, 40);
            this.lblOffer.Name = "lblOffer";
            this.lblOffer.Size = new System.Drawing.Size(300, 52);
            this.lblOffer.TabIndex = 2;
            this.lblOffer.Text = "Every Bible, commentary, reference, map and book of the Download Center on one CD, " +
                "with the resources that are on the CD only. No downloads, no waiting.";
            // 
            // btnGetCD
            // 
            this.btnGetCD.Image = global::Bible.SmartParts.Properties.Resources.Web;
            this.btnGetCD.Location = new System.Drawing.Point(72, 104);
            this.btnGetCD.Name = "btnGetCD";
            this.btnGetCD.Size = new System.Drawing.Size(140, 23);
            this.btnGetCD.TabIndex = 3;
            this.btnGetCD.Text = "Get the $2.99 CD";
            this.btnGetCD.Click += new System.EventHandler(this.btnGetCD_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(232, 104);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(140, 23);
            this.btnContinue.TabIndex = 4;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // NagView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnGetCD);
            this.Controls.Add(this.lblOffer);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pictureBoxCD);
            this.Name = "NagView";
            this.Size = new System.Drawing.Size(386, 140);
            this.Load += new System.EventHandler(this.NagView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxCD;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblOffer;
        private DevExpress.XtraEditors.SimpleButton btnGetCD;
        private DevExpress.XtraEditors.SimpleButton btnContinue;
    }
}
