// Stands in for the csExWB browser control (an Internet Explorer wrapper), written from the program's calls.
// A plain stand-in for a renderer: it keeps the HTML it is given and shows its text, read-only (editable in design mode),
// in a text box filling the control. Pages load from file:// paths and http://localhost only.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using IfacesEnumsStructsClasses;

namespace csExWB
{
    /// <summary>
    /// Holds one page as a DomDocument and shows that document's rendered text in the text box.
    /// Navigate runs the whole navigation before it returns: BeforeNavigate2, the fetch, the load,
    /// the history update, CommandStateChange and DocumentComplete. Internet Explorer instead
    /// returns at once and raises DocumentComplete later. Mouse positions are turned into text
    /// indexes, and from those into elements for the document's event sinks. In design mode, each
    /// text change is diffed and written back into the document.
    /// </summary>
    public class cEXWB : Control, IWebBrowser2
    {
        private enum Step
        {
            New,
            Replace,
            Back,
            Forward
        }

        private static readonly string[] DownloadExtensions = { ".zip", ".msi", ".exe" };
        private readonly TextBox view;
        private readonly List<string> history = new List<string>();
        private readonly HashSet<int> stoppedDownloads = new HashSet<int>();
        private DomDocument document;
        private int historyIndex = -1;
        private int lastDownloadId;
        private bool designMode;
        private bool showing;
        private string statusText = string.Empty;
        private string documentTitle = string.Empty;

        public cEXWB()
        {
            view = new TextBox
            {
                Multiline = true,
                AutoSize = false,
                ReadOnly = true,
                WordWrap = true,
                HideSelection = false,
                ScrollBars = ScrollBars.Vertical,
                BackColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
                // no menu of its own (Mono's text box would show its edit menu beside the program's)
                ContextMenu = new ContextMenu()
            };
            view.TextChanged += ViewTextChanged;
            view.MouseMove += ViewMouseMove;
            view.MouseClick += ViewMouseClick;
            view.MouseDown += ViewMouseDown;
            Controls.Add(view);
            LoadDocument(string.Empty);
        }

        /// <summary>The text box fills the control (Mono does not dock it inside a plain Control).</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            view.Bounds = ClientRectangle;
        }

        /// <summary>Takes its place in its parent's z-order when shown (Mono stacks the windows of controls created
        /// while hidden in the order they were made, so a panel listed under the browser would cover it).</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                UpdateZOrder();
            }
        }

        #region Events

        public event BeforeNavigate2EventHandler BeforeNavigate2;
        public event DocumentCompleteEventHandler DocumentComplete;
        public event StatusTextChangeEventHandler StatusTextChange;
        public event CommandStateChangeEventHandler CommandStateChange;
        public event EventHandler<ContextMenuEventArgs> WBContextMenu;
        public event EventHandler<FileDownloadExEventArgs> FileDownloadExStart;
        public event EventHandler<FileDownloadExProgressEventArgs> FileDownloadExProgress;
        public event EventHandler<FileDownloadExErrorEventArgs> FileDownloadExError;
        public event EventHandler<FileDownloadExDownloadFileFullyWrittenEventArgs> FileDownloadExDownloadFileFullyWritten;
        public event EventHandler<FileDownloadExEndEventArgs> FileDownloadExEnd;

        #endregion

        #region Designer properties (kept; a text view has no scripts, ActiveX, sounds … to download)

        public bool Border3DEnabled
        {
            get { return view.BorderStyle == BorderStyle.Fixed3D; }
            set { view.BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None; }
        }

        public bool ScrollBarsEnabled
        {
            get { return view.ScrollBars != ScrollBars.None; }
            set { view.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }

        /// <summary>
        /// These flags, down to WBDOCHOSTUIFLAG, are only stored and change nothing in this stub.
        /// The real control hands them to Internet Explorer, where they govern what is loaded,
        /// whether script errors and dialogs show, and how the host window behaves.
        /// </summary>
        public bool DownloadActiveX { get; set; }
        public bool DownloadFrames { get; set; }
        public bool DownloadImages { get; set; }
        public bool DownloadJava { get; set; }
        public bool DownloadScripts { get; set; }
        public bool DownloadSounds { get; set; }
        public bool DownloadVideo { get; set; }
        public object ObjectForScripting { get; set; }
        public bool OffLine { get; set; }
        public bool RegisterAsBrowser { get; set; }
        public bool RegisterAsDropTarget { get; set; }
        public bool RegisterForInternalDragDrop { get; set; }
        public bool SendSourceOnDocumentCompleteWBEx { get; set; }
        public bool Silent { get; set; }
        /// <summary>
        /// Only stored: the text box keeps its font whatever this is set to, while the real control
        /// scales the page text by it.
        /// </summary>
        public TextSizeWB TextSize { get; set; }
        /// <summary>
        /// Only stored: downloads go through the FileDownloadEx events whatever this holds, whereas
        /// with the real control Internet Explorer's own download handling takes over when it is
        /// off.
        /// </summary>
        public bool UseInternalDownloadManager { get; set; }
        public int WBDOCDOWNLOADCTLFLAG { get; set; }
        public DOCHOSTUIDBLCLK WBDOCHOSTUIDBLCLK { get; set; }
        public int WBDOCHOSTUIFLAG { get; set; }

        /// <summary>Where a downloaded file goes unless the FileDownloadExStart handler says otherwise.</summary>
        public string FileDownloadDirectory { get; set; } = string.Empty;

        /// <summary>The address of the document shown.</summary>
        public string LocationUrl { get; set; } = "about:blank";

        /// <summary>The document's title (its &lt;title&gt;).</summary>
        public string DocumentTitle
        {
            get { return documentTitle; }
            set { documentTitle = value ?? string.Empty; }
        }

        /// <summary>The held document as &lt;HTML&gt;&lt;HEAD&gt;…&lt;/HEAD&gt;&lt;BODY&gt;…&lt;/BODY&gt;&lt;/HTML&gt;; setting it loads that HTML.</summary>
        public string DocumentSource
        {
            get { return document.Source; }
            set { LoadDocument(value); }
        }

        public IWebBrowser2 WebbrowserObject
        {
            get { return this; }
        }

        object IWebBrowser2.Document
        {
            get { return document; }
        }

        #endregion

        #region Navigation

        public void Navigate(string URL)
        {
            Navigate(URL, 0);
        }

        /// <summary>navNoHistory replaces the current history entry, as in Internet Explorer; the cache flags mean nothing here.</summary>
        public void Navigate(string URL, BrowserNavConstants Flags)
        {
            Go(URL, (Flags & BrowserNavConstants.navNoHistory) != 0 ? Step.Replace : Step.New, null);
        }

        public void Navigate2(string URL)
        {
            Navigate(URL, 0);
        }

        public void GoBack()
        {
            if (historyIndex > 0)
            {
                Go(history[historyIndex - 1], Step.Back, null);
            }
        }

        public void GoForward()
        {
            if (historyIndex < history.Count - 1)
            {
                Go(history[historyIndex + 1], Step.Forward, null);
            }
        }

        /// <summary>Clears the document (about:blank) without asking BeforeNavigate2.</summary>
        /// <summary>Shows the given HTML as the page, as a document written into the browser.</summary>
        public void LoadHtmlIntoBrowser(string HTML)
        {
            LoadDocument(HTML);
            LocationUrl = "about:blank";
            RaiseDocumentComplete();
        }

        public void NavToBlank()
        {
            // Internet Explorer navigates asynchronously: a page given before the window existed arrives after
            // the blank page its host asks for while the window is being created, so that page stays.
            if (loadedBeforeCreated && IsHandleCreated)
            {
                loadedBeforeCreated = false;
                return;
            }
            LoadDocument(string.Empty);
            LocationUrl = "about:blank";
            RaiseDocumentComplete();
        }

        private void Go(string url, Step step, NameValueCollection post)
        {
            string target = Path.IsPathRooted(url ?? string.Empty) && !url.Contains("://") ? new Uri(url).AbsoluteUri : url ?? string.Empty;
            BeforeNavigate2EventArgs before = new BeforeNavigate2EventArgs(target);
            if (BeforeNavigate2 != null)
            {
                BeforeNavigate2(this, before);
            }
            if (before.Cancel)
            {
                return;
            }
            Uri uri = ToUri(target);
            // A download is chosen only by the address's extension (.zip, .msi or .exe, in any
            // case). The response type is never looked at, although Internet Explorer decides from
            // the response. For example, "setup.EXE?x=1" downloads, because AbsolutePath drops the
            // query.
            if (uri != null && DownloadExtensions.Contains(Path.GetExtension(uri.AbsolutePath).ToLowerInvariant()))
            {
                Download(uri);
                return;
            }
            string html;
            try
            {
                html = Fetch(target, uri, post);
            }
            catch (Exception ex)
            {
                html = "<h3>This page cannot be displayed</h3><p>" + DomDocument.Escape(target) + "</p><p>" + DomDocument.Escape(ex.Message) + "</p>";
            }
            LoadDocument(html);
            LocationUrl = IsLocal(uri) ? uri.AbsoluteUri : target;
            if (step == Step.New || historyIndex < 0)
            {
                history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                history.Add(LocationUrl);
                historyIndex = history.Count - 1;
            }
            else
            {
                historyIndex += step == Step.Back ? -1 : step == Step.Forward ? 1 : 0;
                history[historyIndex] = LocationUrl;
            }
            if (uri != null && uri.Fragment.Length > 1)
            {
                ScrollTo(document.AnchorPosition(Uri.UnescapeDataString(uri.Fragment.Substring(1))));
            }
            if (CommandStateChange != null)
            {
                CommandStateChange(this, new CommandStateChangeEventArgs(CommandStateChangeConstants.CSC_NAVIGATEBACK, historyIndex > 0));
                CommandStateChange(this, new CommandStateChangeEventArgs(CommandStateChangeConstants.CSC_NAVIGATEFORWARD, historyIndex < history.Count - 1));
            }
            RaiseDocumentComplete();
        }

        /// <summary>The address as a URI, relative ones taken from the current page; null when it is none.</summary>
        private Uri ToUri(string url)
        {
            Uri uri, baseUri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return uri;
            }
            if (Uri.TryCreate(LocationUrl, UriKind.Absolute, out baseUri) && (baseUri.IsFile || baseUri.Scheme.StartsWith("http")) && Uri.TryCreate(baseUri, url, out uri))
            {
                return uri;
            }
            return null;
        }

        private static bool IsLocal(Uri uri)
        {
            return uri != null && (uri.IsFile || ((uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && uri.IsLoopback));
        }

        private static string Fetch(string url, Uri uri, NameValueCollection post)
        {
            if (url.StartsWith("about:", StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }
            if (!IsLocal(uri))
            {
                throw new NotSupportedException("The stand-in browser shows only file:// and http://localhost pages.");
            }
            if (uri.IsFile)
            {
                return Decode(File.ReadAllBytes(uri.LocalPath));
            }
            using (WebClient client = new WebClient())
            {
                return Decode(post == null ? client.DownloadData(uri) : client.UploadValues(uri, "POST", post));
            }
        }

        /// <summary>UTF-8 (or as its byte order mark says), unless the page names another charset.</summary>
        private static string Decode(byte[] bytes)
        {
            string text = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true).ReadToEnd();
            Match charset = Regex.Match(text, @"charset\s*=\s*[""']?([\w.:-]+)", RegexOptions.IgnoreCase);
            try
            {
                return charset.Success && !charset.Groups[1].Value.StartsWith("utf", StringComparison.OrdinalIgnoreCase) ? Encoding.GetEncoding(charset.Groups[1].Value).GetString(bytes) : text;
            }
            catch (ArgumentException)
            {
                return text;
            }
        }

        private bool loadedBeforeCreated;

        private void LoadDocument(string html)
        {
            loadedBeforeCreated = !IsHandleCreated && html.Length > 0;
            document = new DomDocument(html) { Owner = this };
            designMode = false;
            view.ReadOnly = true;
            view.BackColor = SystemColors.Window;
            documentTitle = document.Title;
            ShowText(true);
        }

        private void RaiseDocumentComplete()
        {
            if (DocumentComplete != null)
            {
                DocumentComplete(this, new DocumentCompleteEventArgs(this, LocationUrl, true));
            }
        }

        #endregion

        #region File downloads

        /// <summary>Downloads a .zip/.msi/.exe from a file:// or localhost address: FileDownloadExStart (on this thread) names the
        /// file to write, then progress, fully written (or error) and end follow from a worker thread, on the UI thread when
        /// the control has a handle. With no FileDownloadExStart handler the download is declined, as a cancelled dialog.</summary>
        private void Download(Uri uri)
        {
            if (FileDownloadExStart == null)
            {
                return;
            }
            int id = Interlocked.Increment(ref lastDownloadId);
            WebResponse response;
            try
            {
                if (!IsLocal(uri))
                {
                    throw new NotSupportedException("The stand-in browser downloads only from file:// and http://localhost.");
                }
                response = WebRequest.Create(uri).GetResponse();
            }
            catch (Exception ex)
            {
                Post(() => FileDownloadExError?.Invoke(this, new FileDownloadExErrorEventArgs(ex.Message)));
                Post(() => FileDownloadExEnd?.Invoke(this, new FileDownloadExEndEventArgs()));
                return;
            }
            string name = Path.GetFileName(Uri.UnescapeDataString(uri.AbsolutePath));
            long size = response.ContentLength;
            FileDownloadExEventArgs start = new FileDownloadExEventArgs(id, name, size >= 0 ? size.ToString() : string.Empty, FileDownloadDirectory + name);
            FileDownloadExStart(this, start);
            if (string.IsNullOrEmpty(start.m_PathToSave))
            {
                response.Close();
                return;
            }
            new Thread(() => Receive(id, response, start.m_PathToSave, start.m_SendProgressEvents, (int)size)) { IsBackground = true }.Start();
        }

        private void Receive(int id, WebResponse response, string path, bool progress, int size)
        {
            try
            {
                bool stopped = false;
                using (response)
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(path))
                {
                    byte[] buffer = new byte[81920];
                    int read, total = 0;
                    while (!(stopped = IsStopped(id)) && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        total += read;
                        int done = total;
                        if (progress)
                        {
                            Post(() => FileDownloadExProgress?.Invoke(this, new FileDownloadExProgressEventArgs(done, size > 0 ? size : done)));
                        }
                    }
                }
                if (stopped)
                {
                    File.Delete(path);
                }
                else
                {
                    Post(() => FileDownloadExDownloadFileFullyWritten?.Invoke(this, new FileDownloadExDownloadFileFullyWrittenEventArgs(path)));
                }
            }
            catch (Exception ex)
            {
                Post(() => FileDownloadExError?.Invoke(this, new FileDownloadExErrorEventArgs(ex.Message)));
            }
            Post(() => FileDownloadExEnd?.Invoke(this, new FileDownloadExEndEventArgs()));
        }

        private bool IsStopped(int id)
        {
            lock (stoppedDownloads)
            {
                return stoppedDownloads.Contains(id);
            }
        }

        public void StopFileDownload(int dlUID)
        {
            lock (stoppedDownloads)
            {
                stoppedDownloads.Add(dlUID);
            }
        }

        /// <summary>Raises on the UI thread when there is one; nothing once the control is gone.</summary>
        private void Post(Action action)
        {
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(action);
                }
                else if (!IsDisposed)
                {
                    action();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        #endregion

        #region Showing the text

        /// <summary>Shows the document's text; keeps the box (caret, scroll) when the text is the same.</summary>
        private void ShowText(bool always = false)
        {
            string text = document.Render();
            if (always || view.Text != text)
            {
                showing = true;
                view.Text = text;
                showing = false;
            }
        }

        internal void DocumentChanged(DomDocument changed)
        {
            if (changed == document)
            {
                ShowText();
            }
        }

        internal void ScrollTo(int index)
        {
            if (index < 0 || index > view.TextLength)
            {
                return;
            }
            view.Select(view.TextLength, 0);
            view.ScrollToCaret();
            view.Select(index, 0);
            view.ScrollToCaret();
        }

        private int IndexAt(Point point)
        {
            if (view.TextLength == 0)
            {
                return -1;
            }
            int index = view.GetCharIndexFromPosition(point);
            Point at = view.GetPositionFromCharIndex(index);
            int width = index < view.TextLength ? TextRenderer.MeasureText(view.Text[index].ToString(), view.Font).Width : 0;
            return point.Y >= at.Y && point.Y < at.Y + view.Font.Height && point.X <= at.X + width ? index : -1;
        }

        internal string WordAt(int x, int y)
        {
            int index = IndexAt(new Point(x, y));
            string text = view.Text;
            if (index < 0 || char.IsWhiteSpace(text[index]))
            {
                return string.Empty;
            }
            int start = index, end = index;
            while (start > 0 && !char.IsWhiteSpace(text[start - 1]))
            {
                start--;
            }
            while (end < text.Length && !char.IsWhiteSpace(text[end]))
            {
                end++;
            }
            return text.Substring(start, end - start);
        }

        private DomElement RaiseElementEvent(string name, MouseEventArgs e)
        {
            int index = IndexAt(e.Location);
            DomElement element = index < 0 ? document.Body : document.ElementAt(index);
            foreach (HTMLElementEvents sink in document.Sinks.ToList())
            {
                sink.Raise(name, element, e.X, e.Y);
            }
            return element;
        }

        private void ViewMouseMove(object sender, MouseEventArgs e)
        {
            string link = DomDocument.LinkOf(RaiseElementEvent("mousemove", e)) ?? string.Empty;
            view.Cursor = link.Length > 0 && !designMode ? Cursors.Hand : Cursors.IBeam;
            if (link != statusText)
            {
                statusText = link;
                if (StatusTextChange != null)
                {
                    StatusTextChange(this, new StatusTextChangeEventArgs(link));
                }
            }
        }

        /// <summary>A click on a link's text follows it (Navigate(href)); #name scrolls to that anchor.</summary>
        private void ViewMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            string link = DomDocument.LinkOf(RaiseElementEvent("click", e));
            if (!designMode && view.SelectionLength == 0 && !string.IsNullOrEmpty(link))
            {
                if (link.StartsWith("#"))
                {
                    ScrollTo(document.AnchorPosition(link.Substring(1)));
                }
                else
                {
                    Navigate(link);
                }
            }
        }

        /// <summary>A right button press raises the context menu events (Mono sends its release late).</summary>
        private void ViewMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                RaiseElementEvent("contextmenu", e);
                if (WBContextMenu != null)
                {
                    WBContextMenu(this, new ContextMenuEventArgs(view.PointToScreen(e.Location)));
                }
            }
        }

        #endregion

        #region Reading the document

        /// <summary>The text shown.</summary>
        public string GetText(bool topLevel)
        {
            // topLevel is ignored here and in GetSource, since this document has no frames. The
            // real control can read the top document or a frame's.
            return document.Text;
        }

        /// <summary>The HTML of the document.</summary>
        public string GetSource(bool topLevel)
        {
            return document.Source;
        }

        /// <summary>The selected text, or it HTML-escaped with &lt;BR&gt; for its line breaks.</summary>
        public string GetSelectedText(bool topLevel, bool asHtml)
        {
            string text = view.SelectedText;
            return asHtml ? DomDocument.Escape(text).Replace("\r\n", "<BR>") : text;
        }

        /// <summary>Copies the selected text.</summary>
        public void Copy()
        {
            if (view.SelectionLength > 0)
            {
                Clipboard.SetText(view.SelectedText);
            }
        }

        /// <summary>Marks each hit in the document with a span of those colours, selects the first; returns the count.</summary>
        public int FindAndHightAllInPage(string text, bool matchWholeWord, bool matchCase, string backColor, string foreColor)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            string pattern = Regex.Escape(text);
            pattern = matchWholeWord ? @"(?<!\w)" + pattern + @"(?!\w)" : pattern;
            List<Match> hits = Regex.Matches(document.Text, pattern, matchCase ? RegexOptions.None : RegexOptions.IgnoreCase).Cast<Match>().ToList();
            foreach (Match hit in Enumerable.Reverse(hits))
            {
                document.WrapText(hit.Index, hit.Index + hit.Length, () =>
                {
                    DomElement span = DomElement.Create("span");
                    span.SetAttribute("style", "background-color: " + backColor + "; color: " + foreColor);
                    return span;
                });
            }
            if (hits.Count > 0)
            {
                ScrollTo(hits[0].Index);
                view.Select(hits[0].Index, hits[0].Length);
            }
            return hits.Count;
        }

        /// <summary>The window as a picture: the text drawn on white (a text view has no page to paint).</summary>
        public Image DrawThumb(int width, int height, PixelFormat format)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height), format);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                TextRenderer.DrawText(g, document.Text, view.Font, new Rectangle(0, 0, width, height), Color.Black, TextFormatFlags.WordBreak);
            }
            return bitmap;
        }

        // Printing needs Internet Explorer's print engine, which this machine lacks: these are no-ops.
        public void Print()
        {
        }

        public void PrintPreview()
        {
        }

        public void PageSetup()
        {
        }

        /// <summary>No scripts run here, so there is no script debugger to turn off.</summary>
        public void DisableScriptDebugger()
        {
        }

        #endregion

        #region Forms

        /// <summary>Puts the value into the input (or textarea) of that name or id.</summary>
        public void AutomationTask_PerformEnterData(string inputName, string value)
        {
            DomElement input = FindByNameOrId(inputName, "input", "textarea");
            if (input == null)
            {
                throw new ArgumentException("No input named " + inputName);
            }
            if (input.Lower == "textarea")
            {
                input.innerText = value;
            }
            else
            {
                input.SetAttribute("value", value);
                document.OnChanged();
            }
        }

        /// <summary>Sends the form of that name or id to its action: a GET query, or a POST to a localhost page.</summary>
        public void AutomationTask_PerformSubmitForm(string formName)
        {
            DomElement form = FindByNameOrId(formName, "form");
            if (form == null)
            {
                throw new ArgumentException("No form named " + formName);
            }
            NameValueCollection values = new NameValueCollection();
            foreach (DomElement field in form.SelfAndDescendants().Where(e => e.GetAttribute("name") != null))
            {
                string type = (field.GetAttribute("type") ?? "text").ToLowerInvariant();
                bool off = (type == "checkbox" || type == "radio") && field.GetAttribute("checked") == null;
                if (field.Lower == "textarea")
                {
                    values.Add(field.GetAttribute("name"), field.innerText);
                }
                else if (field.Lower == "input" && !off && type != "submit" && type != "button" && type != "reset" && type != "image")
                {
                    values.Add(field.GetAttribute("name"), field.GetAttribute("value") ?? (type == "checkbox" || type == "radio" ? "on" : string.Empty));
                }
            }
            Uri action = ToUri(form.GetAttribute("action") ?? LocationUrl);
            string target = action == null ? form.GetAttribute("action") : action.AbsoluteUri;
            if ((form.GetAttribute("method") ?? "get").Equals("post", StringComparison.OrdinalIgnoreCase) && action != null && !action.IsFile)
            {
                Go(target, Step.New, values);
            }
            else
            {
                string query = string.Join("&", values.AllKeys.SelectMany(k => values.GetValues(k).Select(v => Uri.EscapeDataString(k) + "=" + Uri.EscapeDataString(v))));
                Go(target.Split('?')[0] + "?" + query, Step.New, null);
            }
        }

        private DomElement FindByNameOrId(string name, params string[] tags)
        {
            return document.Root.SelfAndDescendants().FirstOrDefault(e => tags.Contains(e.Lower) && (e.GetAttribute("name") == name || e.GetAttribute("id") == name));
        }

        #endregion

        #region Design mode and editing

        /// <summary>"on" makes the text editable: what is typed, cut and pasted edits the held document. A new document turns it off.</summary>
        public void SetDesignMode(string mode)
        {
            designMode = string.Equals(mode, "on", StringComparison.OrdinalIgnoreCase);
            view.ReadOnly = !designMode;
            view.BackColor = SystemColors.Window;
        }

        public string GetDesignMode()
        {
            return designMode ? "On" : "Off";
        }

        /// <summary>The element that has the focus: the body.</summary>
        public IHTMLElement GetActiveElement()
        {
            return document.Body;
        }

        /// <summary>The toolbar commands of the HTML editor, on the selection (or the caret's word or paragraph).
        /// Edits act in design mode only, as in Internet Explorer; print is a no-op (see Print).</summary>
        public void OleCommandExec(bool showUI, MSHTML_COMMAND_IDS command)
        {
            if (command == MSHTML_COMMAND_IDS.IDM_COPY)
            {
                Copy();
            }
            if (!designMode || command == MSHTML_COMMAND_IDS.IDM_COPY || command == MSHTML_COMMAND_IDS.IDM_PRINT)
            {
                return;
            }
            int from = view.SelectionStart, to = from + view.SelectionLength;
            string before = view.Text;
            switch (command)
            {
                case MSHTML_COMMAND_IDS.IDM_CUT:
                    view.Cut();
                    return;
                case MSHTML_COMMAND_IDS.IDM_PASTE:
                    view.Paste();
                    return;
                case MSHTML_COMMAND_IDS.IDM_BOLD:
                case MSHTML_COMMAND_IDS.IDM_ITALIC:
                case MSHTML_COMMAND_IDS.IDM_UNDERLINE:
                    string tag = command == MSHTML_COMMAND_IDS.IDM_BOLD ? "strong" : command == MSHTML_COMMAND_IDS.IDM_ITALIC ? "em" : "u";
                    document.WrapText(from, to, () => DomElement.Create(tag));
                    break;
                case MSHTML_COMMAND_IDS.IDM_ORDERLIST:
                case MSHTML_COMMAND_IDS.IDM_UNORDERLIST:
                    document.MakeList(from, to, command == MSHTML_COMMAND_IDS.IDM_ORDERLIST ? "ol" : "ul");
                    break;
                case MSHTML_COMMAND_IDS.IDM_INDENT:
                    document.Indent(from, to);
                    break;
                case MSHTML_COMMAND_IDS.IDM_OUTDENT:
                    document.Outdent(from, to);
                    break;
                default:
                    // Every command not handled above is treated as an alignment, and any one
                    // other than left or center aligns right. MSHTML would run the command it was
                    // given instead.
                    document.Align(from, to, command == MSHTML_COMMAND_IDS.IDM_JUSTIFYLEFT ? "left" : command == MSHTML_COMMAND_IDS.IDM_JUSTIFYCENTER ? "center" : "right");
                    break;
            }
            if (view.Text != before)
            {
                int shift = view.TextLength - before.Length;
                view.Select(Math.Max(0, Math.Min(from + shift, view.TextLength)), Math.Max(0, Math.Min(to - from, view.TextLength - from - shift)));
            }
        }

        /// <summary>In design mode a change of the text (typing, cut, paste) is made on the document: the changed stretch
        /// is replaced in the text it came from, new lines become &lt;br&gt;.</summary>
        private void ViewTextChanged(object sender, EventArgs e)
        {
            if (showing || !designMode)
            {
                return;
            }
            string old = document.Text, now = view.Text;
            int same = 0, tail = 0;
            while (same < old.Length && same < now.Length && old[same] == now[same])
            {
                same++;
            }
            while (tail < old.Length - same && tail < now.Length - same && old[old.Length - 1 - tail] == now[now.Length - 1 - tail])
            {
                tail++;
            }
            document.ReplaceText(same, old.Length - tail, now.Substring(same, now.Length - tail - same));
            if (view.Text != now)
            {
                view.Select(Math.Max(0, view.TextLength - tail), 0);
            }
        }

        #endregion
    }
}
