using System;
using System.Reflection;
using System.Windows.Forms;

namespace net.beltero.bsl.win32.classes
{
    /// <summary>
    /// Window work of the Win32 wrappers done through WinForms: the windows are those of this process.
    /// </summary>
    internal static class WinForms
    {
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Runs f on the thread of the window's control (none: returns fallback).
        /// </summary>
        public static T On<T>(IntPtr hWnd, Func<Control, T> f, T fallback)
        {
            Control c = Control.FromHandle(hWnd);
            if (c == null || c.IsDisposed)
                return fallback;
            return c.InvokeRequired ? (T)c.Invoke(f, c) : f(c);
        }

        public static Form FormOf(Control c)
        {
            return c as Form ?? c.FindForm();
        }

        /// <summary>
        /// Hands the message to the window's WndProc and returns its result.
        /// </summary>
        public static IntPtr Deliver(Control c, int msg, IntPtr wParam, IntPtr lParam)
        {
            if (msg == 0x0010 && c is Form) // WM_CLOSE
            {
                ((Form)c).Close();
                return IntPtr.Zero;
            }
            object[] args = { Message.Create(c.Handle, msg, wParam, lParam) };
            wndProc.Invoke(c, args);
            return ((Message)args[0]).Result;
        }
    }
}
