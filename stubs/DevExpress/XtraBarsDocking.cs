// Stand-in for DevExpress WinForms (DevExpress.XtraBars.Docking), written from the program's calls.
// A DockPanel is a Panel with a caption, docked on its form where its Dock says. A panel that holds
// other dock panels (a split container) shows no caption and stacks its visible children, sharing
// its room in proportion to their sizes; it hides itself when none of them is visible.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float,
        Top,
        Bottom,
        Left,
        Right,
        Fill
    }

    public enum DockVisibility
    {
        Visible,
        Hidden,
        AutoHide
    }

    /// <summary>Keeps the dock panels of a form; the designer adds them to the form itself.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        private readonly List<DockPanel> rootPanels = new List<DockPanel>();
        private readonly List<string> topZIndexControls = new List<string>();

        public DockManager()
        {
        }

        public DockManager(IContainer container)
        {
            container.Add(this);
        }

        public Control Form { get; set; }

        public List<DockPanel> RootPanels
        {
            get { return rootPanels; }
        }

        public List<string> TopZIndexControls
        {
            get { return topZIndexControls; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (Form == null)
            {
                return;
            }
            foreach (DockPanel panel in rootPanels)
            {
                if (panel.Parent == null)
                {
                    Form.Controls.Add(panel);
                }
            }
        }
    }

    public class DockPanelOptions
    {
        public DockPanelOptions()
        {
            ShowCloseButton = true;
        }

        /// <summary>
        /// Only stored: the caption this stub paints never draws a close button, whereas DevExpress
        /// shows one on a panel's caption while this option is true.
        /// </summary>
        public bool ShowCloseButton { get; set; }
    }

    /// <summary>The panel inside a DockPanel that holds its controls; it fills the panel below the caption.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20;
        private readonly DockPanelOptions options = new DockPanelOptions();
        private DockingStyle dock = DockingStyle.Float;
        private DockVisibility visibility = DockVisibility.Visible;
        private bool arranging;
        private bool? across;
        private int weight;

        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                ApplyDock();
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                // AutoHide just hides the panel in this stub, because Visible stays false for
                // anything but Visible; DevExpress instead collapses an auto-hidden panel to a tab
                // on the form's edge that slides the panel out.
                Visible = value == DockVisibility.Visible && (!HasChildPanels || AnyChildShown);
                DockPanel container = Parent as DockPanel;
                if (container != null)
                {
                    container.ChildVisibilityChanged();
                }
            }
        }

        public Guid ID { get; set; }

        public Size OriginalSize { get; set; }

        public DockPanelOptions Options
        {
            get { return options; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle area = ClientRectangle;
                if (HasChildPanels)
                {
                    return area;
                }
                return new Rectangle(area.X, area.Y + CaptionHeight, area.Width, Math.Max(0, area.Height - CaptionHeight));
            }
        }

        private bool HasChildPanels
        {
            get { return ChildPanels(false).Count > 0; }
        }

        private bool AnyChildShown
        {
            get { return ChildPanels(true).Count > 0; }
        }

        private List<DockPanel> ChildPanels(bool shownOnly)
        {
            List<DockPanel> panels = new List<DockPanel>();
            foreach (Control child in Controls)
            {
                DockPanel panel = child as DockPanel;
                if (panel != null && (!shownOnly || panel.Visibility == DockVisibility.Visible))
                {
                    panels.Add(panel);
                }
            }
            return panels;
        }

        private void ChildVisibilityChanged()
        {
            if (visibility == DockVisibility.Visible)
            {
                Visible = AnyChildShown;
            }
            PerformLayout();
        }

        private void ApplyDock()
        {
            if (Parent is DockPanel)
            {
                base.Dock = DockStyle.None;
                return;
            }
            switch (dock)
            {
                case DockingStyle.Top:
                    base.Dock = DockStyle.Top;
                    break;
                case DockingStyle.Bottom:
                    base.Dock = DockStyle.Bottom;
                    break;
                case DockingStyle.Left:
                    base.Dock = DockStyle.Left;
                    break;
                case DockingStyle.Right:
                    base.Dock = DockStyle.Right;
                    break;
                case DockingStyle.Fill:
                    base.Dock = DockStyle.Fill;
                    break;
                // Float lands here and leaves the panel undocked, wherever its Bounds put it on
                // its parent; DevExpress instead moves a floating panel into a separate floating
                // window of its own.
                default:
                    base.Dock = DockStyle.None;
                    break;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ApplyDock();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockPanel)
            {
                ChildVisibilityChanged();
            }
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>Stacks the shown child panels along the axis they were laid out on.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<DockPanel> panels = ChildPanels(true);
            if (arranging || panels.Count == 0)
            {
                return;
            }
            arranging = true;
            try
            {
                List<DockPanel> all = ChildPanels(false);
                if (across == null && all.Count > 1)
                {
                    across = all[0].Top == all[1].Top && all[0].Left != all[1].Left;
                }
                bool sideBySide = across == true;
                Rectangle area = DisplayRectangle;
                int total = 0;
                foreach (DockPanel panel in panels)
                {
                    if (panel.weight == 0)
                    {
                        panel.weight = Math.Max(1, sideBySide ? panel.Width : panel.Height);
                    }
                    total += panel.weight;
                }
                int room = sideBySide ? area.Width : area.Height;
                int offset = 0;
                for (int i = 0; i < panels.Count; i++)
                {
                    int length = i == panels.Count - 1 ? room - offset : (int)((long)room * panels[i].weight / total);
                    if (sideBySide)
                    {
                        panels[i].Bounds = new Rectangle(area.X + offset, area.Y, length, area.Height);
                    }
                    else
                    {
                        panels[i].Bounds = new Rectangle(area.X, area.Y + offset, area.Width, length);
                    }
                    offset += length;
                }
            }
            finally
            {
                arranging = false;
            }
        }

        /// <summary>Paints the caption bar with the panel's Text.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HasChildPanels)
            {
                return;
            }
            Rectangle caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            using (Brush back = new SolidBrush(SystemColors.ActiveCaption))
            {
                e.Graphics.FillRectangle(back, caption);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, caption.Width - 8, CaptionHeight),
                SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
