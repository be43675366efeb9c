/*
 * Defines a view that lists atlas items and shows one with an image string.
 */
using System;
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.HistoricalAtlas
{
    public interface IAtlas
    {
        void SetDisplay(List<AtlasItem> AtlasList);
        void ShowItem(AtlasItem Item, String Image);
    }
}
