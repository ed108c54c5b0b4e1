/*
 * Page-object model for browser tests built on the WebAii test framework: each page class wraps
 * one URL and exposes typed element getters plus matching find expressions. Pages holds the
 * framework Manager and builds a fresh page wrapper on every property read, bound to whichever
 * browser is active at that moment. Element getters run a fresh DOM search on each access, so they
 * reflect the page as it is when read. The management page also reaches into a nested frame,
 * waiting for that frame to load before returning a container scoped to its document.
 */
using Telerik.WebAii.Controls.Html;
using ArtOfTest.WebAii.Controls.HtmlControls;

using System;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.Common;
using ArtOfTest.Common.Win32;


namespace test
{
    public class Pages
    {
        /// <summary>
        /// Kept so every page property can read ActiveBrowser at access time instead of fixing one
        /// browser when Pages is built.
        /// </summary>
        private ArtOfTest.WebAii.Core.Manager _manager;
        public Pages(ArtOfTest.WebAii.Core.Manager manager)
        {
            _manager = manager;
        }
        
        /// <summary>
        /// Each read creates a new page object, so nothing is cached and its Find always belongs to
        /// the currently active browser.
        /// </summary>
        public Http1010198Page Http1010198
        { 
            get
            {
                return new Http1010198Page("http://203.0.113.105/itmsProject/", _manager.ActiveBrowser.Find);
            }
        }
        
        /// <summary>
        /// Same per-read construction as the other page property; the URL points to the start page
        /// under the same application root.
        /// </summary>
        public SDC全系统管理中心Page SDC全系统管理中心
        { 
            get
            {
                return new SDC全系统管理中心Page("http://203.0.113.105/itmsProject/DefaultRadStartButton.aspx", _manager.ActiveBrowser.Find);
            }
        }
        
        #region Page Classes
        /// <summary>
        /// Exposes two Telerik RadInput controls and a submit input, each found by element id plus
        /// tag name.
        /// </summary>
        public class Http1010198Page : ArtOfTest.WebAii.TestTemplates.HtmlPage
        {
            public Http1010198Page(String url, ArtOfTest.WebAii.Core.Find find) : 
                    base(url, find)
            {}
            
            #region Expression Definitions
            /// <summary>
            /// Holds the same id and tag pairs as the getters below, as reusable HtmlFindExpression
            /// objects; the strings are duplicated literals, so a changed id must be edited in both
            /// places.
            /// </summary>
            public class ExpressionDefinitions
            {
                public ArtOfTest.WebAii.Core.HtmlFindExpression
                        TxtUserCodeLWrapperSpan = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=txtUserCodeL_wrapper", "tagname=span" });
                public ArtOfTest.WebAii.Core.HtmlFindExpression
                        TxtPasswordLWrapperSpan = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=txtPasswordL_wrapper", "tagname=span" });
                public ArtOfTest.WebAii.Core.HtmlFindExpression
                        C1CBBtnLoginSubmit = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=ctl00_ctl00_c1_CB_btnLogin", "tagname=input" });
            }
            
            /// <summary>
            /// Builds a new ExpressionDefinitions on every read, so callers can't share or change
            /// one set of expressions.
            /// </summary>
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion
            
            /// <summary>
            /// The RadInput is located through its wrapper span, the id with the _wrapper suffix,
            /// rather than through the inner input element.
            /// </summary>
            public RadInput TxtUserCodeLWrapperSpan
            {
                get
                {
                    return this.Get<RadInput>("id=txtUserCodeL_wrapper", "tagname=span");
                }
            }
            
            public RadInput TxtPasswordLWrapperSpan
            {
                get
                {
                    return this.Get<RadInput>("id=txtPasswordL_wrapper", "tagname=span");
                }
            }
            
            /// <summary>
            /// The id carries ASP.NET naming-container prefixes, so it changes if the server-side
            /// control nesting changes.
            /// </summary>
            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputSubmit C1CBBtnLoginSubmit
            {
                get
                {
                    return this.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputSubmit>("id=ctl00_ctl00_c1_CB_btnLogin", "tagname=input");
                }
            }
        }
        
        /// <summary>
        /// Unlike the other page, this one keeps its owning browser, because frame lookup needs
        /// Browser members that Find alone does not offer.
        /// </summary>
        public class SDC全系统管理中心Page : ArtOfTest.WebAii.TestTemplates.HtmlPage
        {
            private ArtOfTest.WebAii.Core.Browser _ownerBrowser;
            
            public SDC全系统管理中心Page(String url, ArtOfTest.WebAii.Core.Find find) : 
                    base(url, find)
            {
                // Taken from the Find passed in, so frame access uses the same browser that the
                // page's element searches use.
                this._ownerBrowser = find.AssociatedBrowser;
            }
            
            #region Expression Definitions
            public class ExpressionDefinitions
            {
                public ArtOfTest.WebAii.Core.HtmlFindExpression
                        MenuCodeQuickText = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=MenuCodeQuick", "tagname=input" });
                public ArtOfTest.WebAii.Core.HtmlFindExpression
                        OrgChoiceComBoxLInputText = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=OrgChoiceComBoxL_Input", "tagname=input" });
            }
            
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            #endregion
            
            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText MenuCodeQuickText
            {
                get
                {
                    return this.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText>("id=MenuCodeQuick", "tagname=input");
                }
            }
            
            /// <summary>
            /// Returns a container scoped to the frame's own document, so its getters search inside
            /// the frame and not the outer page.
            /// </summary>
            public FrameIfr9031Frame FrameIfr9031
            {
                get
                {
                    // Identifies the frame by id, name, a source path anchored with ^ at its
                    // start, a query string, an index and two flags; all of these must match what
                    // the browser actually loads.
                    FrameInfo frameInfo = new FrameInfo("ifr9031", "ifr9031", 
                            "^/System/UserAndRole/UserManage.aspx", 
                            "mc=9031&uh=TEST-SHB&sc=UserDto&cw=MAU_WAY&&s=0.8168597513074247&bizOrgCode=&orgClassCode=CMP_TYP", 
                            1, false, true);
                    // Blocks until the frame is present; without it the Frames lookup below could
                    // run before the frame exists.
                    _ownerBrowser.WaitForFrame(frameInfo);
                    // The indexer resolves the same FrameInfo, and its Find becomes the search
                    // root for every getter on the returned container.
                    return new FrameIfr9031Frame(_ownerBrowser.Frames[frameInfo].Find);
                }
            }
            
            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText OrgChoiceComBoxLInputText
            {
                get
                {
                    return this.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText>("id=OrgChoiceComBoxL_Input", "tagname=input");
                }
            }
            
            /// <summary>
            /// Derives from HtmlElementContainer rather than HtmlPage because it has no URL of its
            /// own, only the frame's Find.
            /// </summary>
            public class FrameIfr9031Frame : ArtOfTest.WebAii.TestTemplates.HtmlElementContainer
            {
                public FrameIfr9031Frame(ArtOfTest.WebAii.Core.Find find) : 
                        base(find)
                {}
                
                #region Expression Definitions
                public class ExpressionDefinitions
                {
                    /// <summary>
                    /// The two TextContent expressions match spans by visible text, so they stop
                    /// matching if the button caption changes.
                    /// </summary>
                    public ArtOfTest.WebAii.Core.HtmlFindExpression
                            新增Span = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "TextContent=新增", "tagname=span" });
                    public ArtOfTest.WebAii.Core.HtmlFindExpression
                            WtbUserCodeLWrapperSpan = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=WtbUserCodeL_wrapper", "tagname=span" });
                    public ArtOfTest.WebAii.Core.HtmlFindExpression
                            WtbUserNameLWrapperSpan = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=WtbUserNameL_wrapper", "tagname=span" });
                    public ArtOfTest.WebAii.Core.HtmlFindExpression
                            WtbUserPwLWrapperSpan = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=WtbUserPwL_wrapper", "tagname=span" });
                    public ArtOfTest.WebAii.Core.HtmlFindExpression
                            WtbUserTypeLDiv = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "id=WtbUserTypeL", "tagname=div" });
                    public ArtOfTest.WebAii.Core.HtmlFindExpression
                            保存Span = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] { "TextContent=保存", "tagname=span" });
                }
                
                public ExpressionDefinitions Expressions
                {
                    get
                    {
                        return new ExpressionDefinitions();
                    }
                }
                #endregion
                
                public ArtOfTest.WebAii.Controls.HtmlControls.HtmlSpan 新增Span
                {
                    get
                    {
                        return this.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlSpan>("TextContent=新增", "tagname=span");
                    }
                }
                
                public RadInput WtbUserCodeLWrapperSpan
                {
                    get
                    {
                        return this.Get<RadInput>("id=WtbUserCodeL_wrapper", "tagname=span");
                    }
                }
                
                public RadInput WtbUserNameLWrapperSpan
                {
                    get
                    {
                        return this.Get<RadInput>("id=WtbUserNameL_wrapper", "tagname=span");
                    }
                }
                
                public RadInput WtbUserPwLWrapperSpan
                {
                    get
                    {
                        return this.Get<RadInput>("id=WtbUserPwL_wrapper", "tagname=span");
                    }
                }
                
                /// <summary>
                /// The RadComboBox is found by its div id directly, with no _wrapper suffix, unlike
                /// the RadInput getters.
                /// </summary>
                public RadComboBox WtbUserTypeLDiv
                {
                    get
                    {
                        return this.Get<RadComboBox>("id=WtbUserTypeL", "tagname=div");
                    }
                }
                
                public ArtOfTest.WebAii.Controls.HtmlControls.HtmlSpan 保存Span
                {
                    get
                    {
                        return this.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlSpan>("TextContent=保存", "tagname=span");
                    }
                }
            }
        }
        #endregion
    }
}
