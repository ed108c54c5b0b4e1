// Stand-in for the web-test framework's desktop, its keyboard and the browser's window: nothing
// here reaches the operating system. OS focus is the window that SetFocus was last called on.
using System;
using System.Windows.Forms;
using ArtOfTest.Common.Win32;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;

namespace ArtOfTest.WebAii.Win32
{
    public class Desktop
    {
        internal Desktop()
        {
            KeyBoard = new KeyBoard(this);
        }

        public KeyBoard KeyBoard { get; private set; }

        internal Window FocusedWindow { get; set; }
    }

    public class KeyBoard
    {
        private readonly Desktop _desktop;

        internal KeyBoard(Desktop desktop)
        {
            _desktop = desktop;
        }

        public static Keys KeysFromString(string keys)
        {
            return (Keys)Enum.Parse(typeof(Keys), keys, true);
        }

        /// <summary>
        /// Each press goes to the focused element of the browser whose window holds OS focus, and is
        /// lost when no window holds it. Nothing here watches how long a key is held.
        /// </summary>
        public void KeyPress(Keys key, int holdTime, int pressCount)
        {
            Element element = _desktop.FocusedWindow == null ? null : _desktop.FocusedWindow.Browser.FocusedElement;
            for (int press = 0; element != null && press < pressCount; press++)
            {
                element.ReceivedKeys.Add(key);
            }
        }
    }
}

namespace ArtOfTest.WebAii.Win32.Dialogs
{
}

namespace ArtOfTest.Common.Win32
{
    public class Window
    {
        internal Window(Browser browser)
        {
            Browser = browser;
        }

        internal Browser Browser { get; private set; }

        public void SetFocus()
        {
            Browser.Manager.Desktop.FocusedWindow = this;
        }
    }
}
