// Stand-in for the web-test framework's core (ArtOfTest.WebAii.Core): a manager of browsers that
// load a local HTML file whole, with its frames, and find elements by attribute clauses. There is
// no script, no layout and no network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ArtOfTest.Common.Win32;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Win32;
using HtmlAgilityPack;

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        /// <summary>
        /// The new manager becomes the current one.
        /// </summary>
        public Manager()
        {
            Current = this;
            Desktop = new Desktop();
        }

        public static Manager Current { get; private set; }

        public Browser ActiveBrowser { get; private set; }

        public Desktop Desktop { get; private set; }

        /// <summary>
        /// Opens a browser on no page and makes it the active one.
        /// </summary>
        public Browser LaunchNewBrowser()
        {
            ActiveBrowser = new Browser(this, null);
            return ActiveBrowser;
        }
    }

    /// <summary>
    /// A page, or a frame of one, as read from a local file; its elements are listed once, in
    /// document order.
    /// </summary>
    public class Browser
    {
        internal List<Element> Elements = new List<Element>();

        internal Browser(Manager manager, Element frameElement)
        {
            Manager = manager;
            FrameElement = frameElement;
            Find = new Find(this);
            ContentWindow = new Window(this);
            Frames = new FrameCollection();
        }

        public Manager Manager { get; private set; }

        public Find Find { get; private set; }

        public Window ContentWindow { get; private set; }

        public FrameCollection Frames { get; private set; }

        public Element FocusedElement { get; internal set; }

        /// <summary>
        /// The iframe element that holds this frame; null for a browser's top page.
        /// </summary>
        internal Element FrameElement { get; private set; }

        /// <summary>
        /// Loads a local file with its frames; a frame's source is read from that file's folder.
        /// </summary>
        public void NavigateTo(string path)
        {
            path = Path.GetFullPath(path);
            Load(path, Path.GetDirectoryName(path));
        }

        private void Load(string path, string root)
        {
            HtmlDocument document = new HtmlDocument();
            document.Load(path, Encoding.UTF8);
            Elements = document.DocumentNode.Descendants()
                    .Where(node => node.NodeType == HtmlNodeType.Element)
                    .Select(node => new Element(this, node)).ToList();
            FocusedElement = null;
            Frames.Clear();
            foreach (Element iframe in Elements.Where(element => element.Node.Name == "iframe"))
            {
                Browser frame = new Browser(Manager, iframe);
                string source = iframe.Node.GetAttributeValue("src", "").Split('?')[0];
                frame.Load(Path.Combine(root, source.TrimStart('/')), root);
                Frames.Add(frame);
            }
        }

        /// <summary>
        /// Pages load whole, so a frame is there at once or never: throws TimeoutException when no
        /// frame matches.
        /// </summary>
        public void WaitForFrame(FrameInfo frameInfo)
        {
            if (Frames[frameInfo] == null)
            {
                throw new TimeoutException("No frame of the page matches the frame info.");
            }
        }

        public void WaitUntilReady()
        {
        }
    }

    public class FrameCollection : List<Browser>
    {
        /// <summary>
        /// The first frame that the info matches, else null.
        /// </summary>
        public Browser this[FrameInfo frameInfo]
        {
            get
            {
                return this.Where((frame, index) => frameInfo.Matches(frame.FrameElement, index)).FirstOrDefault();
            }
        }
    }

    public class Find
    {
        internal Find(Browser browser)
        {
            AssociatedBrowser = browser;
        }

        public Browser AssociatedBrowser { get; private set; }

        /// <summary>
        /// The first element in document order that meets every clause, else null.
        /// </summary>
        public Element ByExpression(HtmlFindExpression expression)
        {
            return AssociatedBrowser.Elements.FirstOrDefault(expression.Matches);
        }
    }

    /// <summary>
    /// Clauses name=value: tagname compares the tag ignoring case, TextContent the element's
    /// trimmed text exactly, and any other name that attribute's value exactly.
    /// </summary>
    public class HtmlFindExpression
    {
        private readonly string[] _clauses;

        public HtmlFindExpression(params string[] clauses)
        {
            _clauses = clauses;
        }

        internal bool Matches(Element element)
        {
            return _clauses.All(clause =>
            {
                string name = clause.Substring(0, clause.IndexOf('='));
                string value = clause.Substring(name.Length + 1);
                if (name == "tagname")
                {
                    return string.Equals(element.Node.Name, value, StringComparison.OrdinalIgnoreCase);
                }
                if (name == "TextContent")
                {
                    return element.Node.InnerText.Trim() == value;
                }
                return element.Node.GetAttributeValue(name, null) == value;
            });
        }
    }

    /// <summary>
    /// A frame's id, name, a regular expression over its source's path, the source's query, compared
    /// whole when useQuery is set, and its position among the page's frames, compared when useIndex
    /// is set.
    /// </summary>
    public class FrameInfo
    {
        private readonly string _id;
        private readonly string _name;
        private readonly string _source;
        private readonly string _query;
        private readonly int _index;
        private readonly bool _useIndex;
        private readonly bool _useQuery;

        public FrameInfo(string id, string name, string source, string query, int index, bool useIndex, bool useQuery)
        {
            _id = id;
            _name = name;
            _source = source;
            _query = query;
            _index = index;
            _useIndex = useIndex;
            _useQuery = useQuery;
        }

        internal bool Matches(Element frame, int index)
        {
            string[] source = frame.Node.GetAttributeValue("src", "").Split(new[] { '?' }, 2);
            return frame.Id == _id && frame.Node.GetAttributeValue("name", null) == _name
                    && Regex.IsMatch(source[0], _source)
                    && (!_useQuery || (source.Length > 1 ? source[1] : "") == _query)
                    && (!_useIndex || index == _index);
        }
    }
}
