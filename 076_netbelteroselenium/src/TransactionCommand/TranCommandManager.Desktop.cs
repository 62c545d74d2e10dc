using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using net.beltero.bsl.utils;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace net.beltero.selenium.TransactionCommand
{
    /// <summary>The operations on the page, the desktop windows and the user's input devices (mouse wheel and click, cache, windows, input block).</summary>
    public partial class TranCommandManager
    {
        /// <summary>
        /// Rolls the mouse wheel lines notches at (x, y), forward (the content moves up) for positive lines: in the page
        /// of the browser (100 pixels a notch, the element under the point or else the page), else on the desktop.
        /// </summary>
        public void TranMouseScroll(int x, int y, int lines)
        {
            if (driver != null)
            {
                ((IJavaScriptExecutor)driver).ExecuteScript(
                    "var e = document.elementFromPoint(arguments[0], arguments[1]);" +
                    "while (e && e !== document.body && e !== document.documentElement && !(e.scrollHeight > e.clientHeight && /(auto|scroll)/.test(getComputedStyle(e).overflowY))) e = e.parentElement;" +
                    "if (!e || e === document.body || e === document.documentElement) window.scrollBy(0, arguments[2]); else e.scrollTop += arguments[2];",
                    x, y, -lines * 100);
                return;
            }
            if (lines != 0)
                TranSelectWindow.XdoTool(string.Format("mousemove {0} {1} click --repeat {2} {3}", x, y, Math.Abs(lines), lines > 0 ? 4 : 5));
        }

        /// <summary>Clicks the left mouse button at (x, y) of the screen.</summary>
        public void TranMouseClick(int x, int y)
        {
            TranSelectWindow.XdoTool(string.Format("mousemove {0} {1} click 1", x, y));
        }

        /// <summary>Empties the browser's cache of internet files and its cookies.</summary>
        public void TranClearCache(bool clearInternetTemp, bool clearCookie)
        {
            ChromeDriver chrome = driver as ChromeDriver;
            if (chrome == null) return;
            if (clearInternetTemp) chrome.ExecuteChromeCommand("Network.clearBrowserCache", new Dictionary<string, object>());
            if (clearCookie) chrome.ExecuteChromeCommand("Network.clearBrowserCookies", new Dictionary<string, object>());
        }

        /// <summary>
        /// Brings the desktop window (an X window id from TranSelectWindow) forward, then moves it, sizes it and clicks a
        /// point of it (relative to its top-left) as asked.
        /// </summary>
        public void TranWindowAction(IntPtr handle, bool move, int x, int y, bool resize, int width, int height, bool click, int clickX, int clickY)
        {
            string id = handle.ToInt64().ToString();
            TranSelectWindow.XdoTool("windowraise " + id);
            TranSelectWindow.XdoTool("windowfocus " + id);
            if (move) TranSelectWindow.XdoTool(string.Format("windowmove {0} {1} {2}", id, x, y));
            if (resize) TranSelectWindow.XdoTool(string.Format("windowsize {0} {1} {2}", id, width, height));
            if (click) TranSelectWindow.XdoTool(string.Format("mousemove --window {0} {1} {2} click 1", id, clickX, clickY));
        }

        /// <summary>
        /// Blocks the user's keyboard and mouse (the X input devices other than the XTEST ones the run types and clicks
        /// with), or lets them through again; false when xinput could not be asked.
        /// </summary>
        public bool TranBlockUserInput(bool block)
        {
            List<string> devices = TranSelectWindow.Tool("xinput", "list --short");
            foreach (string line in devices.Where(l => l.Contains("slave") && !l.Contains("XTEST")))
            {
                Match id = Regex.Match(line, @"id=(\d+)");
                if (id.Success) TranSelectWindow.Tool("xinput", (block ? "disable " : "enable ") + id.Groups[1].Value);
            }
            Logger.Info("TranBlockUserInput({0}) : {1} device(s)", block, devices.Count);
            return devices.Count > 0;
        }
    }
}
