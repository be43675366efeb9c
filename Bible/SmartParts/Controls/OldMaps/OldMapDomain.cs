/*
 * Reads the old style maps from OldMaps.bix through PictureListDomain: the title list for the
 * picker, and one full map by ID.
 */
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.OldMaps
{
    /// <summary>
    /// The old style maps, from maps/OldMaps.bix
    /// </summary>
    public class OldMapDomain : PictureListDomain<OldMapItem>
    {
        public OldMapDomain()
            : base("OldMaps.bix")
        {
        }

        public List<OldMapItem> GetListOfOldMaps()
        {
            return ReadList();
        }

        public OldMapItem GetOldMap(int ID)
        {
            return ReadItem(ID);
        }
    }
}
