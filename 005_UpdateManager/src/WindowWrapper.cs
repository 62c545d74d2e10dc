/*
 * Wraps a raw window handle in an IWin32Window, the type Windows Forms accepts wherever an owner
 * window is required.
 */
using System;
using System.Windows.Forms;

namespace UpdateManager
{
    /// <summary>
    /// for IntPtr implement IWin32Window
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;
        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle => _hwnd;
    }
}
