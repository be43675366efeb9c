/*
 * Reads Larkin chart items through the PictureListDomain base, bound to the file name passed to
 * its constructor: GetList returns all of them and GetItem returns the one with a given ID.
 */
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.LarkinCharts
{
    /// <summary>
    /// Clarence Larkin's charts, from maps/CharlesLarkinCharts.bix
    /// </summary>
    public class LarkinDomain : PictureListDomain<LarkinItem>
    {
        public LarkinDomain()
            : base("CharlesLarkinCharts.bix")
        {
        }

        public List<LarkinItem> GetList()
        {
            return ReadList();
        }

        public LarkinItem GetItem(int ID)
        {
            return ReadItem(ID);
        }
    }
}
