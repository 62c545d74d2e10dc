using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.beltero.selenium.TransactionCommand;

namespace net.beltero.selenium.command
{
    /// <summary>What an image check looks at: the whole desktop, or the window of a process/title.</summary>
    public enum K_ScreenCaptureMode
    {
        Desktop,
        Window
    }

    public class ScreenCapture
    {
        private K_ScreenCaptureMode mode;
        private string procName;
        private string wndTitle;

        public ScreenCapture(K_ScreenCaptureMode mode, string procName, string wndTitle)
        {
            this.mode = mode;
            this.procName = procName;
            this.wndTitle = wndTitle;
        }

        /// <summary>The top-left of the target window on the screen; (0,0) for the desktop or a window not found.</summary>
        public Point GetBaseWindowLocation()
        {
            if (mode == K_ScreenCaptureMode.Desktop || (string.IsNullOrEmpty(procName) && string.IsNullOrEmpty(wndTitle)))
                return Point.Empty;

            IntPtr handle = new TranSelectWindow().FindApplicationHandle(new SelectWindowFindInfo("", wndTitle, procName));
            if (handle == IntPtr.Zero) return Point.Empty;

            // "X=..", "Y=.." lines of xdotool getwindowgeometry --shell
            var values = TranSelectWindow.XdoTool("getwindowgeometry --shell " + handle.ToInt64())
                .Select(l => l.Split('=')).Where(kv => kv.Length == 2).ToDictionary(kv => kv[0], kv => kv[1]);
            int x, y;
            if (values.ContainsKey("X") && values.ContainsKey("Y") && int.TryParse(values["X"], out x) && int.TryParse(values["Y"], out y))
                return new Point(x, y);
            return Point.Empty;
        }
    }

    public static class ScreenCaptureUtil
    {
        /// <summary>An image of the whole desktop; null when it cannot be taken.</summary>
        public static Bitmap GetScreenCaptureDesktop()
        {
            try
            {
                Rectangle bounds = Screen.PrimaryScreen.Bounds;
                Bitmap image = new Bitmap(bounds.Width, bounds.Height);
                using (Graphics g = Graphics.FromImage(image))
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                return image;
            }
            catch (Exception ex)
            {
                Logger.Info("GetScreenCaptureDesktop : {0}", ex.Message);
                return null;
            }
        }
    }
}
