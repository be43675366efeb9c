/*
 * A chart entry, adding nothing to the PictureItem it inherits.
 */
namespace Bible.SmartParts.Controls.LarkinCharts
{
    public class LarkinItem : PictureItem
    {
    }
}
