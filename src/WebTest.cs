/*
 * Test class whose single coded step focuses the organization combo box input on the management
 * page and sends one Enter keypress through the desktop keyboard, then waits for the browser.
 */
using Telerik.WebAii.Controls.Html;
using ArtOfTest.WebAii.Controls.HtmlControls;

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
using System.Windows.Forms;

namespace test
{
    public class WebTest : BaseWebAiiTest
    {
        private Pages _pages = null;
        public Pages Pages 
        {
            get { 
                // Built once on first access from Manager.Current and reused afterwards.
                if (_pages == null) { 
                    _pages = new Pages(Manager.Current); 
                }
                return _pages; 
            }
        }

        [CodedStep(@"Keyboard (KeyPress) - Enter (1 times) on 'OrgChoiceComBoxLInputText'")]
        public void WebTest_CodedStep()
        {
            ActiveBrowser.ContentWindow.SetFocus();
            this.Pages.SDC全系统管理中心.OrgChoiceComBoxLInputText.ScrollToVisible();
            // Focus passes through the quick-menu input first, so the combo input is the element
            // that ends up focused.
            this.Pages.SDC全系统管理中心.MenuCodeQuickText.Focus();
            this.Pages.SDC全系统管理中心.OrgChoiceComBoxLInputText.Focus();
            
            // A desktop-level keypress goes to whichever window has OS focus, which is why the
            // browser content window is focused first.
            ActiveBrowser.Manager.Desktop.KeyBoard.KeyPress(KeyBoard.KeysFromString("Enter"), 150, 1);
            
            ActiveBrowser.WaitUntilReady();
        }
    }
}
