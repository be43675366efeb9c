/*
 * Defines a map view that shows map HTML in its browser. It exposes the chosen reference, book and
 * location, and it asks for an image file name.
 */
using System.Collections.Generic;
using Bible.Core.Binders;
using Bible.SmartParts.Core.Common;
using csExWB;

namespace Bible.SmartParts.Controls.GeoCodedMapsView
{
    public interface IGeoCodedMap
    {
        void SetChapterPicker(List<StringIntDataItem> list);
        void ShowMap(string HTML);
        /// <summary>
        /// Supplies the starting reference, chapter picker table and book names in one call.
        /// </summary>
        void SetDefaults(BibleReference reference, System.Data.DataTable pickerTable, List<StringIntDataItem> bookNames);
        BibleReference ChosenBibleReference { get; }
        int ChosenBookID { get; }
        int ChosenLocationID { get; }
        cEXWB Browser { get; }
        string ChosenLocationName { get; }
        string SaveImageFileName(string FileNameSuggestion);
        void WarnThereAreNoLocationForChapter();
    }
}
