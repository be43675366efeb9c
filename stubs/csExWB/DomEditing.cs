// Stands in for the csExWB browser control (an Internet Explorer wrapper), written from the program's calls:
// the held document shown as text (tags stripped, entities decoded, blocks as line breaks), and the edits of design mode
// made on the document itself, by positions in that text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace csExWB
{
    internal sealed partial class DomDocument
    {
        private static readonly HashSet<string> HiddenTags = new HashSet<string> { "head", "script", "style", "title", "noscript" };
        private static readonly HashSet<string> ParagraphTags = new HashSet<string> { "p", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "table", "blockquote", "pre", "dl", "hr" };
        private static readonly HashSet<string> LineTags = new HashSet<string> { "div", "li", "tr", "dt", "dd", "caption", "center", "address", "form" };
        private static readonly Regex Blanks = new Regex(@"[ \t\r\n\f]+", RegexOptions.Compiled);
        private readonly List<DomText> shownTexts = new List<DomText>();
        private StringBuilder output;
        private int pendingBreaks, blockBreaks, indent, preDepth;
        private bool lineStart, afterSpace;

        /// <summary>The text of the last rendering.</summary>
        internal string Text { get; private set; } = string.Empty;

        internal static bool IsBlockTag(string lower)
        {
            return ParagraphTags.Contains(lower) || LineTags.Contains(lower);
        }

        #region Rendering

        /// <summary>Shows the body as text and notes where each node stands in it.</summary>
        internal string Render()
        {
            output = new StringBuilder();
            shownTexts.Clear();
            pendingBreaks = blockBreaks = indent = preDepth = 0;
            lineStart = afterSpace = true;
            Walk(Root);
            Text = output.ToString();
            return Text;
        }

        private void Walk(DomNode node)
        {
            int entry = output.Length;
            DomElement element = node as DomElement;
            if (element == null)
            {
                WalkText((DomText)node);
                return;
            }
            if (HiddenTags.Contains(element.Lower))
            {
                element.ShownStart = element.ShownEnd = -1;
                return;
            }
            if (element.Lower == "br")
            {
                Flush();
                output.Append("\r\n");
                lineStart = afterSpace = true;
                blockBreaks = 0;
            }
            else
            {
                int breaks = ParagraphTags.Contains(element.Lower) ? 2 : LineTags.Contains(element.Lower) ? 1 : 0;
                bool indents = element.Lower == "blockquote" || element.Lower == "ul" || element.Lower == "ol" || element.Lower == "dd";
                RequestBreaks(breaks);
                if (element.Lower == "li")
                {
                    Emit(ListMark(element));
                }
                else if ((element.Lower == "td" || element.Lower == "th") && !lineStart && pendingBreaks == 0)
                {
                    // Table cells become tab-separated text on one line, where Internet Explorer
                    // lays the table out as a grid.
                    Emit("\t");
                }
                else if (element.Lower == "img" && !string.IsNullOrEmpty(element.GetAttribute("alt")))
                {
                    // An image is shown only as its alt text in brackets, and not at all without
                    // one, where Internet Explorer shows the picture itself.
                    Emit("[" + element.GetAttribute("alt") + "]");
                }
                indent += indents ? 1 : 0;
                preDepth += element.Lower == "pre" ? 1 : 0;
                element.Children.ForEach(Walk);
                indent -= indents ? 1 : 0;
                preDepth -= element.Lower == "pre" ? 1 : 0;
                RequestBreaks(breaks);
            }
            element.ShownEnd = output.Length;
            DomNode first = element.Children.FirstOrDefault(c => c.ShownStart >= 0 && c.ShownEnd > c.ShownStart);
            element.ShownStart = first != null ? first.ShownStart : element.ShownEnd > entry ? entry : element.ShownEnd;
        }

        private void WalkText(DomText text)
        {
            text.Shown = null;
            text.ShownStart = text.ShownEnd = output.Length;
            if (text.IsMarkup)
            {
                return;
            }
            string shown = WebUtility.HtmlDecode(text.Raw);
            if (preDepth > 0)
            {
                shown = shown.Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
            else
            {
                shown = Blanks.Replace(shown, " ");
                if (afterSpace || pendingBreaks > 0)
                {
                    shown = shown.TrimStart(' ');
                }
            }
            if (shown.Length == 0)
            {
                text.Shown = string.Empty;
                shownTexts.Add(text);
                return;
            }
            Emit(string.Empty);
            text.ShownStart = output.Length;
            text.Shown = shown;
            shownTexts.Add(text);
            output.Append(shown);
            blockBreaks = 0;
            text.ShownEnd = output.Length;
            afterSpace = shown.EndsWith(" ");
            lineStart = preDepth > 0 && shown.EndsWith("\n");
        }

        private string ListMark(DomElement item)
        {
            if (item.Parent == null || item.Parent.Lower != "ol")
            {
                return "\u2022 ";
            }
            // Numbers count from 1 among the li children of the list, ignoring start and value
            // attributes, which Internet Explorer honors.
            return (item.Parent.Children.OfType<DomElement>().Where(e => e.Lower == "li").ToList().IndexOf(item) + 1) + ". ";
        }

        private void RequestBreaks(int breaks)
        {
            if (output.Length > 0)
            {
                pendingBreaks = Math.Max(pendingBreaks, breaks);
            }
        }

        private void Flush()
        {
            if (pendingBreaks == 0)
            {
                return;
            }
            for (int i = blockBreaks; i < pendingBreaks; i++)
            {
                output.Append("\r\n");
            }
            blockBreaks = Math.Max(blockBreaks, pendingBreaks);
            pendingBreaks = 0;
            lineStart = afterSpace = true;
        }

        /// <summary>Writes shown text after any pending line breaks and the indent of the line.</summary>
        private void Emit(string text)
        {
            Flush();
            if (lineStart)
            {
                output.Append(' ', 4 * indent);
                lineStart = false;
            }
            output.Append(text);
            blockBreaks = text.Length == 0 ? blockBreaks : 0;
            afterSpace = text.Length == 0 ? afterSpace : text.EndsWith(" ") || text.EndsWith("\t");
        }

        #endregion

        #region Positions in the shown text

        private DomText TextAt(int index)
        {
            return shownTexts.FirstOrDefault(t => index >= t.ShownStart && index < t.ShownStart + t.Shown.Length);
        }

        /// <summary>The element whose text is at the position (the body where no text is).</summary>
        internal DomElement ElementAt(int index)
        {
            DomText text = TextAt(index);
            return text == null ? Body : text.Parent;
        }

        /// <summary>The href of the link the element is in, or null.</summary>
        internal static string LinkOf(DomElement element)
        {
            for (DomElement e = element; e != null; e = e.Parent)
            {
                if (e.Lower == "a" && e.GetAttribute("href") != null)
                {
                    return e.GetAttribute("href");
                }
            }
            return null;
        }

        internal int AnchorPosition(string name)
        {
            DomElement anchor = Root.SelfAndDescendants().FirstOrDefault(e => e.GetAttribute("name") == name || e.GetAttribute("id") == name);
            return anchor == null ? -1 : anchor.ShownStart;
        }

        #endregion

        #region Edits

        private void SetShown(DomText text, string shown)
        {
            text.Shown = shown;
            text.Raw = Escape(shown);
            if (shown.Length == 0 && text.Parent != null)
            {
                text.Parent.Remove(text);
            }
        }

        /// <summary>Replaces the shown text from..to by the text (typing, cut, paste); line breaks become &lt;br&gt;.</summary>
        internal void ReplaceText(int from, int to, string text)
        {
            DomText anchor = null, before = null;
            List<DomText> emptied = new List<DomText>();
            int at = 0;
            foreach (DomText node in shownTexts.ToList())
            {
                int start = node.ShownStart, end = start + node.Shown.Length;
                if (end < from)
                {
                    before = node;
                    continue;
                }
                if (start > to)
                {
                    break;
                }
                if (anchor == null && from >= start)
                {
                    anchor = node;
                    at = from - start;
                }
                int a = Math.Max(from, start) - start, b = Math.Min(to, end) - start;
                if (b > a)
                {
                    node.Shown = node.Shown.Remove(a, b - a);
                    node.Raw = Escape(node.Shown);
                    emptied.AddRange(node.Shown.Length == 0 ? new[] { node } : new DomText[0]);
                }
            }
            if (text.Length > 0)
            {
                if (anchor == null && (before ?? shownTexts.FirstOrDefault()) != null)
                {
                    anchor = before ?? shownTexts.First();
                    at = before == null ? 0 : before.Shown.Length;
                }
                if (anchor == null)
                {
                    DomElement paragraph = DomElement.Create("p");
                    Body.Add(paragraph);
                    paragraph.Add(anchor = new DomText(string.Empty) { Shown = string.Empty });
                }
                // Each line break becomes a <br> inside the same paragraph, unlike Internet
                // Explorer's design mode, where pressing Enter starts a new P by default.
                string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                string tail = anchor.Shown.Substring(at);
                anchor.Shown = anchor.Shown.Substring(0, at) + lines[0] + (lines.Length == 1 ? tail : string.Empty);
                anchor.Raw = Escape(anchor.Shown);
                int index = anchor.Parent.Children.IndexOf(anchor);
                for (int i = 1; i < lines.Length; i++)
                {
                    anchor.Parent.Insert(++index, new DomElement("br"));
                    anchor.Parent.Insert(++index, new DomText(Escape(lines[i] + (i == lines.Length - 1 ? tail : string.Empty))));
                }
            }
            emptied.Where(t => t.Shown.Length == 0 && t.Parent != null).ToList().ForEach(t => t.Parent.Remove(t));
            OnChanged();
        }

        /// <summary>Wraps the text from..to (the word at from when nothing is selected) in new elements made by wrap.</summary>
        internal void WrapText(int from, int to, Func<DomElement> wrap)
        {
            if (from == to)
            {
                while (from > 0 && !char.IsWhiteSpace(Text[from - 1]))
                {
                    from--;
                }
                while (to < Text.Length && !char.IsWhiteSpace(Text[to]))
                {
                    to++;
                }
            }
            foreach (DomText node in shownTexts.ToList())
            {
                int a = Math.Max(from, node.ShownStart) - node.ShownStart, b = Math.Min(to, node.ShownStart + node.Shown.Length) - node.ShownStart;
                if (b <= a)
                {
                    continue;
                }
                string shown = node.Shown;
                DomElement parent = node.Parent, wrapper = wrap();
                int index = parent.Children.IndexOf(node);
                if (b < shown.Length)
                {
                    parent.Insert(index + 1, new DomText(Escape(shown.Substring(b))));
                }
                parent.Insert(index + 1, wrapper);
                wrapper.Add(new DomText(Escape(shown.Substring(a, b - a))));
                SetShown(node, shown.Substring(0, a));
            }
            OnChanged();
        }

        /// <summary>The runs of the body touched by from..to: each block element alone, the inline nodes between
        /// blocks (up to a &lt;br&gt;) together; a lone div or blockquote holding blocks is looked into.</summary>
        private List<List<DomNode>> Units(int from, int to, out DomElement container)
        {
            container = Body;
            while (true)
            {
                List<List<DomNode>> units = new List<List<DomNode>>();
                List<DomNode> run = null;
                foreach (DomNode node in container.Children)
                {
                    DomElement element = node as DomElement;
                    if (element != null && IsBlockTag(element.Lower))
                    {
                        units.Add(new List<DomNode> { node });
                        run = null;
                    }
                    else if (run != null || element != null || !string.IsNullOrEmpty(((DomText)node).Shown))
                    {
                        if (run == null)
                        {
                            units.Add(run = new List<DomNode>());
                        }
                        run.Add(node);
                        run = element != null && element.Lower == "br" ? null : run;
                    }
                }
                List<List<DomNode>> hits = units.Where(u => u.First().ShownStart >= 0 && u.First().ShownStart <= Math.Max(from, to) && u.Last().ShownEnd >= from).ToList();
                DomElement only = hits.Count == 1 && hits[0].Count == 1 ? hits[0][0] as DomElement : null;
                if (only == null || (only.Lower != "div" && only.Lower != "blockquote") || !only.Children.OfType<DomElement>().Any(e => IsBlockTag(e.Lower)))
                {
                    return hits;
                }
                container = only;
            }
        }

        private static DomElement Single(List<DomNode> unit, params string[] tags)
        {
            DomElement element = unit.Count == 1 ? unit[0] as DomElement : null;
            return element != null && (tags.Length == 0 ? IsBlockTag(element.Lower) : tags.Contains(element.Lower)) ? element : null;
        }

        private static void MoveInto(DomElement target, IEnumerable<DomNode> nodes)
        {
            nodes.ToList().ForEach(target.Add);
        }

        /// <summary>Turns the touched paragraphs into a list of the tag (ol, ul); the same list again back into paragraphs.</summary>
        internal void MakeList(int from, int to, string tag)
        {
            DomElement container;
            List<List<DomNode>> hits = Units(from, to, out container);
            if (hits.Count == 0)
            {
                return;
            }
            DomElement same = hits.Count == 1 ? Single(hits[0], tag) : null;
            if (same != null)
            {
                same.ReplaceBy(same.Children.Select(n => Rename(n, "li", "p")));
            }
            else
            {
                DomElement list = DomElement.Create(tag);
                container.Insert(container.Children.IndexOf(hits[0][0]), list);
                foreach (List<DomNode> unit in hits)
                {
                    DomElement block = Single(unit);
                    if (Single(unit, "ol", "ul") != null)
                    {
                        MoveInto(list, block.Children);
                        container.Remove(block);
                        continue;
                    }
                    DomElement item = DomElement.Create("li");
                    list.Add(item);
                    bool unwrap = block != null && (block.Lower == "p" || block.Lower == "div" || block.Lower.StartsWith("h"));
                    MoveInto(item, unwrap ? block.Children : unit.Where(n => !(n is DomElement && ((DomElement)n).Lower == "br")));
                    unit.Where(n => n.Parent == container).ToList().ForEach(container.Remove);
                }
            }
            OnChanged();
        }

        private static DomNode Rename(DomNode node, string from, string to)
        {
            DomElement element = node as DomElement;
            if (element == null || element.Lower != from)
            {
                return node;
            }
            DomElement renamed = DomElement.Create(to);
            MoveInto(renamed, element.Children);
            return renamed;
        }

        /// <summary>Puts the touched paragraphs in a blockquote.</summary>
        internal void Indent(int from, int to)
        {
            DomElement container;
            List<List<DomNode>> hits = Units(from, to, out container);
            if (hits.Count > 0)
            {
                DomElement quote = DomElement.Create("blockquote");
                container.Insert(container.Children.IndexOf(hits[0][0]), quote);
                MoveInto(quote, hits.SelectMany(u => u));
                OnChanged();
            }
        }

        /// <summary>Takes the touched blockquotes and lists apart (list items become paragraphs), else the blockquote around them.</summary>
        internal void Outdent(int from, int to)
        {
            DomElement container;
            List<DomElement> outer = Units(from, to, out container).Select(u => Single(u, "blockquote", "ol", "ul")).Where(e => e != null).ToList();
            if (outer.Count == 0 && container.Lower == "blockquote")
            {
                outer.Add(container);
            }
            outer.ForEach(e => e.ReplaceBy(e.Children.Select(n => Rename(n, "li", "p"))));
            OnChanged();
        }

        /// <summary>Sets align on the touched blocks; inline runs go into a new paragraph with that align.</summary>
        internal void Align(int from, int to, string align)
        {
            DomElement container;
            foreach (List<DomNode> unit in Units(from, to, out container))
            {
                DomElement block = Single(unit);
                if (block == null)
                {
                    block = DomElement.Create("p");
                    container.Insert(container.Children.IndexOf(unit[0]), block);
                    MoveInto(block, unit);
                }
                block.SetAttribute("align", align);
            }
            OnChanged();
        }

        #endregion
    }
}
