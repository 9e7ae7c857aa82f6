// Stand-in for the HTML engine behind Mono's System.Windows.Forms.WebBrowser (Mono.WebBrowser.IWebBrowser):
// Mono loads it when MONO_BROWSER_ENGINE=webkit. Going to an address keeps the address and raises LoadStarted
// and LoadFinished with it, so the control readies a new document (an empty address is about:blank); the
// document keeps the colours and title it is given. Nothing is fetched or drawn; the members no caller
// reaches do nothing.
using System;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        Document document;

        public bool Load(IntPtr handle, int width, int height) { return true; }
        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        /// <summary>
        /// The script is not run.
        /// </summary>
        public void ExecuteScript(string script) { }

        public bool Initialized { get { return true; } }
        public IWindow Window { get { return null; } }
        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return this; } }
        public bool Offline { get; set; }

        /// <summary>
        /// Raises LoadStarted and LoadFinished one after the other inside this call, with a new
        /// Document that holds only the address; a real engine fetches and parses the page and
        /// reports loading as it goes.
        /// </summary>
        public void Go(string url)
        {
            if (string.IsNullOrEmpty(url))
                url = "about:blank";
            if (LoadStarted != null)
                LoadStarted(this, new LoadStartedEventArgs(url, null));
            document = new Document(url);
            if (LoadFinished != null)
                LoadFinished(this, new LoadFinishedEventArgs(url));
        }
        /// <summary>
        /// The load flags are ignored.
        /// </summary>
        public void Go(string url, LoadFlags flags) { Go(url); }
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        /// <summary>
        /// No history is kept, so Back, Forward and CanGoBack report false even after several Go
        /// calls.
        /// </summary>
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { }
        public void Reload() { }
        public void Reload(ReloadOption option) { }
        public void Stop() { }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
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

    /// <summary>The page at one address: it keeps what it is given.</summary>
    class Document : IDocument
    {
        public Document(string url) { Url = url; }

        public string Url { get; private set; }
        public string Title { get; set; }
        public string BackColor { get; set; }
        public string ForeColor { get; set; }
        public string LinkColor { get; set; }
        public string ActiveLinkColor { get; set; }
        public string VisitedLinkColor { get; set; }
        public string Background { get; set; }
        public string Charset { get; set; }
        public string Cookie { get; set; }
        public string Domain { get { return null; } }

        public IElement Active { get { return null; } }
        public IElementCollection Anchors { get { return null; } }
        public IElementCollection Applets { get { return null; } }
        /// <summary>
        /// Every DOM member of this document gives null, so a page here has no body, elements or
        /// collections, unlike a page loaded by a real engine.
        /// </summary>
        public IElement Body { get { return null; } }
        public IDocumentType DocType { get { return null; } }
        public IElement DocumentElement { get { return null; } }
        public IElementCollection Forms { get { return null; } }
        public IElementCollection Images { get { return null; } }
        public IDOMImplementation Implementation { get { return null; } }
        public IElementCollection Links { get { return null; } }
        public IStylesheetList Stylesheets { get { return null; } }
        public IWindow Window { get { return null; } }
        public IAttribute CreateAttribute(string name) { return null; }
        public IElement CreateElement(string tagName) { return null; }
        public IElement GetElement(int x, int y) { return null; }
        public IElement GetElementById(string id) { return null; }
        public IElementCollection GetElementsByTagName(string id) { return null; }
        public string InvokeScript(string script) { return null; }
        public void Write(string text) { }
        public event EventHandler LoadStopped;

        public IntPtr AccessibleObject { get { return IntPtr.Zero; } }
        public IAttributeCollection Attributes { get { return null; } }
        public INodeList ChildNodes { get { return null; } }
        public INode FirstChild { get { return null; } }
        public INode LastChild { get { return null; } }
        public string LocalName { get { return null; } }
        public INode Next { get { return null; } }
        public IDocument Owner { get { return null; } }
        public INode Parent { get { return null; } }
        public INode Previous { get { return null; } }
        public NodeType Type { get { return NodeType.Document; } }
        public string Value { get; set; }
        public INode AppendChild(INode child) { return null; }
        public INode InsertBefore(INode newChild, INode refChild) { return null; }
        public INode RemoveChild(INode child) { return null; }
        public INode ReplaceChild(INode newChild, INode oldChild) { return null; }
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void FireEvent(string eventName) { }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
    }
}
