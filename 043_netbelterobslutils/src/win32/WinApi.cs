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
            ListenForMessages();
            return global::WindowMessages.MessageSystem.FindWindow(className, windowName);
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            if (Control.FromHandle(hWnd) == null)
            {
                ListenForMessages();
                return global::WindowMessages.MessageSystem.SendMessage(hWnd, msg, wParam, lParam);
            }
            return WinForms.On(hWnd, c => WinForms.Deliver(c, msg, wParam, lParam), IntPtr.Zero);
        }

        /// <summary>
        /// SendMessage with a structure as lParam (e.g. COPYDATASTRUCT for WM_COPYDATA).
        /// </summary>
        public static IntPtr SendMessage<T>(IntPtr hWnd, int msg, IntPtr wParam, ref T lParam) where T : struct
        {
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(T)));
            try
            {
                System.Runtime.InteropServices.Marshal.StructureToPtr(lParam, block, false);
                return SendMessage(hWnd, msg, wParam, block);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(block);
            }
        }

        /// <summary>
        /// Lets other processes find this process's windows and send messages to them, as windows are on Windows.
        /// </summary>
        public static void ListenForMessages()
        {
            global::WindowMessages.MessageSystem.Open();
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
