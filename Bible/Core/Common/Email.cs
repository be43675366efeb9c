/*
 * Puts the text on the clipboard as Unicode, then opens a mailto address with no recipient through
 * the shell, whose body tells the user to paste it; any failure is reported under "Email".
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace Bible.Core.Common
{
    public class Email
    {
        public static void Send(string text)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                Clipboard.SetText(text, TextDataFormat.UnicodeText);
                sb.Append("mailto:");

                sb.AppendFormat("?body=PRESS CTRL+V Here to paste in verses");




                Process p = new Process();
                p.StartInfo.FileName = sb.ToString();
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.RedirectStandardOutput = false;
                p.Start();
                // Disposing the Process object releases only the handle; the mail program started
                // by the shell keeps running.
                p.Dispose();
            }
            catch (Exception err)
            {
                Bible.Core.Error.ReportError.Show("Email", err);
            }

        }
    }
}
