/*
 * Shows devotional readings in tabs for a chosen day or week, with a date picker, a Day/Week combo
 * and print, copy and close buttons. On load the injected presenter makes one tab per devotional
 * through CreateTab, sets the date and mode, and fills the tabs through SetTabTexts. After that, a
 * change to either editor raises a work item command, and the presenter answers it by refilling
 * the tabs. The readings dictionary ties each devotional to the HTML view inside its tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bible.Core.CommonUI.BaseControls;
using Bible.SmartParts.BaseControls;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.Devotionals
{
    [SmartPart]
    public partial class DevotionalView : BibleUserControl, IDevotional
    {
        /// <summary>
        /// These strings fill the combo and are also the values TodayDevotionalSelected reads and
        /// writes, so both uses must match.
        /// </summary>
        private const string ShowDay = "Day";
        private const string ShowWeek = "Week";

        /// <summary>
        /// Only CreateTab fills this, and Dictionary.Add throws if the same devotional is passed in
        /// twice.
        /// </summary>
        private readonly Dictionary<DevotionalItem, HTMLBaseView> readings = new Dictionary<DevotionalItem, HTMLBaseView>();

        #region Construction

        public DevotionalView()
        {
            InitializeComponent();
            repTypeOfDate.Items.Add(ShowDay);
            repTypeOfDate.Items.Add(ShowWeek);
        }

        #endregion

        #region Event Handlers

        private void DevotionalView_Load(object sender, EventArgs e)
        {
            VisibilityOfButtons();
            // The presenter builds the tabs and sets the date and mode before the commands are
            // wired, so those first value changes do not run the commands and reload every tab a
            // second time.
            presenter.OnViewReady();
            WireUpCommands();
        }

        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The close button is hidden by VisibilityOfButtons in the other case.
            if (IsFormContainerAWorkSpace)
                FindForm().Close();
        }

        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This is null when no tab is selected or the tab holds no HTML view, and then nothing
            // is printed.
            HTMLBaseView html = ActiveReading;
            if (html != null)
                html.Print();
        }

        private void btnCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            HTMLBaseView html = ActiveReading;
            if (html != null)
                html.Copy(TextType.Text);
        }

        #endregion

        #region Methods

        private void VisibilityOfButtons()
        {
            if (!IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        private void WireUpCommands()
        {
            // Both editors raise their commands on EditValueChanged, and the presenter handles
            // each command by refilling every tab.
            workItem.Commands["command://CommandDevotional.DateSelected"].AddInvoker(txtDate, "EditValueChanged");
            workItem.Commands["command://CommandDevotional.TypeOfDateInfo"].AddInvoker(cboTypeOfDate, "EditValueChanged");
        }

        private HTMLBaseView ActiveReading
        {
            get
            {
                // Only the first control of the selected page is checked, because CreateTab puts
                // one HTML view on each page.
                if (tabDevotionals.SelectedTabPage == null || tabDevotionals.SelectedTabPage.Controls.Count == 0)
                    return null;
                return tabDevotionals.SelectedTabPage.Controls[0] as HTMLBaseView;
            }
        }

        #endregion

        #region IDevotional Members

        public void SetDateTime(DateTime time)
        {
            SelectedDate = time;
        }

        /// <summary>
        /// A tab for the devotional, titled with its short name and its page, built into the work item (links, events)
        /// </summary>
        public void CreateTab(DevotionalItem DevotionalItem)
        {
            HTMLBaseView html = new HTMLBaseView();
            html.Dock = DockStyle.Fill;
            // Count is read before the Add below, so the names run html0, html1 and so on, one per
            // tab.
            html.Name = "html" + readings.Count;

            XtraTabPage page = new XtraTabPage();
            page.Text = DevotionalItem.ShortTitle;
            page.Tooltip = DevotionalItem.LongTitle;
            page.Controls.Add(html);
            tabDevotionals.TabPages.Add(page);

            workItem.Items.Add(html);
            readings.Add(DevotionalItem, html);

            // a page loads itself blank when its tab is first shown: show each tab once now, before the readings
            tabDevotionals.SelectedTabPage = page;
            tabDevotionals.SelectedTabPageIndex = 0;
        }

        public void SetTabTexts(List<DevotionalItem> items)
        {
            foreach (DevotionalItem item in items)
            {
                HTMLBaseView html;
                if (!readings.TryGetValue(item, out html))
                    continue;
                // Both editors are read when this runs, so a change to either one reloads every
                // tab in the mode now chosen.
                if (TodayDevotionalSelected)
                    html.LoadHtmlIntoBrowserViaLocalFile(item.GetSingleDate(SelectedDate));
                else
                    html.LoadHtmlIntoBrowserViaLocalFile(item.GetWeek(SelectedDate));
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                // A cleared or non-date value falls back to today instead of failing the cast.
                if (txtDate.EditValue is DateTime)
                    return (DateTime)txtDate.EditValue;
                return DateTime.Today;
            }
            set { txtDate.EditValue = value; }
        }

        /// <summary>
        /// True when the day's reading is shown, false for the week's
        /// </summary>
        public bool TodayDevotionalSelected
        {
            // Any value other than the exact Week string, null included, counts as day mode.
            get { return !ShowWeek.Equals(cboTypeOfDate.EditValue); }
            set { cboTypeOfDate.EditValue = value ? ShowDay : ShowWeek; }
        }

        #endregion

        #region Injected Dependencies

        private DevotionalPresenter presenter;

        [Dependency]
        public DevotionalPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                // Setting the presenter also points it back at this view, so the presenter's View
                // can be used once injection has run.
                presenter.View = this;
            }
        }

        private DevotionalWorkItem workItem;

        [Dependency]
        public DevotionalWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion
    }
}
