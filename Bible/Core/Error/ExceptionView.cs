/*
 * Builds a plain window with a read-only, scrollable text box that holds an error report, plus a
 * Close button. The two public constructors take either one error with a caption or a list of
 * errors. They turn it into report text through RenderExceptionText and hand that to the private
 * constructor, which sets the title and the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Bible.Core.Error
{
    /// <summary>
    /// A window showing the full report of one or more errors
    /// </summary>
    public class ExceptionView : XtraForm
    {
        public ExceptionView(Exception Error, string Description)
            : this(Description, RenderExceptionText.GetExceptionText(Error))
        {
        }

        public ExceptionView(List<Exception> Errors)
            : this("Errors", RenderExceptionText.GetExceptionText(Errors))
        {
        }

        private ExceptionView(string Description, string Report)
        {
            Text = AppConfigName() + " Error: " + Description;
            Size = new Size(700, 500);
            StartPosition = FormStartPosition.CenterScreen;

            TextBox txtReport = new TextBox();
            txtReport.Multiline = true;
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.Dock = DockStyle.Fill;
            txtReport.Text = Report;

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Click += delegate { Close(); };

            // The filling text box is added before the bottom-docked button, so docking gives the
            // button its strip first and the text box takes the rest.
            Controls.Add(txtReport);
            Controls.Add(btnClose);
        }

        private static string AppConfigName()
        {
            return Bible.Constants.AppConfigNames.ApplicationName();
        }
    }
}
