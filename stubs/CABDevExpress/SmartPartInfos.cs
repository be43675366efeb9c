// Stand-in for CABDevExpress (smart part infos), written from the program's calls.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace CABDevExpress.SmartPartInfos
{
    /// <summary>How an XtraTabWorkspace shows a smart part: its tab's text (Title), tool tip and image.</summary>
    public class XtraTabSmartPartInfo : SmartPartInfo
    {
        public XtraTabSmartPartInfo()
        {
        }

        public XtraTabSmartPartInfo(string title, string description)
            : base(title, description)
        {
        }

        public string Tooltip { get; set; }

        public Image Image { get; set; }
    }

    /// <summary>How an XtraWindowWorkspace shows a smart part: its window (caption is the Title).</summary>
    public class XtraWindowSmartPartInfo : SmartPartInfo
    {
        public XtraWindowSmartPartInfo()
        {
            ControlBox = true;
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.WindowsDefaultLocation;
        }

        /// <summary>The form's Name.</summary>
        public string Name { get; set; }

        /// <summary>How the smart part sits in the form.</summary>
        public DockStyle Dock { get; set; }

        public FormStartPosition StartPosition { get; set; }

        public FormWindowState WindowState { get; set; }

        public bool ControlBox { get; set; }

        public bool ShowInTaskbar { get; set; }

        public Icon Icon { get; set; }

        /// <summary>Shows the form with ShowDialog.</summary>
        public bool Modal { get; set; }

        /// <summary>The form's width; 0 sizes the form to the smart part.</summary>
        public int Width { get; set; }

        /// <summary>The form's height; 0 sizes the form to the smart part.</summary>
        public int Height { get; set; }
    }
}
