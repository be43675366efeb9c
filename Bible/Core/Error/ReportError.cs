/*
 * Shows errors to the user. The overloads fill in a default title and description and lead into
 * one method that scans the exception's message and stack trace for known texts; the first match
 * picks a set message box, for some followed by opening a download page, while painting errors are
 * dropped and anything else opens an exception view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using DevExpress.XtraEditors;

namespace Bible.Core.Error
{
    public class ReportError
    {
        public static void Show(Exception Exception)
        {
            Show("Bible Error", "Error", Exception);
        }

        public static void Show(string Description, Exception Exception)
        {
            Show("Bible Error", Description,Exception);
        }

        /// <summary>
        /// Searches the message, then the stack trace when there is one, ignoring case; Exception
        /// must not be null.
        /// </summary>
        private static bool HasText(Exception e, string Text)
        {
            if (e.Message.ToUpper().Contains(Text.ToUpper()))
            {
                return true;
            }
            else if (e.StackTrace != null && e.StackTrace.ToUpper().Contains(Text.ToUpper())) 
            {
                return true;
            }

            return false;
        }

        public static void Show(string Title, string Description, Exception Exception)
        {
            // The checks run in order and the first hit wins, so an out-of-memory error whose
            // stack mentions NativeWindow still gets the memory message.
            if (HasText(Exception, "COM class factory for component with CLSID"))
            {
                XtraMessageBox.Show("Please reboot and then install the newest version from http://readerapp.example\n\nSomething got 'jammed' in the initial install and a re-boot/re-install will fix it.", "Reboot required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Process.Start(new ProcessStartInfo("http://readerapp.example/download"));
            }
            else if (HasText(Exception,"Provider=SQLOLEDB") )
            {
                XtraMessageBox.Show("Please install Microsoft JET. Click OK to download it.");
                Process.Start(new ProcessStartInfo("http://studyhelp.example/Help/jet.aspx"));
            }
            else if (HasText(Exception,"CustomMarshalers") )
            {
                XtraMessageBox.Show("Please install Microsoft .NET 2.0. Click OK to download it.");
                Process.Start(new ProcessStartInfo("http://www.microsoft.com/downloads/details.aspx?FamilyID=0856EACB-4362-4B0D-8EDD-AAB15C5E04F5&displaylang=en"));
            }
            else if (HasText(Exception, "OutOfMemoryException") || HasText(Exception, "Attempted to read or write protected memory"))
            {
                XtraMessageBox.Show("Opps! You are out of memeory. Please reboot");
            }
            else if (HasText(Exception, "NativeWindow") || HasText(Exception, "WmPaint"))
            {
                // Errors from window painting are dropped without any message.
                return;
            }
            else
            {
                ExceptionView view = new ExceptionView(Exception, Description);
                view.Show();
            }
        }

        /// <summary>
        /// A batch of exceptions goes straight to one view, bypassing the known-text checks.
        /// </summary>
        public static void Show(List<Exception> errors)
        {
            ExceptionView view = new ExceptionView(errors);
            view.Show();
        }
    }
}
