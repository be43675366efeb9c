// Stand-in for DevExpress WinForms (DevExpress.XtraTab), written from the program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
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

    /// <summary>The pages of an XtraTabControl, in tab order (the TabControl's own pages).</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly TabControl.TabPageCollection pages;

        internal XtraTabPageCollection(TabControl.TabPageCollection pages)
        {
            this.pages = pages;
        }

        public int Count
        {
            get { return pages.Count; }
        }

        public XtraTabPage this[int index]
        {
            get { return (XtraTabPage)pages[index]; }
        }

        public void Add(XtraTabPage page)
        {
            pages.Add(page);
        }

        public void AddRange(XtraTabPage[] newPages)
        {
            foreach (XtraTabPage page in newPages)
            {
                pages.Add(page);
            }
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            foreach (TabPage page in pages)
            {
                yield return (XtraTabPage)page;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A TabControl whose pages are XtraTabPages. Selecting a page from code raises SelectedPageChanged
    /// (and SelectedIndexChanged) also before the control is shown, as DevExpress does.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection tabPages;
        private XtraTabPage previousPage;
        private DefaultBoolean multiLine;
        private bool selectionRaised;

        public XtraTabControl()
        {
            ShowToolTips = true;
            tabPages = new XtraTabPageCollection(base.TabPages);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public new XtraTabPageCollection TabPages
        {
            get { return tabPages; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectPage(delegate { SelectedTab = value; }); }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectPage(delegate { SelectedIndex = value; }); }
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
            selectionRaised = true;
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            XtraTabPage prev = previousPage;
            if (page == prev)
            {
                return;
            }
            previousPage = page;
            if (SelectedPageChanged != null)
            {
                SelectedPageChanged(this, new TabPageChangedEventArgs(prev, page));
            }
        }

        /// <summary>Makes the selection and raises the change when Windows Forms did not (before the handle exists).</summary>
        private void SelectPage(Action select)
        {
            XtraTabPage before = SelectedTabPage;
            selectionRaised = false;
            select();
            if (!selectionRaised && SelectedTabPage != before)
            {
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }
    }
}
