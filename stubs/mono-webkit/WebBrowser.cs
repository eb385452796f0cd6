// Stand-in for Internet Explorer's engine, which exists only on Windows. It is not a renderer.
// Mono's System.Windows.Forms.WebBrowser loads the assembly "mono-webkit" when
// MONO_BROWSER_ENGINE=webkit and drives it through Mono.WebBrowser.IWebBrowser. This engine fetches
// a page with a real HTTP GET, keeps the title, links and images of a text/html one, draws the
// links and images one text line each from the top of the control, and follows a left click on a
// link's line. Members that nothing reaches throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 0067 // events that this engine never raises

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        internal const int LineHeight = 18;

        private Control control;
        private bool loaded;
        private bool enabled = true;
        private Document document;
        private readonly List<string> history = new List<string>();
        private int current = -1;
        /// <summary>
        /// The fetch under way, or null. A fetch that is no longer this one is dropped.
        /// </summary>
        private WebRequest pending;

        public bool Load(IntPtr handle, int width, int height)
        {
            // The width and height passed in are not used, here or in Resize; painting covers
            // whatever size the control has, where a real engine sizes its view to them.
            control = Control.FromHandle(handle);
            control.Paint += OnPaint;
            control.MouseMove += OnMouseMove;
            control.MouseClick += OnMouseClick;
            loaded = true;
            return true;
        }

        public void Resize(int width, int height)
        {
            // From the first sizing on, the browser holds an empty about:blank document, as
            // Internet Explorer's does, and raises no event for it.
            if (loaded && document == null)
            {
                document = new Document("about:blank", "");
                Ready();
            }
            control.Invalidate();
        }

        public void Shutdown()
        {
            Cancel();
        }

        /// <summary>
        /// Activation and focus calls do nothing in this stub, where a real engine moves keyboard
        /// focus into or out of the page.
        /// </summary>
        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }

        public bool Initialized { get { return loaded; } }
        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return this; } }
        /// <summary>
        /// Offline always reads false here and setting it throws, where a real engine keeps an
        /// offline state that can be switched.
        /// </summary>
        public bool Offline { get { return false; } set { throw new NotSupportedException(); } }
        public IWindow Window { get { throw new NotSupportedException(); } }
        /// <summary>
        /// No markup or script is run in this stub: every Render overload and ExecuteScript throw,
        /// where a real engine would display the given content or run the script.
        /// </summary>
        public void Render(byte[] data) { throw new NotSupportedException(); }
        public void Render(string html) { throw new NotSupportedException(); }
        public void Render(string html, string uri, string contentType) { throw new NotSupportedException(); }
        public void ExecuteScript(string script) { throw new NotSupportedException(); }

        #region Navigation

        public void Go(string url)
        {
            Fetch(Absolute(url), -1);
        }

        /// <summary>
        /// The load flags are ignored, so every call fetches as a plain Go would, where a real
        /// engine passes them on to its loader.
        /// </summary>
        public void Go(string url, LoadFlags flags)
        {
            Go(url);
        }

        public bool Back()
        {
            return Walk(current - 1);
        }

        public bool Forward()
        {
            return Walk(current + 1);
        }

        public void Reload()
        {
            Reload(ReloadOption.None);
        }

        /// <summary>
        /// The reload option is ignored in this stub, and the page is simply fetched again, where a
        /// real engine acts on the option it is given.
        /// </summary>
        public void Reload(ReloadOption option)
        {
            // Mono's Control repaints itself through Refresh() whenever its enabled state changes,
            // as it does under every modal dialog, and WebBrowser turns Refresh() into a reload
            // after it has dropped its document. Such a call only repaints and gives it back.
            if (control.Enabled != enabled)
            {
                enabled = control.Enabled;
                control.Invalidate();
                Restore();
                return;
            }
            if (document != null)
                Fetch(document.Url, current);
        }

        public void Stop()
        {
            if (pending != null)
            {
                Cancel();
                Restore();
            }
        }

        public bool CanGoBack { get { return current > 0; } }
        public bool CanGoForward { get { return current < history.Count - 1; } }
        public int HistoryCount { get { return history.Count; } }
        public void Home() { throw new NotSupportedException(); }
        public void Go(int index) { throw new NotSupportedException(); }
        public void Go(int index, bool relative) { throw new NotSupportedException(); }

        private bool Walk(int index)
        {
            if (index < 0 || index >= history.Count)
            {
                Restore();
                return false;
            }
            Fetch(history[index], index);
            return true;
        }

        /// <summary>
        /// WebBrowser drops its document before every navigation call; this gives back the page
        /// still shown when no new page is coming.
        /// </summary>
        private void Restore()
        {
            if (document != null)
                Ready();
        }

        /// <summary>
        /// Mono's WebBrowser gives out its document only while its documentReady is set, which it
        /// does itself only on LoadFinished. Internet Explorer's document can be read whenever
        /// there is one: from the blank page on, and from Navigated on.
        /// </summary>
        private void Ready()
        {
            typeof(WebBrowserBase).GetField("documentReady", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, true);
        }

        /// <summary>
        /// Addresses without a scheme are taken as http, as Internet Explorer takes them; one that
        /// is no address at all, such as an empty one, gives the blank page.
        /// </summary>
        private static string Absolute(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && Regex.IsMatch(uri.Scheme, "^(https?|about|file)$"))
                return uri.ToString();
            return Uri.TryCreate("http://" + url, UriKind.Absolute, out uri) ? uri.ToString() : "about:blank";
        }

        private void Cancel()
        {
            WebRequest request = pending;
            pending = null;
            if (request != null)
                request.Abort();
        }

        /// <summary>
        /// historyIndex is the history entry being revisited, or -1 for a new one.
        /// </summary>
        private void Fetch(string url, int historyIndex)
        {
            Cancel();
            Raise(LoadStarted, new LoadStartedEventArgs(url, ""));
            // Any about: address, not only about:blank, gives an empty page here.
            if (new Uri(url).Scheme == "about")
            {
                Show(url, "", null, historyIndex);
                return;
            }
            WebRequest request = WebRequest.Create(url);
            request.Proxy = null;
            pending = request;
            ThreadPool.QueueUserWorkItem(delegate
            {
                string html = "";
                string error = null;
                try
                {
                    // Only an HTML page is read; any other response, such as a video, is an
                    // empty page at its address.
                    using (WebResponse response = request.GetResponse())
                    {
                        if (response.ContentType != null && response.ContentType.StartsWith("text/html", StringComparison.OrdinalIgnoreCase))
                            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                                html = reader.ReadToEnd();
                    }
                }
                catch (System.Exception ex)
                {
                    error = ex.Message;
                }
                try
                {
                    control.BeginInvoke((MethodInvoker)delegate
                    {
                        if (pending == request)
                        {
                            pending = null;
                            Show(url, html, error, historyIndex);
                        }
                    });
                }
                catch (InvalidOperationException)
                {
                    // The browser was closed while the page was on its way.
                }
            });
        }

        private void Show(string url, string html, string error, int historyIndex)
        {
            if (historyIndex < 0)
            {
                history.RemoveRange(current + 1, history.Count - current - 1);
                history.Add(url);
                historyIndex = history.Count - 1;
            }
            current = historyIndex;
            document = new Document(url, html);
            if (error != null)
                document.Title = "Cannot display the page: " + error;
            control.Invalidate();

            // Progress is reported once, after the whole page has arrived, with both values equal
            // to the length of the text read; a non-HTML or failed response gives 0 and 0. A real
            // engine reports progress while data comes in.
            Raise(ProgressChanged, new ProgressChangedEventArgs(html.Length, html.Length));
            Ready();
            Raise(LoadCommited, new LoadCommitedEventArgs(url));
            Raise(StatusChanged, new StatusChangedEventArgs(error ?? "Done", 0));
            Raise(LoadFinished, new LoadFinishedEventArgs(url));
        }

        /// <summary>
        /// Internet Explorer's COM boundary swallows exceptions thrown by event handlers; so does
        /// this engine.
        /// </summary>
        private void Raise(Delegate handler, EventArgs e)
        {
            try
            {
                if (handler != null)
                    handler.DynamicInvoke(this, e);
            }
            catch
            {
            }
        }

        #endregion

        #region Drawing and mouse

        private void OnPaint(object sender, PaintEventArgs e)
        {
            if (document == null)
                return;
            e.Graphics.Clear(Color.White);
            using (Font font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Underline))
            {
                for (int i = 0; i < document.Elements.Count; i++)
                {
                    Element element = document.Elements[i];
                    string text = element.TagName == "A" ? element.Text + "  " + element.GetAttribute("href") : "[image] " + element.GetAttribute("src");
                    e.Graphics.DrawString(text, font, element.TagName == "A" ? Brushes.Blue : Brushes.DarkGreen, 4, i * LineHeight + 2);
                }
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (document != null)
                document.OnMouseMove();
        }

        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            if (document == null || e.Button != MouseButtons.Left)
                return;
            Element element = (Element)document.GetElement(e.X, e.Y);
            if (element.TagName == "A")
                Go(element.GetAttribute("href"));
        }

        #endregion

        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
    }

    /// <summary>
    /// What a node offers beyond its events is not reached.
    /// </summary>
    public abstract class Node : INode
    {
        public INode InsertBefore(INode newChild, INode refChild) { throw new NotSupportedException(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw new NotSupportedException(); }
        public INode RemoveChild(INode child) { throw new NotSupportedException(); }
        public INode AppendChild(INode child) { throw new NotSupportedException(); }
        public void FireEvent(string eventName) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public IAttributeCollection Attributes { get { throw new NotSupportedException(); } }
        public INodeList ChildNodes { get { throw new NotSupportedException(); } }
        public INode FirstChild { get { throw new NotSupportedException(); } }
        public INode LastChild { get { throw new NotSupportedException(); } }
        public string LocalName { get { throw new NotSupportedException(); } }
        public INode Next { get { throw new NotSupportedException(); } }
        public IDocument Owner { get { throw new NotSupportedException(); } }
        public INode Parent { get { throw new NotSupportedException(); } }
        public INode Previous { get { throw new NotSupportedException(); } }
        public NodeType Type { get { throw new NotSupportedException(); } }
        public string Value { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IntPtr AccessibleObject { get { throw new NotSupportedException(); } }

        /// <summary>
        /// Only this MouseMove is ever raised, and only on the document, on any move over the
        /// control, where a real engine raises mouse events on the element under the pointer; the
        /// other node events never fire.
        /// </summary>
        internal void OnMouseMove()
        {
            if (MouseMove != null)
                MouseMove(this, new NodeEventArgs(this));
        }

        public event NodeEventHandler Click;
        public event NodeEventHandler DoubleClick;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseOver;
        public event NodeEventHandler MouseUp;
        public event NodeEventHandler OnFocus;
        public event NodeEventHandler OnBlur;
    }

    /// <summary>
    /// A fetched page: its address, its title, and its links and images in page order.
    /// </summary>
    public class Document : Node, IDocument
    {
        private readonly string url;
        private readonly Element body = new Element("BODY", null, null, "");
        internal readonly List<Element> Elements = new List<Element>();

        public Document(string url, string html)
        {
            this.url = url;
            Title = WebUtility.HtmlDecode(Regex.Match(html, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value.Trim());
            // Pages are not parsed into a tree: two patterns pick out only A tags that have a
            // closing tag and IMG tags, in page order, and tags inside link text are stripped, so
            // the document has none of the other elements a real DOM would hold.
            foreach (Match m in Regex.Matches(html, @"<a\b([^>]*)>(.*?)</a>|<img\b([^>]*)>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                if (m.Groups[1].Success)
                    Elements.Add(new Element("A", "href", Attribute(m.Groups[1].Value, "href"), Regex.Replace(m.Groups[2].Value, "<[^>]*>", "").Trim()));
                else
                    Elements.Add(new Element("IMG", "src", Attribute(m.Groups[3].Value, "src"), ""));
            }
        }

        /// <summary>
        /// The attribute's value, made absolute against the page's address.
        /// </summary>
        private string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, @"\b" + name + @"\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
            string value = WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value);
            Uri absolute;
            if (Uri.TryCreate(new Uri(url), value, out absolute))
                return absolute.ToString();
            return value;
        }

        public string Url { get { return url; } }
        public string Title { get; set; }

        /// <summary>
        /// The element drawn at that point, one text line each from the top; the body elsewhere.
        /// </summary>
        public IElement GetElement(int x, int y)
        {
            int line = y / WebBrowser.LineHeight;
            if (y >= 0 && line < Elements.Count)
                return Elements[line];
            return body;
        }

        public IElement Body { get { return body; } }
        public IElementCollection Links { get { throw new NotSupportedException(); } }
        public IElementCollection Images { get { throw new NotSupportedException(); } }
        public IAttribute CreateAttribute(string name) { throw new NotSupportedException(); }
        public IElement CreateElement(string tagName) { throw new NotSupportedException(); }
        public IElement GetElementById(string id) { throw new NotSupportedException(); }
        public IElementCollection GetElementsByTagName(string tagName) { throw new NotSupportedException(); }
        public void Write(string text) { throw new NotSupportedException(); }
        public string InvokeScript(string script) { throw new NotSupportedException(); }
        public IElement Active { get { throw new NotSupportedException(); } }
        public string ActiveLinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Anchors { get { throw new NotSupportedException(); } }
        public IElementCollection Applets { get { throw new NotSupportedException(); } }
        public string Background { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string BackColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Charset { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Cookie { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElement DocumentElement { get { throw new NotSupportedException(); } }
        public IDocumentType DocType { get { throw new NotSupportedException(); } }
        public string Domain { get { throw new NotSupportedException(); } }
        public string ForeColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Forms { get { throw new NotSupportedException(); } }
        public IDOMImplementation Implementation { get { throw new NotSupportedException(); } }
        public string LinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IStylesheetList Stylesheets { get { throw new NotSupportedException(); } }
        public string VisitedLinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IWindow Window { get { throw new NotSupportedException(); } }
        public event EventHandler LoadStopped;
    }

    /// <summary>
    /// A link (A, with href), an image (IMG, with src) or the page's body.
    /// </summary>
    public class Element : Node, IElement
    {
        private readonly string tagName;
        private readonly string attributeName;
        private readonly string attributeValue;
        internal readonly string Text;

        public Element(string tagName, string attributeName, string attributeValue, string text)
        {
            this.tagName = tagName;
            this.attributeName = attributeName;
            this.attributeValue = attributeValue;
            Text = text;
        }

        public string TagName { get { return tagName; } }

        /// <summary>
        /// Each element keeps just one attribute, so any other name gives an empty string here and
        /// HasAttribute gives false, even when the page's tag carried that attribute.
        /// </summary>
        public string GetAttribute(string name)
        {
            return string.Equals(name, attributeName, StringComparison.OrdinalIgnoreCase) ? attributeValue : "";
        }

        public bool HasAttribute(string name)
        {
            return string.Equals(name, attributeName, StringComparison.OrdinalIgnoreCase);
        }

        public IElement AppendChild(IElement child) { throw new NotSupportedException(); }
        public void Blur() { throw new NotSupportedException(); }
        public void Focus() { throw new NotSupportedException(); }
        public IElementCollection GetElementsByTagName(string name) { throw new NotSupportedException(); }
        public void ScrollIntoView(bool alignWithTop) { throw new NotSupportedException(); }
        public void SetAttribute(string name, string value) { throw new NotSupportedException(); }
        public IElementCollection All { get { throw new NotSupportedException(); } }
        public IElementCollection Children { get { throw new NotSupportedException(); } }
        public int ClientWidth { get { throw new NotSupportedException(); } }
        public int ClientHeight { get { throw new NotSupportedException(); } }
        public int ScrollHeight { get { throw new NotSupportedException(); } }
        public int ScrollWidth { get { throw new NotSupportedException(); } }
        public int ScrollLeft { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int ScrollTop { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int OffsetHeight { get { throw new NotSupportedException(); } }
        public int OffsetWidth { get { throw new NotSupportedException(); } }
        public int OffsetLeft { get { throw new NotSupportedException(); } }
        public int OffsetTop { get { throw new NotSupportedException(); } }
        public IElement OffsetParent { get { throw new NotSupportedException(); } }
        public string InnerText { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string InnerHTML { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string OuterText { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string OuterHTML { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Style { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int TabIndex { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public bool Disabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public Stream ContentStream { get { throw new NotSupportedException(); } }
    }
}
