/*
 * Defines a view that lists old map items and shows one with an image string.
 */
using System;
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.OldMaps
{
    public interface IOldMap
    {
        void SetDisplay(List<OldMapItem> OldMapList);
        void ShowOldMap(OldMapItem Item, String Image);
    }
}
