/*
 * Defines a devotional view with tabs built from items. It exposes a selected date and a flag for
 * today's devotional.
 */
using System;
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.Devotionals
{
    public interface IDevotional
    {
        void SetDateTime(DateTime time);
        void CreateTab(DevotionalItem DevotionalItem);
        void SetTabTexts(List<DevotionalItem> items);
        DateTime SelectedDate { get; set; }
        bool TodayDevotionalSelected { get; set; }
    }
}
