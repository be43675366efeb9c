// Stands in for the csExWB browser control (an Internet Explorer wrapper), written from the program's calls:
// the Internet Explorer interfaces, enums and the edit helper of IfacesEnumsStructsClasses that the program uses.
using System;
using System.Collections;
using System.Text;
using csExWB;

namespace IfacesEnumsStructsClasses
{
    public enum TextSizeWB
    {
        Medium = 2,
        TEXT_SIZE_MEDIUM = 2
    }

    public enum DOCHOSTUIDBLCLK
    {
        DEFAULT = 0,
        DOCHOSTUIDBLCLK_DEFAULT = 0
    }

    [Flags]
    public enum BrowserNavConstants
    {
        navNoHistory = 2,
        navNoReadFromCache = 4,
        navNoWriteToCache = 8
    }

    public enum CommandStateChangeConstants
    {
        CSC_NAVIGATEFORWARD = 1,
        CSC_NAVIGATEBACK = 2
    }

    /// <summary>The MSHTML command ids the note editor's toolbar sends through cEXWB.OleCommandExec.</summary>
    public enum MSHTML_COMMAND_IDS
    {
        IDM_COPY = 15,
        IDM_CUT = 16,
        IDM_PASTE = 26,
        IDM_PRINT = 27,
        IDM_BOLD = 52,
        IDM_ITALIC = 56,
        IDM_JUSTIFYCENTER = 57,
        IDM_JUSTIFYLEFT = 59,
        IDM_JUSTIFYRIGHT = 60,
        IDM_UNDERLINE = 63,
        IDM_ORDERLIST = 2184,
        IDM_UNORDERLIST = 2185,
        IDM_INDENT = 2186,
        IDM_OUTDENT = 2187
    }

    /// <summary>The browser object; its Document is the held document (IHTMLDocument2 and IHTMLDocument3).</summary>
    public interface IWebBrowser2
    {
        object Document { get; }
    }

    public interface IHTMLDocument2
    {
        IHTMLElementCollection all { get; }
        IHTMLElementCollection anchors { get; }
        IHTMLElement body { get; }
    }

    public interface IHTMLDocument3
    {
        IHTMLElement documentElement { get; }
        IHTMLElement getElementById(string v);
    }

    public interface IHTMLElementCollection : IEnumerable
    {
    }

    public interface IHTMLElement
    {
        string tagName { get; }
        string id { get; }
        string className { get; set; }
        string innerText { get; set; }
        string innerHTML { get; set; }
        object getAttribute(string strAttributeName, int lFlags);
        void insertAdjacentHTML(string where, string html);
        void scrollIntoView(object varargStart);
    }

    public interface IHTMLDOMNode
    {
        IHTMLDOMNode parentNode { get; }
        IHTMLDOMNode removeChild(IHTMLDOMNode oldChild);
    }

    public interface IHTMLAnchorElement
    {
        string name { get; }
    }

    /// <summary>Edits the document it is given (DOM) and reads the word under the mouse.</summary>
    public class HTMLEditHelper
    {
        public object DOM { get; set; }

        public IHTMLDocument3 Document3
        {
            get { return DOM as IHTMLDocument3; }
        }

        /// <summary>The word at the point (the browser's client coordinates of a mouse event).</summary>
        public string GetWordUnderMouse(int x, int y)
        {
            DomDocument doc = DOM as DomDocument;
            return doc != null && doc.Owner != null ? doc.Owner.WordAt(x, y) : string.Empty;
        }

        /// <summary>Appends a table of rows x cols empty cells to the body; empty or zero values are left out.</summary>
        public void AppendTable(int cols, int rows, int borderSize, string alignment, int cellPadding, int cellSpacing,
            int widthPercent, int widthPixels, string bgColor, string borderColor, string lightBorderColor, string darkBorderColor)
        {
            IHTMLDocument2 doc = DOM as IHTMLDocument2;
            if (doc == null || doc.body == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder("<table border=\"" + borderSize + "\" cellpadding=\"" + cellPadding + "\" cellspacing=\"" + cellSpacing + "\"");
            string width = widthPercent > 0 ? widthPercent + "%" : widthPixels > 0 ? widthPixels.ToString() : "";
            string[,] optional = { { "align", alignment }, { "width", width }, { "bgcolor", bgColor }, { "bordercolor", borderColor },
                { "bordercolorlight", lightBorderColor }, { "bordercolordark", darkBorderColor } };
            for (int i = 0; i < optional.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(optional[i, 1]))
                {
                    sb.Append(' ').Append(optional[i, 0]).Append("=\"").Append(optional[i, 1]).Append('"');
                }
            }
            sb.Append("><tbody>");
            for (int r = 0; r < rows; r++)
            {
                sb.Append("<tr>");
                for (int c = 0; c < cols; c++)
                {
                    sb.Append("<td>&nbsp;</td>");
                }
                sb.Append("</tr>");
            }
            doc.body.insertAdjacentHTML("beforeEnd", sb.Append("</tbody></table>").ToString());
        }
    }
}
