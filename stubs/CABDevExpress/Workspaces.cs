// Stand-in for CABDevExpress (workspaces), written from the program's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CABDevExpress.SmartPartInfos;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace CABDevExpress.Workspaces
{
    /// <summary>Shows each smart part on its own tab page; selecting a tab activates its smart part.</summary>
    public class XtraTabWorkspace : XtraTabControl, IWorkspace
    {
        private readonly Dictionary<Control, XtraTabPage> pages = new Dictionary<Control, XtraTabPage>();
        private object activated;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        /// <summary>The smart part on the selected tab.</summary>
        public object ActiveSmartPart
        {
            get { return SmartPartOn(SelectedTab); }
        }

        /// <summary>The smart parts in tab order.</summary>
        public ReadOnlyCollection<object> SmartParts
        {
            get
            {
                List<object> list = new List<object>();
                foreach (TabPage page in Pages)
                {
                    object smartPart = SmartPartOn(page);
                    if (smartPart != null)
                    {
                        list.Add(smartPart);
                    }
                }
                return list.AsReadOnly();
            }
        }

        public void Show(object smartPart)
        {
            Show(smartPart, null);
        }

        /// <summary>Adds a tab page for the smart part (titled from the info) and selects it.</summary>
        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            Control control = smartPart as Control;
            if (control == null)
            {
                throw new ArgumentException("A smart part must be a Control.", "smartPart");
            }
            XtraTabPage page;
            if (!pages.TryGetValue(control, out page))
            {
                WorkItem.AddShown(this, control);
                page = new XtraTabPage();
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                pages.Add(control, page);
                Apply(page, smartPartInfo);
                Pages.Add(page);
            }
            else if (smartPartInfo != null)
            {
                Apply(page, smartPartInfo);
            }
            Activate(control);
        }

        public void Activate(object smartPart)
        {
            SelectedTabPage = PageOf(smartPart);
            RaiseActivated(smartPart);
        }

        /// <summary>Selects another tab when the smart part's tab is the selected one.</summary>
        public void Hide(object smartPart)
        {
            XtraTabPage page = PageOf(smartPart);
            if (SelectedTab == page && Pages.Count > 1)
            {
                // SelectedTab and SelectedIndex here, and in ActiveSmartPart, are WinForms
                // TabControl members; on the real XtraTabControl the matching members are
                // SelectedTabPage and SelectedTabPageIndex.
                SelectedIndex = Pages.IndexOf(page) == 0 ? 1 : 0;
            }
        }

        /// <summary>Removes the smart part's tab page, unless a SmartPartClosing handler cancels.</summary>
        public void Close(object smartPart)
        {
            XtraTabPage page = PageOf(smartPart);
            WorkspaceCancelEventArgs e = new WorkspaceCancelEventArgs(smartPart);
            if (SmartPartClosing != null)
            {
                SmartPartClosing(this, e);
            }
            if (e.Cancel)
            {
                return;
            }
            Control control = (Control)smartPart;
            pages.Remove(control);
            page.Controls.Remove(control);
            Pages.Remove(page);
            page.Dispose();
            if (activated == smartPart)
            {
                activated = null;
            }
            RaiseActivated(ActiveSmartPart);
        }

        /// <summary>
        /// This override uses the WinForms TabControl hook; the real XtraTabControl reports a
        /// change of page through its SelectedPageChanged event instead.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseActivated(ActiveSmartPart);
        }

        /// <summary>The WinForms page collection (whatever TabPages the DevExpress stand-in exposes).</summary>
        private TabControl.TabPageCollection Pages
        {
            get { return ((TabControl)this).TabPages; }
        }

        private static void Apply(XtraTabPage page, ISmartPartInfo info)
        {
            page.Text = info == null ? string.Empty : info.Title ?? string.Empty;
            XtraTabSmartPartInfo tab = info as XtraTabSmartPartInfo;
            if (tab != null)
            {
                page.Tooltip = tab.Tooltip;
                page.Image = tab.Image;
            }
        }

        private void RaiseActivated(object smartPart)
        {
            if (smartPart != null && smartPart != activated)
            {
                activated = smartPart;
                if (SmartPartActivated != null)
                {
                    SmartPartActivated(this, new WorkspaceEventArgs(smartPart));
                }
            }
        }

        private object SmartPartOn(TabPage page)
        {
            foreach (KeyValuePair<Control, XtraTabPage> pair in pages)
            {
                if (pair.Value == page)
                {
                    return pair.Key;
                }
            }
            return null;
        }

        private XtraTabPage PageOf(object smartPart)
        {
            XtraTabPage page;
            Control control = smartPart as Control;
            if (control == null || !pages.TryGetValue(control, out page))
            {
                throw new ArgumentException("The smart part is not shown in this workspace.", "smartPart");
            }
            return page;
        }
    }

    /// <summary>Shows each smart part in its own XtraForm, set from an XtraWindowSmartPartInfo.</summary>
    public class XtraWindowWorkspace : IWorkspace
    {
        private readonly List<Control> smartParts = new List<Control>();
        private readonly Dictionary<Control, XtraForm> windows = new Dictionary<Control, XtraForm>();
        private object active;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public object ActiveSmartPart
        {
            get { return active; }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return smartParts.ConvertAll(c => (object)c).AsReadOnly(); }
        }

        public void Show(object smartPart)
        {
            Show(smartPart, null);
        }

        /// <summary>Opens a window holding the smart part; a Modal one is shown with ShowDialog and disposed when closed.</summary>
        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            Control control = smartPart as Control;
            if (control == null)
            {
                throw new ArgumentException("A smart part must be a Control.", "smartPart");
            }
            if (windows.ContainsKey(control))
            {
                Activate(control);
                return;
            }
            WorkItem.AddShown(this, control);
            XtraWindowSmartPartInfo info = smartPartInfo as XtraWindowSmartPartInfo ?? new XtraWindowSmartPartInfo();
            XtraForm form = new XtraForm();
            form.Text = smartPartInfo == null ? string.Empty : smartPartInfo.Title ?? string.Empty;
            form.Name = info.Name ?? string.Empty;
            form.ControlBox = info.ControlBox;
            form.ShowInTaskbar = info.ShowInTaskbar;
            form.StartPosition = info.StartPosition;
            if (info.Icon != null)
            {
                form.Icon = info.Icon;
            }
            form.ClientSize = control.Size;
            if (info.Width > 0)
            {
                form.Width = info.Width;
            }
            if (info.Height > 0)
            {
                form.Height = info.Height;
            }
            form.WindowState = info.WindowState;
            control.Dock = info.Dock;
            form.Controls.Add(control);
            form.Activated += delegate { SetActive(control); };
            form.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                WorkspaceCancelEventArgs closing = new WorkspaceCancelEventArgs(control);
                if (SmartPartClosing != null)
                {
                    SmartPartClosing(this, closing);
                }
                e.Cancel = closing.Cancel;
            };
            form.FormClosed += delegate
            {
                smartParts.Remove(control);
                windows.Remove(control);
                if (active == control)
                {
                    active = null;
                }
            };
            smartParts.Add(control);
            windows.Add(control, form);
            SetActive(control);
            if (info.Modal)
            {
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                form.Show();
            }
        }

        public void Activate(object smartPart)
        {
            WindowOf(smartPart).Activate();
            SetActive(smartPart);
        }

        public void Hide(object smartPart)
        {
            WindowOf(smartPart).Hide();
        }

        /// <summary>Closes the smart part's window.</summary>
        public void Close(object smartPart)
        {
            WindowOf(smartPart).Close();
        }

        private void SetActive(object smartPart)
        {
            if (active != smartPart)
            {
                active = smartPart;
                if (SmartPartActivated != null)
                {
                    SmartPartActivated(this, new WorkspaceEventArgs(smartPart));
                }
            }
        }

        private XtraForm WindowOf(object smartPart)
        {
            XtraForm form;
            Control control = smartPart as Control;
            if (control == null || !windows.TryGetValue(control, out form))
            {
                throw new ArgumentException("The smart part is not shown in this workspace.", "smartPart");
            }
            return form;
        }
    }
}
