using System;
using System.Text;
using System.Windows.Forms;    // used for clipboard operations
using System.IO;               // used for MemoryStream

namespace Bible.Core.Common
{
    public class ClipBoardHelper
    {
        /// <summary>
        /// Puts the HTML on the clipboard in the Windows HTML format: a header of byte offsets,
        /// then a page that wraps the fragment in StartFragment and EndFragment markers.
        /// </summary>
        public static void CopyHtmlToClipBoard(string html)
        {
            try
            {
                // this suffix and preffix addition is described in the Microsoft document
                // http://msdn.microsoft.com/library/en-us/dnwue/html/workingwithms.asp

                string begin = "";
                System.Text.Encoding enc = System.Text.Encoding.UTF8;

                string start = "Version:0.9\r\nStartHTML:{0:000000}\r\nEndHTML:{1:000000}\r\nStartFragment:{2:000000}\r\nEndFragment:{3:000000}\r\n";

                string stylesheet = "<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + enc.WebName + "\">\r\n<style>" + begin + "</style>\r\n<title>HTML clipboard</title>\r\n</head>\r\n<body>\r\n<!--StartFragment-->";

                string end = "<!--EndFragment-->\r\n</body>\r\n</html>\r\n";

                // The header is measured with zeros. Each offset is padded to six digits, so the
                // length stays 89 bytes once the real numbers go in. The offsets count UTF-8
                // bytes, not characters, and must stay under 1,000,000.
                int prefixLen = enc.GetByteCount(String.Format(start, 0, 0, 0, 0));
                int stylesheetLen = enc.GetByteCount(stylesheet);
                int htmlLen = enc.GetByteCount(html);
                int endLen = enc.GetByteCount(end);

                string prefix = String.Format(start,
                                prefixLen,
                                prefixLen + stylesheetLen + htmlLen + endLen,
                                prefixLen + stylesheetLen,
                                prefixLen + stylesheetLen + htmlLen);

                // build the entire html code string ensuring we delimit the startfragment
                string htmlCopy = prefix + stylesheet + html + end;

                // create a dataobject and set our Html string
                DataObject dataObject = new DataObject();
                // Set as bytes in the same UTF-8 that the offsets were counted in.
                dataObject.SetData(DataFormats.Html,
                                new MemoryStream(enc.GetBytes(htmlCopy)));

                // finally set the data on the clipboard
                Clipboard.SetDataObject(dataObject, true);
            }
            catch
            {
                //Consume errors right now.
            }
        }
    }
}
