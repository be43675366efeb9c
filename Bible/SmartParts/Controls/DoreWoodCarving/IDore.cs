/*
 * Defines a view that lists Dore items and shows one with an image string.
 */
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.DoreWoodCarving
{
    public interface IDore
    {
        void SetDisplay(List<DoreItem> DoreList);
        void ShowItem(DoreItem Item, string Image);
    }
}
