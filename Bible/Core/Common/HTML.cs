/*
 * Writes full pages to disk and builds small HTML fragments. CreateHTMLFile wraps markup in a
 * stylesheet header, saves it under a new GUID name in a scratch folder under local application
 * data and returns a file URL with an optional anchor; the button helpers return links whose
 * targets are COMMAND: names rather than web addresses.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
namespace Bible.Core.Common
{
    public class HTML
    {
        public enum ResourceType { Bible, Ref, Com };

        public static string CreateHTMLFile(string HTML, string AdditionalURL)
        {
            string cdir = Path.Combine(FolderHelper.LocalApplicationData,"OkToDelete");
            if (!Directory.Exists(cdir))
            {
                Directory.CreateDirectory(cdir);
            }
            string file = Path.Combine(cdir, Guid.NewGuid().ToString());

            // The file encoding follows the charset the markup mentions: windows-874 if present,
            // else UTF-8, else the system default code page.
            Encoding encoding = Encoding.Default;
            if (HTML.IndexOf("windows-874") > 0) encoding = Encoding.GetEncoding("windows-874");
            else if (HTML.IndexOf("utf-8") > 0)  encoding = Encoding.UTF8;

            StreamWriter sw = new StreamWriter(file,false,encoding);

            // Write the Text file.
            using (sw)
            {
                // Style.css is referenced relatively, so it resolves against the OkToDelete folder
                // the page is saved in.
                sw.Write("<head><link rel='stylesheet' href='Style.css'></head><body>");
                sw.Write(HTML);
                sw.Write("</body></html>");
                sw.Close();
            }

            // "0" and "1" mean no anchor; any other non-empty value becomes a fragment, so "v5"
            // turns into "#v5". AdditionalURL must not be null.
            if (AdditionalURL == "0" || AdditionalURL == "1")
            {
                AdditionalURL = "";
            }

            if (!AdditionalURL.StartsWith("#") && AdditionalURL.Length > 0)
            {
                AdditionalURL = "#" + AdditionalURL;
            }

            return "file:///" + file.Replace("\\", "/").Replace(" ","%20") + AdditionalURL;
        }

        public static string CloseButtonHTML()
        {
            return @"<a href='COMMAND:CLOSE' class='nodecoration'><div class=CloseButton>Close</div></a>";
        }

        public static string MapNoticeButtonHTML()
        {
            return @"<a href='COMMAND:MAPNOTICE' class='nodecoration'><div class=MapNotice>View Bible Map for Chapter</div></a>";
        }

        /// <summary>
        /// The dir attribute flips the Back/Next layout for right-to-left text; the download link
        /// goes on its own line only when requested.
        /// </summary>
        public static string NavButtonsHTML(bool IsRightToLeft, bool ShowDownloadLink)
        {
            string dir = "Dir='ltr'";
            if (IsRightToLeft)
                dir = "Dir='rtl'";
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class=NextPreviousWrapper {0}>",dir);
            sb.AppendLine("<nowrap>");
            sb.AppendLine("<a href='COMMAND:PREVIOUS' class='nodecoration'><span class=LeftButton>Back</span></a>");
            sb.AppendLine("<a href='COMMAND:NEXT' class='nodecoration'><span class=RightButton>Next</span></a>");
            if(ShowDownloadLink)
                sb.AppendLine("<br><a href='COMMAND:DOWNLOAD' class='nodecoration'><span class=DownloadButton>Download Bibles</span></a>");
            
            sb.AppendLine("</nowrap>");
            sb.AppendLine("</div>");
            return sb.ToString();
        }

        public static string NavButtonsHTML()
        {
            return NavButtonsHTML(false, false);
        }
    }
}
