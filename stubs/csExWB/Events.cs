// Stands in for the csExWB browser control (an Internet Explorer wrapper), written from the program's calls:
// the events of cEXWB and of the document's elements, with their arguments as the program reads them.
using System;
using System.Drawing;
using IfacesEnumsStructsClasses;

namespace csExWB
{
    public delegate void BeforeNavigate2EventHandler(object sender, BeforeNavigate2EventArgs e);

    public delegate void DocumentCompleteEventHandler(object sender, DocumentCompleteEventArgs e);

    public delegate void StatusTextChangeEventHandler(object sender, StatusTextChangeEventArgs e);

    public delegate void CommandStateChangeEventHandler(object sender, CommandStateChangeEventArgs e);

    public delegate void HTMLElementEventHandler(object sender, HTMLElementEventArgs e);

    /// <summary>Raised before a navigation (a link click, Navigate, GoBack …); Cancel stops it.</summary>
    public class BeforeNavigate2EventArgs : EventArgs
    {
        public string url;
        public bool Cancel;

        public BeforeNavigate2EventArgs(string url)
        {
            this.url = url;
        }
    }

    public class DocumentCompleteEventArgs : EventArgs
    {
        public object browser;
        public string url;
        public bool istoplevel;

        public DocumentCompleteEventArgs(object browser, string url, bool istoplevel)
        {
            this.browser = browser;
            this.url = url;
            this.istoplevel = istoplevel;
        }
    }

    /// <summary>The status text: the href of the link under the mouse, empty when the mouse leaves it.</summary>
    public class StatusTextChangeEventArgs : EventArgs
    {
        public string text;

        public StatusTextChangeEventArgs(string text)
        {
            this.text = text;
        }
    }

    public class CommandStateChangeEventArgs : EventArgs
    {
        public CommandStateChangeConstants command;
        public bool enable;

        public CommandStateChangeEventArgs(CommandStateChangeConstants command, bool enable)
        {
            this.command = command;
            this.enable = enable;
        }
    }

    /// <summary>A right click; pt is the screen point. The stand-in has no menu of its own to show when displaydefault stays true.</summary>
    public class ContextMenuEventArgs : EventArgs
    {
        public Point pt;
        public bool displaydefault = true;

        public ContextMenuEventArgs(Point pt)
        {
            this.pt = pt;
        }
    }

    /// <summary>A file download starts: the handler says where to save it (m_PathToSave) and whether it wants progress.</summary>
    public class FileDownloadExEventArgs : EventArgs
    {
        public int m_dlUID;
        public string m_Filename;
        public string m_FileSize;
        public string m_PathToSave;
        public bool m_SendProgressEvents;

        public FileDownloadExEventArgs(int id, string fileName, string fileSize, string pathToSave)
        {
            m_dlUID = id;
            m_Filename = fileName;
            m_FileSize = fileSize;
            m_PathToSave = pathToSave;
        }
    }

    public class FileDownloadExProgressEventArgs : EventArgs
    {
        public int m_Progress;
        public int m_ProgressMax;

        public FileDownloadExProgressEventArgs(int progress, int progressMax)
        {
            m_Progress = progress;
            m_ProgressMax = progressMax;
        }
    }

    public class FileDownloadExErrorEventArgs : EventArgs
    {
        public string m_ErrorMsg;

        public FileDownloadExErrorEventArgs(string errorMsg)
        {
            m_ErrorMsg = errorMsg;
        }
    }

    public class FileDownloadExDownloadFileFullyWrittenEventArgs : EventArgs
    {
        public string m_SavedFileNamePath;

        public FileDownloadExDownloadFileFullyWrittenEventArgs(string savedFileNamePath)
        {
            m_SavedFileNamePath = savedFileNamePath;
        }
    }

    public class FileDownloadExEndEventArgs : EventArgs
    {
    }

    /// <summary>The mouse event of an element: the element under the mouse and the point in the browser.</summary>
    public class HTMLEventObj
    {
        public IHTMLElement SrcElement { get; internal set; }
        public int ClientX { get; internal set; }
        public int ClientY { get; internal set; }
    }

    public class HTMLElementEventArgs : EventArgs
    {
        public HTMLEventObj EventObj { get; internal set; }
    }

    /// <summary>Mouse events of an element and everything in it, once connected to it.</summary>
    public class HTMLElementEvents
    {
        private DomElement element;

        public event HTMLElementEventHandler elemonclick;
        public event HTMLElementEventHandler elemonmousemove;
        public event HTMLElementEventHandler elemoncontextmenu;

        public void ConnectToHtmlElementEvents(object htmlElement)
        {
            if (element != null && element.Document != null)
            {
                element.Document.Sinks.Remove(this);
            }
            element = htmlElement as DomElement;
            if (element != null && element.Document != null)
            {
                element.Document.Sinks.Add(this);
            }
        }

        internal void Raise(string name, DomElement source, int x, int y)
        {
            DomElement e = source;
            while (e != null && e != element)
            {
                e = e.Parent;
            }
            HTMLElementEventHandler handler = name == "click" ? elemonclick : name == "mousemove" ? elemonmousemove : elemoncontextmenu;
            if (e != null && handler != null)
            {
                handler(this, new HTMLElementEventArgs { EventObj = new HTMLEventObj { SrcElement = source, ClientX = x, ClientY = y } });
            }
        }
    }

    /// <summary>The element events under the name the HTML editor spells.</summary>
    public class cHTMLElementEvents : HTMLElementEvents
    {
    }
}
