using System;
using System.Drawing;

namespace Bible.SmartParts.Controls.OldMaps
{
    public class OldMapItem
    {
        public string Title;
        public Image Image;
        public String Details;
        public int ID;

        public override string ToString()
        {
            return Title;
        }
    }
}
