/*
 * Defines a view that lists CIA items and shows one item with an image string.
 */
using System;
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.CIAFactBook
{
    public interface ICIA
    {
        void SetDisplay(List<CIAItem> CIAList);
        void ShowItem(CIAItem Item, String Image);
    }
}
