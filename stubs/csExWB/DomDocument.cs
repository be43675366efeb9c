// Stands in for the csExWB browser control (an Internet Explorer wrapper), written from the program's calls:
// the held document as a small tree, parsed from the HTML given and written back as HTML (IHTMLDocument2/3, IHTMLElement).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using IfacesEnumsStructsClasses;

namespace csExWB
{
    /// <summary>A node of the held document: an element or a run of text.</summary>
    internal abstract class DomNode
    {
        internal DomElement Parent;
        internal int ShownStart = -1;
        internal int ShownEnd = -1;

        internal DomDocument Document
        {
            get
            {
                DomNode node = this;
                while (node.Parent != null)
                {
                    node = node.Parent;
                }
                DomElement root = node as DomElement;
                return root == null ? null : root.OwnerDocument;
            }
        }

        internal abstract void Write(StringBuilder sb);
    }

    /// <summary>Text as written in the HTML (entities encoded), or a comment or doctype kept as it is.</summary>
    internal sealed class DomText : DomNode
    {
        internal string Raw;
        internal readonly bool IsMarkup;
        internal string Shown;

        internal DomText(string raw, bool isMarkup = false)
        {
            Raw = raw;
            IsMarkup = isMarkup;
        }

        internal override void Write(StringBuilder sb)
        {
            sb.Append(Raw);
        }
    }

    internal class DomElement : DomNode, IHTMLElement, IHTMLDOMNode
    {
        internal static readonly HashSet<string> VoidTags = new HashSet<string> { "br", "hr", "img", "input", "meta", "link", "area", "base", "col", "param", "wbr", "embed" };
        internal readonly string Tag;
        internal readonly string Lower;
        internal readonly List<string[]> Attributes = new List<string[]>();
        internal readonly List<DomNode> Children = new List<DomNode>();
        internal bool HasEndTag = true;
        internal DomDocument OwnerDocument;

        internal DomElement(string tag)
        {
            Tag = tag;
            Lower = tag.ToLowerInvariant();
        }

        internal static DomElement Create(string tag)
        {
            return tag.Equals("a", StringComparison.OrdinalIgnoreCase) ? new DomAnchor(tag) : new DomElement(tag);
        }

        internal string GetAttribute(string name)
        {
            string[] pair = Attributes.FirstOrDefault(a => a[0].Equals(name, StringComparison.OrdinalIgnoreCase));
            return pair == null ? null : pair[1] ?? string.Empty;
        }

        internal void SetAttribute(string name, string value)
        {
            string[] pair = Attributes.FirstOrDefault(a => a[0].Equals(name, StringComparison.OrdinalIgnoreCase));
            if (pair == null)
            {
                Attributes.Add(new[] { name, value });
            }
            else
            {
                pair[1] = value;
            }
        }

        internal void Insert(int index, DomNode node)
        {
            if (node.Parent != null)
            {
                int old = node.Parent.Children.IndexOf(node);
                node.Parent.Children.RemoveAt(old);
                if (node.Parent == this && old < index)
                {
                    index--;
                }
            }
            node.Parent = this;
            Children.Insert(index, node);
        }

        internal void Add(DomNode node)
        {
            Insert(Children.Count, node);
        }

        internal void Remove(DomNode node)
        {
            Children.Remove(node);
            node.Parent = null;
        }

        /// <summary>Puts the nodes where this element stands and takes it out.</summary>
        internal void ReplaceBy(IEnumerable<DomNode> nodes)
        {
            int index = Parent.Children.IndexOf(this);
            foreach (DomNode node in nodes.ToList())
            {
                Parent.Insert(index++, node);
            }
            Parent.Remove(this);
        }

        internal IEnumerable<DomElement> SelfAndDescendants()
        {
            yield return this;
            foreach (DomElement child in Children.OfType<DomElement>().ToList())
            {
                foreach (DomElement element in child.SelfAndDescendants())
                {
                    yield return element;
                }
            }
        }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('<').Append(Tag);
            foreach (string[] pair in Attributes)
            {
                sb.Append(' ').Append(pair[0]);
                if (pair[1] != null)
                {
                    sb.Append("=\"").Append(pair[1].Replace("&", "&amp;").Replace("\"", "&quot;")).Append('"');
                }
            }
            sb.Append('>');
            if (!VoidTags.Contains(Lower))
            {
                WriteChildren(sb);
                if (HasEndTag)
                {
                    sb.Append("</").Append(Tag).Append('>');
                }
            }
        }

        internal void WriteChildren(StringBuilder sb)
        {
            foreach (DomNode child in Children)
            {
                child.Write(sb);
            }
        }

        private void Changed()
        {
            DomDocument doc = Document;
            if (doc != null)
            {
                doc.OnChanged();
            }
        }

        private void SetChildren(IEnumerable<DomNode> nodes)
        {
            foreach (DomNode child in Children.ToList())
            {
                Remove(child);
            }
            foreach (DomNode node in nodes)
            {
                Add(node);
            }
            Changed();
        }

        #region IHTMLElement, IHTMLDOMNode

        public string tagName
        {
            get { return Tag.ToUpperInvariant(); }
        }

        public string id
        {
            get { return GetAttribute("id"); }
        }

        public string className
        {
            get { return GetAttribute("class"); }
            set
            {
                SetAttribute("class", value);
                Changed();
            }
        }

        public string innerText
        {
            // Text nodes are joined exactly as written, so blanks are kept and blocks get no line
            // breaks. Internet Explorer's innerText instead gives the text as laid out. The setter
            // escapes line breaks as plain text, where Internet Explorer turns them into <br>.
            get { return string.Concat(SelfAndDescendants().SelectMany(e => e.Children.OfType<DomText>()).Where(t => !t.IsMarkup).Select(t => WebUtility.HtmlDecode(t.Raw))); }
            set { SetChildren(new DomNode[] { new DomText(DomDocument.Escape(value ?? string.Empty)) }); }
        }

        public string innerHTML
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                WriteChildren(sb);
                return sb.ToString();
            }
            set { SetChildren(DomDocument.Parse(value)); }
        }

        /// <summary>
        /// lFlags is ignored and names always match case-insensitively, unlike Internet Explorer,
        /// where a flag of 1 asks for a case-sensitive match.
        /// </summary>
        public object getAttribute(string strAttributeName, int lFlags)
        {
            return GetAttribute(strAttributeName);
        }

        /// <summary>Parses the HTML and puts it beforeBegin, afterBegin, beforeEnd or afterEnd of this element.</summary>
        public void insertAdjacentHTML(string where, string html)
        {
            List<DomNode> nodes = DomDocument.Parse(html);
            switch ((where ?? string.Empty).ToLowerInvariant())
            {
                case "beforebegin":
                case "afterend":
                    if (Parent == null)
                    {
                        throw new ArgumentException("The element has no parent.");
                    }
                    int index = Parent.Children.IndexOf(this) + (where.ToLowerInvariant() == "afterend" ? 1 : 0);
                    nodes.ForEach(n => Parent.Insert(index++, n));
                    break;
                case "afterbegin":
                    int first = 0;
                    nodes.ForEach(n => Insert(first++, n));
                    break;
                case "beforeend":
                    nodes.ForEach(Add);
                    break;
                default:
                    throw new ArgumentException("Invalid argument: " + where);
            }
            Changed();
        }

        /// <summary>
        /// varargStart is ignored, so the view always goes to the element's start in the shown
        /// text. In Internet Explorer, false aligns the element with the bottom of the window
        /// instead.
        /// </summary>
        public void scrollIntoView(object varargStart)
        {
            DomDocument doc = Document;
            if (doc != null && doc.Owner != null)
            {
                doc.Owner.ScrollTo(ShownStart);
            }
        }

        public IHTMLDOMNode parentNode
        {
            // The root element gives null here, unlike Internet Explorer, where the HTML element's
            // parentNode is the document.
            get { return Parent; }
        }

        public IHTMLDOMNode removeChild(IHTMLDOMNode oldChild)
        {
            DomNode node = oldChild as DomNode;
            if (node == null || node.Parent != this)
            {
                throw new ArgumentException("Not a child of this element.");
            }
            DomDocument doc = Document;
            Remove(node);
            if (doc != null)
            {
                doc.OnChanged();
            }
            return oldChild;
        }

        #endregion
    }

    internal sealed class DomAnchor : DomElement, IHTMLAnchorElement
    {
        internal DomAnchor(string tag) : base(tag)
        {
        }

        public string name
        {
            get { return GetAttribute("name"); }
        }
    }

    internal sealed class DomCollection : IHTMLElementCollection
    {
        private readonly List<DomElement> elements;

        internal DomCollection(IEnumerable<DomElement> elements)
        {
            // The elements are copied once, so the collection doesn't follow later changes to the
            // document, unlike Internet Explorer's element collections, which are live.
            this.elements = elements.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }
    }

    /// <summary>The held document: HTML with a HEAD and a BODY, whatever shape the HTML given had.</summary>
    internal sealed partial class DomDocument : IHTMLDocument2, IHTMLDocument3
    {
        private static readonly Regex Token = new Regex(@"<!--.*?-->|<![^>]*>|<\?[^>]*>|<(/?)([A-Za-z][A-Za-z0-9:_-]*)((?:[^>""']|""[^""]*""|'[^']*')*)>", RegexOptions.Singleline | RegexOptions.Compiled);
        private static readonly Regex AttributeToken = new Regex(@"([^\s=/>""']+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?", RegexOptions.Compiled);
        private static readonly HashSet<string> RawTextTags = new HashSet<string> { "script", "style", "title", "textarea", "xmp" };
        private static readonly HashSet<string> HeadTags = new HashSet<string> { "title", "style", "link", "meta", "base", "script" };
        internal readonly DomElement Root = new DomElement("HTML");
        internal readonly DomElement Head = new DomElement("HEAD");
        internal readonly DomElement Body = new DomElement("BODY");
        internal readonly List<HTMLElementEvents> Sinks = new List<HTMLElementEvents>();
        internal cEXWB Owner;

        internal DomDocument(string html)
        {
            Root.OwnerDocument = this;
            Root.Add(Head);
            Root.Add(Body);
            bool inBody = false;
            Place(Parse(html), ref inBody);
        }

        /// <summary>The document as HTML: &lt;HTML&gt;&lt;HEAD&gt;…&lt;/HEAD&gt; &lt;BODY&gt;…&lt;/BODY&gt;&lt;/HTML&gt;.</summary>
        internal string Source
        {
            get
            {
                StringBuilder sb = new StringBuilder("<HTML><HEAD>");
                Head.WriteChildren(sb);
                sb.Append("</HEAD>\r\n<BODY>");
                Body.WriteChildren(sb);
                return sb.Append("</BODY></HTML>").ToString();
            }
        }

        internal string Title
        {
            get
            {
                DomElement title = Head.SelfAndDescendants().FirstOrDefault(e => e.Lower == "title");
                return title == null ? string.Empty : title.innerText.Trim();
            }
        }

        internal void OnChanged()
        {
            if (Owner != null)
            {
                Owner.DocumentChanged(this);
            }
        }

        internal static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\u00A0", "&nbsp;").Replace("  ", " &nbsp;");
        }

        /// <summary>Reads HTML into nodes: unknown end tags are dropped, elements left open end where their parent ends.</summary>
        internal static List<DomNode> Parse(string html)
        {
            html = html ?? string.Empty;
            DomElement top = new DomElement("#fragment");
            List<DomElement> open = new List<DomElement> { top };
            int pos = 0;
            while (pos < html.Length)
            {
                Match m = Token.Match(html, pos);
                int end = m.Success ? m.Index : html.Length;
                if (end > pos)
                {
                    open[open.Count - 1].Add(new DomText(html.Substring(pos, end - pos)));
                }
                if (!m.Success)
                {
                    break;
                }
                pos = m.Index + m.Length;
                if (!m.Groups[2].Success)
                {
                    open[open.Count - 1].Add(new DomText(m.Value, true));
                    continue;
                }
                string lower = m.Groups[2].Value.ToLowerInvariant();
                if (m.Groups[1].Length > 0)
                {
                    int at = open.FindLastIndex(e => e.Lower == lower);
                    if (at > 0)
                    {
                        open.Skip(at + 1).ToList().ForEach(e => e.HasEndTag = false);
                        open.RemoveRange(at, open.Count - at);
                    }
                    continue;
                }
                CloseImplied(open, lower);
                DomElement element = DomElement.Create(m.Groups[2].Value);
                foreach (Match a in AttributeToken.Matches(m.Groups[3].Value))
                {
                    Group value = a.Groups[2].Success ? a.Groups[2] : a.Groups[3].Success ? a.Groups[3] : a.Groups[4];
                    element.Attributes.Add(new[] { a.Groups[1].Value, value.Success ? WebUtility.HtmlDecode(value.Value) : null });
                }
                open[open.Count - 1].Add(element);
                if (DomElement.VoidTags.Contains(lower) || m.Groups[3].Value.TrimEnd().EndsWith("/"))
                {
                    continue;
                }
                if (RawTextTags.Contains(lower))
                {
                    int close = html.IndexOf("</" + lower, pos, StringComparison.OrdinalIgnoreCase);
                    close = close < 0 ? html.Length : close;
                    if (close > pos)
                    {
                        element.Add(new DomText(html.Substring(pos, close - pos)));
                    }
                    int gt = close < html.Length ? html.IndexOf('>', close) : -1;
                    pos = gt < 0 ? html.Length : gt + 1;
                    continue;
                }
                open.Add(element);
            }
            open.Skip(1).ToList().ForEach(e => e.HasEndTag = false);
            List<DomNode> nodes = top.Children.ToList();
            nodes.ForEach(top.Remove);
            return nodes;
        }

        /// <summary>A new p, li, td, tr … ends the one still open, as HTML does.</summary>
        private static void CloseImplied(List<DomElement> open, string lower)
        {
            Func<string[], bool> topIs = tags => open.Count > 1 && tags.Contains(open[open.Count - 1].Lower);
            string[] closes = lower == "td" || lower == "th" ? new[] { "td", "th" }
                : lower == "tr" ? new[] { "td", "th", "tr" }
                : lower == "li" ? new[] { "li" }
                : lower == "dt" || lower == "dd" ? new[] { "dt", "dd" }
                : lower == "option" ? new[] { "option" }
                : IsBlockTag(lower) ? new[] { "p" } : new string[0];
            while (topIs(closes))
            {
                open[open.Count - 1].HasEndTag = false;
                open.RemoveAt(open.Count - 1);
            }
        }

        private void Place(IEnumerable<DomNode> nodes, ref bool inBody)
        {
            foreach (DomNode node in nodes.ToList())
            {
                DomElement element = node as DomElement;
                DomText text = node as DomText;
                string lower = element == null ? null : element.Lower;
                if (lower == "html")
                {
                    Place(element.Children, ref inBody);
                }
                else if (lower == "head")
                {
                    element.Children.ToList().ForEach(Head.Add);
                }
                else if (lower == "body")
                {
                    inBody = true;
                    element.Children.ToList().ForEach(Body.Add);
                }
                else if (text != null && (text.IsMarkup ? text.Raw.StartsWith("<!doctype", StringComparison.OrdinalIgnoreCase) : text.Raw.Trim().Length == 0))
                {
                    if (!text.IsMarkup && Body.Children.Count > 0)
                    {
                        Body.Add(text);
                    }
                }
                else if (!inBody && ((text != null && text.IsMarkup) || HeadTags.Contains(lower ?? string.Empty)))
                {
                    Head.Add(node);
                }
                else
                {
                    inBody = true;
                    Body.Add(node);
                }
            }
        }

        #region IHTMLDocument2, IHTMLDocument3

        public IHTMLElementCollection all
        {
            get { return new DomCollection(Root.SelfAndDescendants()); }
        }

        public IHTMLElementCollection anchors
        {
            get { return new DomCollection(Root.SelfAndDescendants().Where(e => e is DomAnchor && e.GetAttribute("name") != null)); }
        }

        public IHTMLElement body
        {
            get { return Body; }
        }

        public IHTMLElement documentElement
        {
            get { return Root; }
        }

        public IHTMLElement getElementById(string v)
        {
            return Root.SelfAndDescendants().FirstOrDefault(e => e.GetAttribute("id") == v);
        }

        #endregion
    }
}
