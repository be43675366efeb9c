using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BibleMax.Tests
{
    /// <summary>Closes each modal window (message box, dialog) that comes up while it lives, keeping them in order,
    /// with the answer given (none: as its close box does)</summary>
    public class ModalCloser : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the thread's message loop, so windows are closed only
        /// while that loop runs: in DoEvents, or inside the loop of the modal window itself.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };

        public readonly List<Form> Closed = new List<Form>();

        public ModalCloser(DialogResult answer = DialogResult.None)
        {
            timer.Tick += delegate
            {
                // A snapshot, because closing a form takes it out of OpenForms while the loop is
                // still walking the list.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal)
                    {
                        Closed.Add(form);
                        if (answer != DialogResult.None)
                            form.DialogResult = answer;
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
