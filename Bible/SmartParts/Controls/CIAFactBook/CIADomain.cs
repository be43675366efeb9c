using System.Collections.Generic;

namespace Bible.SmartParts.Controls.CIAFactBook
{
    /// <summary>
    /// The countries of the CIA World Fact Book, from maps/CIAFactBook.bix
    /// </summary>
    public class CIADomain : PictureListDomain<CIAItem>
    {
        /// <summary>
        /// The countries and their pictures are read from the file CIAFactBook.bix.
        /// </summary>
        public CIADomain()
            : base("CIAFactBook.bix")
        {
        }

        public List<CIAItem> GetList()
        {
            return ReadList();
        }

        /// <summary>
        /// ID picks one country from the same file.
        /// </summary>
        public CIAItem GetItem(int ID)
        {
            return ReadItem(ID);
        }
    }
}
