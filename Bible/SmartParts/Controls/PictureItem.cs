using System;
using System.Drawing;

namespace Bible.SmartParts.Controls
{
    /// <summary>
    /// A titled picture with its text, as a maps/ resource holds it
    /// </summary>
    public class PictureItem
    {
        public string Title;
        public Image Image;
        public String Details;
        public int ID;

        /// <summary>
        /// A control that shows the item displays its title.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
