/*
 * Builds a fixed-size dialog whose caption and message both name the resource. The Yes and No
 * buttons carry their own DialogResult, so ShowDialog closes and returns Yes or No. Enter picks
 * Yes and Escape picks No.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Bible.SmartParts.Controls.AskForDownload
{
    /// <summary>
    /// Says a resource is not installed and asks whether to download it: Yes opens the Download Center (the caller does)
    /// </summary>
    public class AskForDownloadView : XtraForm
    {
        public AskForDownloadView(string Title)
        {
            Text = "Download " + Title + "?";
            ClientSize = new Size(420, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            Label lblMessage = new Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Padding = new Padding(12);
            lblMessage.Text = string.Format("{0} is not installed yet.\n\nWould you like to download it now from the Download Center?", Title);

            Button btnYes = new Button();
            btnYes.Text = "Yes";
            btnYes.DialogResult = DialogResult.Yes;
            btnYes.Location = new Point(232, 92);

            Button btnNo = new Button();
            btnNo.Text = "No";
            btnNo.DialogResult = DialogResult.No;
            btnNo.Location = new Point(322, 92);

            // The buttons are added before the label, which places them above it in z-order, so
            // the label fills the whole window underneath without hiding them.
            Controls.Add(btnYes);
            Controls.Add(btnNo);
            Controls.Add(lblMessage);
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }
    }
}
