/*
 * Tests that open the stub pages under stubs/itms in a new Manager and check what the page map
 * reached through Pages resolves against the elements the stub browser finds. Each test builds its
 * own Manager, which becomes Manager.Current, and opens pages with LaunchNewBrowser, which makes
 * that browser the active one. Frame lookups are checked on the stub page and on a copy whose
 * frame query differs. The last test runs WebTest's coded step and checks which elements received
 * keys.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using test;
using Xunit;

// The current manager is one for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    public class JobTests
    {
        /// <summary>
        /// CallerFilePath fills thisFile with this source file's path when compiled, so stubs
        /// resolve beside the tests folder whatever the working directory; Stub("Default.aspx")
        /// gives &lt;tests folder&gt;/../stubs/itms/Default.aspx.
        /// </summary>
        private static string Stub(string page, [CallerFilePath] string thisFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(thisFile), "..", "stubs", "itms", page);
        }

        /// <summary>
        /// The launched browser replaces the manager's active browser before the file and its
        /// frames load.
        /// </summary>
        private static Browser Open(Manager manager, string path)
        {
            Browser browser = manager.LaunchNewBrowser();
            browser.NavigateTo(path);
            return browser;
        }

        [Fact]
        public void LoginPageFindsItsFieldsAndButton()
        {
            Manager manager = new Manager();
            Browser browser = Open(manager, Stub("Default.aspx"));
            Pages.Http1010198Page page = new Pages(manager).Http1010198;

            Assert.Equal("txtUserCodeL_wrapper", page.TxtUserCodeLWrapperSpan.Element.Id);
            Assert.Equal("txtPasswordL_wrapper", page.TxtPasswordLWrapperSpan.Element.Id);
            Assert.Equal("ctl00_ctl00_c1_CB_btnLogin", page.C1CBBtnLoginSubmit.Element.Id);
            // Assert.Same holds because Find hands back Element instances from the list the
            // browser built when it loaded, not copies.
            Assert.Same(page.TxtUserCodeLWrapperSpan.Element, browser.Find.ByExpression(page.Expressions.TxtUserCodeLWrapperSpan));
            Assert.Same(page.TxtPasswordLWrapperSpan.Element, browser.Find.ByExpression(page.Expressions.TxtPasswordLWrapperSpan));
            Assert.Same(page.C1CBBtnLoginSubmit.Element, browser.Find.ByExpression(page.Expressions.C1CBBtnLoginSubmit));
        }

        [Fact]
        public void PagesFollowTheActiveBrowser()
        {
            Manager manager = new Manager();
            // Pages is built before any browser opens, and the asserts expect each read to follow
            // whichever browser is active at that moment.
            Pages pages = new Pages(manager);
            Open(manager, Stub("Default.aspx"));
            Assert.NotNull(pages.Http1010198.C1CBBtnLoginSubmit);
            Assert.Null(pages.SDC全系统管理中心.MenuCodeQuickText);

            Open(manager, Stub("DefaultRadStartButton.aspx"));
            Assert.NotNull(pages.SDC全系统管理中心.MenuCodeQuickText);
            Assert.NotNull(pages.SDC全系统管理中心.OrgChoiceComBoxLInputText);
            Assert.Null(pages.Http1010198.C1CBBtnLoginSubmit);
        }

        [Fact]
        public void UserManagementFieldsResolveInsideTheFrameOfTheExpectedQuery()
        {
            Manager manager = new Manager();
            Open(manager, Stub("DefaultRadStartButton.aspx"));
            Pages.SDC全系统管理中心Page center = new Pages(manager).SDC全系统管理中心;
            Pages.SDC全系统管理中心Page.FrameIfr9031Frame frame = center.FrameIfr9031;

            Assert.NotNull(frame.新增Span);
            Assert.Equal("WtbUserCodeL_wrapper", frame.WtbUserCodeLWrapperSpan.Element.Id);
            Assert.Equal("WtbUserNameL_wrapper", frame.WtbUserNameLWrapperSpan.Element.Id);
            Assert.Equal("WtbUserPwL_wrapper", frame.WtbUserPwLWrapperSpan.Element.Id);
            Assert.Equal("WtbUserTypeL", frame.WtbUserTypeLDiv.Element.Id);
            // The top page and the frame each hold a 保存 span, so different elements show that
            // frame lookups search the frame's own document.
            Assert.NotSame(center.Get<HtmlSpan>("TextContent=保存", "tagname=span").Element, frame.保存Span.Element);

            // UserManage.aspx is copied to the same relative path so the frame still loads; only
            // the query in the frame's source changes, and reading FrameIfr9031 is expected to
            // fail through WaitForFrame's TimeoutException.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "System", "UserAndRole"));
            File.Copy(Stub("System/UserAndRole/UserManage.aspx"), Path.Combine(folder, "System", "UserAndRole", "UserManage.aspx"));
            string page = File.ReadAllText(Stub("DefaultRadStartButton.aspx")).Replace("s=0.8168597513074247", "s=0.5");
            File.WriteAllText(Path.Combine(folder, "Other.aspx"), page);
            Open(manager, Path.Combine(folder, "Other.aspx"));
            Assert.Throws<TimeoutException>(() => new Pages(manager).SDC全系统管理中心.FrameIfr9031);
        }

        [Fact]
        public void CodedStepPressesEnterOnceInTheOrganisationSelector()
        {
            Manager manager = new Manager();
            Open(manager, Stub("DefaultRadStartButton.aspx"));

            new WebTest().WebTest_CodedStep();

            Pages.SDC全系统管理中心Page center = new Pages(manager).SDC全系统管理中心;
            // Keys reach an element only when its browser's window holds OS focus and the element
            // is focused, so one Enter here means the step set both.
            Assert.Equal(Keys.Enter, Assert.Single(center.OrgChoiceComBoxLInputText.Element.ReceivedKeys));
            Assert.Empty(center.MenuCodeQuickText.Element.ReceivedKeys);
        }
    }
}
