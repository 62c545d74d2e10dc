using System;
using System.Windows.Forms;
using net.beltero.bsl.win32.classes;

namespace net.beltero.WinApis
{
    /// <summary>
    /// Window calls of the PAM forms, done through WinForms on the windows of this process.
    /// </summary>
    public static class WinApi
    {
        /// <summary>
        /// An open window of this process with this title (className is not told apart); IntPtr.Zero if none.
        /// </summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (WinForms.On(f.Handle, c => c.Text, null) == windowName)
                    return f.Handle;
            }
            return IntPtr.Zero;
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return WinForms.On(hWnd, c => WinForms.Deliver(c, msg, wParam, lParam), IntPtr.Zero);
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            return global::net.beltero.bsl.win32.classes.WinApis.SetForegroundWindow(hWnd);
        }

        public static bool SetTopMost(IntPtr hWnd)
        {
            return WinForms.On(hWnd, c => { Form f = WinForms.FormOf(c); if (f != null) f.TopMost = true; return f != null; }, false);
        }

        public static bool SetBottomMost(IntPtr hWnd)
        {
            return WinForms.On(hWnd, c => { Form f = WinForms.FormOf(c); if (f != null) { f.TopMost = false; f.SendToBack(); } return f != null; }, false);
        }

        public static bool BringWindowToTop(IntPtr hWnd)
        {
            return WinForms.On(hWnd, c => { Form f = WinForms.FormOf(c); if (f != null) f.BringToFront(); return f != null; }, false);
        }

        public static IntPtr GetForegroundWindow()
        {
            Form f = Form.ActiveForm;
            return f == null ? IntPtr.Zero : f.Handle;
        }

        public static string GetWindowText(IntPtr hWnd)
        {
            return WinForms.On(hWnd, c => c.Text, "");
        }
    }
}

namespace net.jalbevio.WinApis
{
    /// <summary>
    /// Window message ids.
    /// </summary>
    public static class WindowMessage
    {
        public const int WM_COPYDATA = 0x004A;
    }
}
