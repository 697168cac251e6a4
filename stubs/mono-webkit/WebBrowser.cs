// Stand-in for the web page engine of Mono's System.Windows.Forms.WebBrowser on Linux,
// where Mono has none. It is not a browser and renders nothing: Mono loads this assembly
// ("mono-webkit", class Mono.WebKit.WebBrowser) when MONO_BROWSER_ENGINE=webkit. It fetches
// the page (http or file), raises LoadStarted, LoadCommited and LoadFinished (or stops after
// LoadStarted when the fetch fails), gives the body a scroll height worked out from the
// fetched text, and keeps the scroll position and style. Members the program does not reach
// throw NotSupportedException.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        /// <summary>Height given to each line of the fetched text.</summary>
        internal const int LineHeight = 20;

        private Control control;
        private Navigation navigation;
        private Document document;
        private string url;
        private bool shutdown;
        internal int Width;
        internal int Height;

        public WebBrowser()
        {
            navigation = new Navigation(this);
        }

        public bool Load(IntPtr handle, int width, int height)
        {
            // Events are raised on the thread of the WebBrowser control that owns this engine.
            control = Control.FromHandle(handle);
            Resize(width, height);
            return true;
        }

        public void Resize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public void Shutdown()
        {
            shutdown = true;
        }

        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }

        public bool Initialized { get { return control != null; } }
        public IDocument Document { get { return document; } }
        public IWindow Window { get { return document == null ? null : document.Window; } }
        public INavigation Navigation { get { return navigation; } }

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;

        /// <summary>Fetches the last address again; Windows Forms reloads when the control is shown or hidden.</summary>
        internal void Reload()
        {
            if (url != null) Go(url);
        }

        /// <summary>
        /// Fetches the address on a thread of its own, then raises the load events on the control's thread.
        /// Not on the thread pool: WebClient waits there for its own work items, which queue behind the
        /// other waiting fetches, so a few loads at once held up every page for seconds.
        /// </summary>
        internal void Go(string url)
        {
            this.url = url;
            LoadStartedEventArgs started = new LoadStartedEventArgs(url, "");
            if (LoadStarted != null) LoadStarted(this, started);
            if (started.Cancel) return;

            new Thread(delegate()
            {
                string text;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        // Only the page's text is fetched; scripts, images and styles it refers to
                        // are not loaded, unlike in a real engine.
                        text = client.DownloadString(url);
                    }
                }
                catch (System.Exception)
                {
                    return;
                }
                Post(delegate
                {
                    document = new Document(this, url, text);
                    if (LoadCommited != null) LoadCommited(this, new LoadCommitedEventArgs(url));
                    if (LoadFinished != null) LoadFinished(this, new LoadFinishedEventArgs(url));
                });
            }) { IsBackground = true }.Start();
        }

        private void Post(MethodInvoker action)
        {
            try
            {
                if (!shutdown) control.BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
                // the control was disposed while the page was being fetched
            }
        }

        public bool Offline { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public void ExecuteScript(string script) { throw new NotSupportedException(); }
        public void Render(byte[] data) { throw new NotSupportedException(); }
        public void Render(string html) { throw new NotSupportedException(); }
        public void Render(string html, string uri, string contentType) { throw new NotSupportedException(); }

        // Events Windows Forms subscribes to and this engine never raises.
        public event AlertEventHandler Alert { add { } remove { } }
        public event ContextMenuEventHandler ContextMenuShown { add { } remove { } }
        public event CreateNewWindowEventHandler CreateNewWindow { add { } remove { } }
        public event EventHandler Focus { add { } remove { } }
        public event NodeEventHandler KeyDown { add { } remove { } }
        public event NodeEventHandler KeyPress { add { } remove { } }
        public event NodeEventHandler KeyUp { add { } remove { } }
        public event NodeEventHandler MouseClick { add { } remove { } }
        public event NodeEventHandler MouseDoubleClick { add { } remove { } }
        public event NodeEventHandler MouseDown { add { } remove { } }
        public event NodeEventHandler MouseEnter { add { } remove { } }
        public event NodeEventHandler MouseLeave { add { } remove { } }
        public event NodeEventHandler MouseMove { add { } remove { } }
        public event NodeEventHandler MouseUp { add { } remove { } }
        public event NavigationRequestedEventHandler NavigationRequested { add { } remove { } }
        public event ProgressChangedEventHandler ProgressChanged { add { } remove { } }
        public event SecurityChangedEventHandler SecurityChanged { add { } remove { } }
        public event StatusChangedEventHandler StatusChanged { add { } remove { } }
    }

    internal class Navigation : INavigation
    {
        private readonly WebBrowser browser;

        public Navigation(WebBrowser browser)
        {
            this.browser = browser;
        }

        public void Go(string url) { browser.Go(url); }
        public void Go(string url, LoadFlags flags) { browser.Go(url); }

        public bool Back() { throw new NotSupportedException(); }
        public bool Forward() { throw new NotSupportedException(); }
        public void Go(int index) { throw new NotSupportedException(); }
        public void Go(int index, bool relative) { throw new NotSupportedException(); }
        public void Home() { throw new NotSupportedException(); }
        public void Reload() { browser.Reload(); }
        public void Reload(ReloadOption option) { browser.Reload(); }
        public void Stop() { throw new NotSupportedException(); }
        public bool CanGoBack { get { throw new NotSupportedException(); } }
        public bool CanGoForward { get { throw new NotSupportedException(); } }
        public int HistoryCount { get { throw new NotSupportedException(); } }
    }

    /// <summary>A node of the stand-in document: only the members that Windows Forms reaches work.</summary>
    internal abstract class Node : INode
    {
        public INode AppendChild(INode child) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void FireEvent(string eventName) { throw new NotSupportedException(); }
        public INode InsertBefore(INode newChild, INode refChild) { throw new NotSupportedException(); }
        public INode RemoveChild(INode child) { throw new NotSupportedException(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw new NotSupportedException(); }
        public IntPtr AccessibleObject { get { throw new NotSupportedException(); } }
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

        public event NodeEventHandler Click { add { } remove { } }
        public event NodeEventHandler DoubleClick { add { } remove { } }
        public event NodeEventHandler KeyDown { add { } remove { } }
        public event NodeEventHandler KeyPress { add { } remove { } }
        public event NodeEventHandler KeyUp { add { } remove { } }
        public event NodeEventHandler MouseDown { add { } remove { } }
        public event NodeEventHandler MouseEnter { add { } remove { } }
        public event NodeEventHandler MouseLeave { add { } remove { } }
        public event NodeEventHandler MouseMove { add { } remove { } }
        public event NodeEventHandler MouseOver { add { } remove { } }
        public event NodeEventHandler MouseUp { add { } remove { } }
        public event NodeEventHandler OnBlur { add { } remove { } }
        public event NodeEventHandler OnFocus { add { } remove { } }
    }

    internal class Document : Node, IDocument
    {
        private readonly Body body;
        private readonly Window window;
        private readonly string url;

        public Document(WebBrowser browser, string url, string text)
        {
            this.url = url;
            // The height is the line count of the raw fetched text times 20, not the height of a
            // laid-out page as a real engine reports it. A 150-line response gives 3000, and an
            // empty one still gives 20.
            body = new Body(browser, text.Split('\n').Length * WebBrowser.LineHeight);
            window = new Window(this);
        }

        public IElement Body { get { return body; } }
        public IWindow Window { get { return window; } }
        public string Url { get { return url; } }

        public IAttribute CreateAttribute(string name) { throw new NotSupportedException(); }
        public IElement CreateElement(string tagName) { throw new NotSupportedException(); }
        public IElement GetElement(int x, int y) { throw new NotSupportedException(); }
        public IElement GetElementById(string id) { throw new NotSupportedException(); }
        public IElementCollection GetElementsByTagName(string id) { throw new NotSupportedException(); }
        public string InvokeScript(string script) { throw new NotSupportedException(); }
        public void Write(string text) { throw new NotSupportedException(); }
        public IElement Active { get { throw new NotSupportedException(); } }
        public string ActiveLinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Anchors { get { throw new NotSupportedException(); } }
        public IElementCollection Applets { get { throw new NotSupportedException(); } }
        public string BackColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Background { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Charset { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Cookie { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IDocumentType DocType { get { throw new NotSupportedException(); } }
        public IElement DocumentElement { get { throw new NotSupportedException(); } }
        public string Domain { get { throw new NotSupportedException(); } }
        public string ForeColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Forms { get { throw new NotSupportedException(); } }
        public IElementCollection Images { get { throw new NotSupportedException(); } }
        public IDOMImplementation Implementation { get { throw new NotSupportedException(); } }
        public string LinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Links { get { throw new NotSupportedException(); } }
        public IStylesheetList Stylesheets { get { throw new NotSupportedException(); } }
        public string Title { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string VisitedLinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

        public event EventHandler LoadStopped { add { } remove { } }
    }

    /// <summary>The page body: as wide as the view, as high as its text, scrolled by Window.ScrollTo.</summary>
    internal class Body : Node, IElement
    {
        private readonly WebBrowser browser;
        private readonly int height;
        private int scrollLeft;
        private int scrollTop;

        public Body(WebBrowser browser, int height)
        {
            this.browser = browser;
            this.height = height;
        }

        public int ScrollWidth { get { return browser.Width; } }
        public int ScrollHeight { get { return Math.Max(height, browser.Height); } }
        public int ClientWidth { get { return browser.Width; } }
        public int ClientHeight { get { return browser.Height; } }
        public int ScrollLeft
        {
            get { return scrollLeft; }
            set { scrollLeft = Math.Max(0, Math.Min(value, ScrollWidth - ClientWidth)); }
        }
        public int ScrollTop
        {
            get { return scrollTop; }
            set { scrollTop = Math.Max(0, Math.Min(value, ScrollHeight - ClientHeight)); }
        }
        /// <summary>
        /// The style is only stored and nothing reads it, whereas a real engine would apply it to
        /// the page.
        /// </summary>
        public string Style { get; set; }

        public IElement AppendChild(IElement child) { throw new NotSupportedException(); }
        public void Blur() { throw new NotSupportedException(); }
        public void Focus() { throw new NotSupportedException(); }
        public string GetAttribute(string name) { throw new NotSupportedException(); }
        public IElementCollection GetElementsByTagName(string id) { throw new NotSupportedException(); }
        public bool HasAttribute(string name) { throw new NotSupportedException(); }
        public void ScrollIntoView(bool alignWithTop) { throw new NotSupportedException(); }
        public void SetAttribute(string name, string value) { throw new NotSupportedException(); }
        public IElementCollection All { get { throw new NotSupportedException(); } }
        public IElementCollection Children { get { throw new NotSupportedException(); } }
        public Stream ContentStream { get { throw new NotSupportedException(); } }
        public bool Disabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string InnerHTML { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string InnerText { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int OffsetHeight { get { throw new NotSupportedException(); } }
        public int OffsetLeft { get { throw new NotSupportedException(); } }
        public IElement OffsetParent { get { throw new NotSupportedException(); } }
        public int OffsetTop { get { throw new NotSupportedException(); } }
        public int OffsetWidth { get { throw new NotSupportedException(); } }
        public string OuterHTML { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string OuterText { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int TabIndex { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string TagName { get { throw new NotSupportedException(); } }
    }

    internal class Window : IWindow
    {
        private readonly Document document;

        public Window(Document document)
        {
            this.document = document;
        }

        public IDocument Document { get { return document; } }

        public void ScrollTo(int x, int y)
        {
            document.Body.ScrollLeft = x;
            document.Body.ScrollTop = y;
        }

        public void AttachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void Focus() { throw new NotSupportedException(); }
        public void Open(string url) { throw new NotSupportedException(); }
        public IWindowCollection Frames { get { throw new NotSupportedException(); } }
        public IHistory History { get { throw new NotSupportedException(); } }
        public string Name { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IWindow Parent { get { throw new NotSupportedException(); } }
        public string StatusText { get { throw new NotSupportedException(); } }
        public IWindow Top { get { throw new NotSupportedException(); } }

        public event EventHandler Error { add { } remove { } }
        public event EventHandler Load { add { } remove { } }
        public event EventHandler OnBlur { add { } remove { } }
        public event EventHandler OnFocus { add { } remove { } }
        public event EventHandler Scroll { add { } remove { } }
        public event EventHandler Unload { add { } remove { } }
    }
}
