using System;
using System.Drawing;
using System.IO;
using System.Media;

namespace Bible.SmartParts.Controls.HistoricalAtlas
{
    public class AtlasItem
    {
        public string Title;
        public Image Image;
        public String Details;
        public int ID;

        public void SaveToDesktop()
        {
            try
            {
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string f = Path.Combine(desktop, Title + ".doc");
                string p = Path.Combine(desktop, Title + ".jpg");
                Image.Save(p);
                StreamWriter sw = File.CreateText(f);
                sw.Write(Title + "\n" + Details);
                sw.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to Save", ex);
            }
        }

        public override string ToString()
        {
            return Title;
        }
    }

    
}
