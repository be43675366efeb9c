using System;
using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.Devotionals
{
    /// <summary>
    /// Fills one tab per devotional and redraws every tab whenever the date or the kind of reading
    /// changes.
    /// </summary>
    public class DevotionalPresenter : Presenter<IDevotional>
    {
        //injection
        private DevotionalDomain domain;
        private DevotionalWorkItem devotionalWorkItem;

        /// <summary>
        /// One tab per devotional, showing the reading of the day the work item was opened on
        /// </summary>
        public override void OnViewReady()
        {
            // Tabs follow the order of Domain.Items, which SetTabTexts is also given.
            foreach (DevotionalItem item in Domain.Items)
                View.CreateTab(item);

            View.TodayDevotionalSelected = true;
            View.SetDateTime(DevotionalWorkItem.ChosenDate);
            ShowReadings();
        }

        [Dependency]
        public DevotionalDomain Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        [ServiceDependency]
        public DevotionalWorkItem DevotionalWorkItem
        {
            get { return devotionalWorkItem; }
            set { devotionalWorkItem = value; }
        }

        #region Commands

        /// <summary>
        /// Both commands redraw all tabs, since either one changes what every devotional shows.
        /// </summary>
        [CommandHandler("command://CommandDevotional.DateSelected")]
        public void OnDateSelected(object sender, EventArgs e)
        {
            ShowReadings();
        }

        [CommandHandler("command://CommandDevotional.TypeOfDateInfo")]
        public void OnTypeOfDateInfo(object sender, EventArgs e)
        {
            ShowReadings();
        }

        #endregion

        /// <summary>
        /// Each tab shows its devotional's reading of the chosen day, or of that day's week
        /// </summary>
        private void ShowReadings()
        {
            View.SetTabTexts(Domain.Items);
        }
    }
}
