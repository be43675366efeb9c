/*
 * Collects an email address for free registration. On OK or Enter, a valid address is typed into a
 * signup form in an off-screen embedded browser and submitted. It is also saved to personal
 * settings and sent to a registration web service on a background worker, and a marker file
 * records the registration. When the worker finishes, any error is shown as ignorable and the
 * hosting form closes.
 */
using System;
using System.Windows.Forms;
using Bible.Core.CommonUI.BaseControls;
using Bible.Core.CommonUI.CAB;
using Bible.SmartParts.Controls.Devotionals;
using Bible.Core.Properties;
using Bible.WebService.RegisterUser;
using Bible.Core.Common;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.IO;

namespace Bible.SmartParts.Controls.RegisterProgram
{
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public partial class RegisterProgramView : BibleUserControl, IRegisterProgram
    {
        private RegisterProgramPresenter presenter;
        private RegisterProgramWorkItem workItem;

        public RegisterProgramView()
        {
            InitializeComponent();
        }

        private void DevotionalView_Load(object sender, EventArgs e)
        {
            try
            {
                // Moves the browser out of sight so the signup page loads without being shown.
                wbSignup.Left = -500;
                presenter.OnViewReady();
                wbSignup.Navigate2(Bible.Core.Common.Config.EmmaSignUp);
                txtEmail.Focus();
            }
            catch (Exception exp)
            {
            }
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public RegisterProgramPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public RegisterProgramWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Process();
        }
        private void Process()
        {
            // Invalid syntax shows the red label and stops before anything is sent or saved; a
            // valid entry hides any earlier warning.
            var v = new EmailSyntaxValidator(txtEmail.Text, true);
            lblInvalid.Visible = false;
            if (!v.IsValid)
            {
                lblInvalid.Visible = true;
                return;
            }

            try
            {
                // Fills the field named emma_member_email and submits the form named signup; a
                // failure is reported, but registration still continues.
                wbSignup.AutomationTask_PerformEnterData("emma_member_email", this.txtEmail.Text);
                wbSignup.AutomationTask_PerformSubmitForm("signup");
            }
            catch (Exception exc)
            {
                Bible.Core.Error.ReportError.Show("Unable to contact register server, that's ok though. Enjoy the program!", exc);
            }

            PersonalInfoSettings.Default.Email = this.txtEmail.Text;

            progressBar.Visible = true;
            btnOK.Enabled = false;
            btnOK.Text = "Working";

            // Runs the service call off the UI thread; OK stays disabled and reads Working until
            // the completion handler closes the form.
            BackgroundWorker bw = new BackgroundWorker();
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerAsync(txtEmail.Text);

            // Runs right after the worker starts, so the marker file is written whether or not the
            // service call succeeds.
            CreateFileRepresentingTheRegistrationWasDone();
        }

        private void CreateFileRepresentingTheRegistrationWasDone()
        {
            try
            {
                // Writes the email only when no marker exists, so an earlier file is kept.
                if (!File.Exists(FolderHelper.RegoFileLocation))
                {
                    StreamWriter sw = File.CreateText(FolderHelper.RegoFileLocation);
                    sw.Write(PersonalInfoSettings.Default.Email);
                    sw.Close();
                }
            }
            catch {}
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var v = e.Argument as string;
                RegisterWeb rw = new RegisterWeb();
                rw.AddCustomerTrialHelper(v.Trim());
                e.Result = null;
            }
            catch (Exception exc)
            {
                // The exception is returned as the result rather than thrown, so the completion
                // handler can display it.
                e.Result = exc;
            }
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                if (e.Result is Exception)
                {
                    if (e.Result != null)
                    {
                        string msg = (e.Result as Exception).Message;
                        // Replaces the server host name in the error text with a generic phrase.
                        msg = msg.Replace("evbelix.com", "registration server");
                        XtraMessageBox.Show("You can ignore this.\n\n" + msg, "Internet Not Connected");
                    }
                }
            }

            // Closes the containing form, if there is one, after both success and failure.
            if (base.FindForm() != null)
                base.FindForm().Close();
        }

        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) this.Process();
        }
    }
}
