/*
 * Defines a view that lists Larkin chart items and shows one chart with an image string.
 */
using System;
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.LarkinCharts
{
    public interface ILarkin
    {
        void SetDisplay(List<LarkinItem> LarkinChartList);
        void ShowChart(LarkinItem Item, String Image);
    }
}
