// Stand-in for the web-test framework's element model, its control wrappers, the Telerik control
// wrappers and the page templates that the page map builds on. There is no layout: every element
// is visible as it is.
using System.Collections.Generic;
using System.Windows.Forms;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;
using HtmlAgilityPack;

namespace ArtOfTest.WebAii.ObjectModel
{
    /// <summary>
    /// An element of a loaded page; it keeps the keys that it received from the desktop keyboard.
    /// </summary>
    public class Element
    {
        internal Element(Browser ownerBrowser, HtmlNode node)
        {
            OwnerBrowser = ownerBrowser;
            Node = node;
            ReceivedKeys = new List<Keys>();
        }

        internal Browser OwnerBrowser { get; private set; }

        internal HtmlNode Node { get; private set; }

        public string Id
        {
            get { return Node.Id; }
        }

        public List<Keys> ReceivedKeys { get; private set; }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlControl
    {
        public Element Element { get; internal set; }

        /// <summary>
        /// The element becomes its browser's focused one.
        /// </summary>
        public void Focus()
        {
            Element.OwnerBrowser.FocusedElement = Element;
        }

        public void ScrollToVisible()
        {
        }
    }

    public class HtmlInputText : HtmlControl
    {
    }

    public class HtmlInputSubmit : HtmlControl
    {
    }

    public class HtmlSpan : HtmlControl
    {
    }
}

namespace Telerik.WebAii.Controls.Html
{
    public class RadInput : HtmlControl
    {
    }

    public class RadComboBox : HtmlControl
    {
    }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    public class HtmlElementContainer
    {
        private readonly Find _find;

        public HtmlElementContainer(Find find)
        {
            _find = find;
        }

        /// <summary>
        /// T over the first element of this container's document that meets every clause, else null.
        /// </summary>
        public T Get<T>(params string[] clauses) where T : HtmlControl, new()
        {
            Element element = _find.ByExpression(new HtmlFindExpression(clauses));
            return element == null ? null : new T { Element = element };
        }
    }

    public class HtmlPage : HtmlElementContainer
    {
        public HtmlPage(string url, Find find) :
                base(find)
        {}
    }
}
