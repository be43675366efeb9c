// Stand-in for DevExpress WinForms (DevExpress.XtraTab), written from the program's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }

        public XtraTabPage Page { get; private set; }
    }

    /// <summary>A tab page; Tooltip is shown as the tab's tool tip.</summary>
    public class XtraTabPage : TabPage
    {
        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        /// <summary>The tab's picture; kept, not painted.</summary>
        public Image Image { get; set; }
    }

    /// <summary>A TabControl whose pages are XtraTabPages.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage previousPage;
        private DefaultBoolean multiLine;

        public XtraTabControl()
        {
            ShowToolTips = true;
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>True: tabs wrap onto more rows when they do not fit.</summary>
        public DefaultBoolean MultiLine
        {
            get { return multiLine; }
            set
            {
                multiLine = value;
                Multiline = value == DefaultBoolean.True;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            XtraTabPage prev = previousPage;
            previousPage = page;
            if (SelectedPageChanged != null)
            {
                SelectedPageChanged(this, new TabPageChangedEventArgs(prev, page));
            }
        }
    }
}
