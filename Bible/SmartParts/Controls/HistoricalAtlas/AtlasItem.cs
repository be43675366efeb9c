/*
 * Holds one atlas entry and can write it to the desktop as an image file plus a text file, both
 * named after the title.
 */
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
                string docFile = Path.Combine(desktop, Title + ".doc");
                string jpgFile = Path.Combine(desktop, Title + ".jpg");
                Image.Save(jpgFile);
                StreamWriter sw = File.CreateText(docFile);
                // The document holds the title, a newline, then the details; a failure in either
                // write is rethrown wrapped as Unable to Save.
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
