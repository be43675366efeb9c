/*
 * A fact book entry that adds no members to PictureItem.
 */
namespace Bible.SmartParts.Controls.CIAFactBook
{
    public class CIAItem : PictureItem
    {
    }
}
