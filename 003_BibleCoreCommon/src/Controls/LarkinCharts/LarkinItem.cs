using System;
using System.Drawing;

namespace Bible.SmartParts.Controls.LarkinCharts
{
    public class LarkinItem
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
