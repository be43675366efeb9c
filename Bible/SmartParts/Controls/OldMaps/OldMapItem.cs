/*
 * A picture item from OldMaps.bix that adds nothing to PictureItem.
 */
namespace Bible.SmartParts.Controls.OldMaps
{
    public class OldMapItem : PictureItem
    {
    }
}
