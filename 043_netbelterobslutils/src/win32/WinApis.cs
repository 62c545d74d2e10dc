using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using net.beltero.bsl.win32.enums;

namespace net.beltero.bsl.win32.classes
{
    /// <summary>
    /// The Win32 window and drawing calls the product makes, done through WinForms and GDI+: device
    /// contexts of windows are GDI+ ones (Graphics.FromHdc takes them); memory DCs and bitmaps are
    /// handles of this class.
    /// </summary>
    public static class WinApis
    {
        private class MemoryDC { public IntPtr Selected; }
        private class WindowDC { public IntPtr HWnd; public Graphics Graphics; }

        private static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        private static long nextHandle = 0x10000;

        private static IntPtr Add(object o)
        {
            lock (objects)
            {
                IntPtr h = new IntPtr(nextHandle++);
                objects[h] = o;
                return h;
            }
        }

        private static T Get<T>(IntPtr h) where T : class
        {
            lock (objects)
            {
                object o;
                return objects.TryGetValue(h, out o) ? o as T : null;
            }
        }

        private static void Remove(IntPtr h)
        {
            lock (objects) { objects.Remove(h); }
        }

        public static IntPtr GetDesktopWindow()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Device context of the window (IntPtr.Zero: the screen).
        /// </summary>
        public static IntPtr GetDC(IntPtr hWnd)
        {
            Graphics g = Graphics.FromHwnd(hWnd);
            IntPtr hdc = g.GetHdc();
            lock (objects) { objects[hdc] = new WindowDC { HWnd = hWnd, Graphics = g }; }
            return hdc;
        }

        public static IntPtr GetWindowDC(IntPtr hWnd)
        {
            return GetDC(hWnd);
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            WindowDC dc = Get<WindowDC>(hDC);
            if (dc == null)
                return 0;
            Remove(hDC);
            dc.Graphics.ReleaseHdc(hDC);
            dc.Graphics.Dispose();
            return 1;
        }

        public static IntPtr CreateCompatibleDC(IntPtr hdc)
        {
            return Add(new MemoryDC());
        }

        public static IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height)
        {
            return Add(new Bitmap(width, height));
        }

        /// <summary>
        /// Selects a bitmap into a memory DC; returns the one selected before.
        /// </summary>
        public static IntPtr SelectObject(IntPtr hdc, IntPtr hObject)
        {
            MemoryDC dc = Get<MemoryDC>(hdc);
            if (dc == null)
                return IntPtr.Zero;
            IntPtr old = dc.Selected;
            dc.Selected = hObject;
            return old;
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            Remove(hdc);
            return true;
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            Bitmap bmp = Get<Bitmap>(hObject);
            Remove(hObject);
            if (bmp != null)
                bmp.Dispose();
            return true;
        }

        /// <summary>
        /// Copies screen pixels of the source window DC into the bitmap of the destination memory DC.
        /// </summary>
        public static bool BitBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int rop)
        {
            return StretchBlt(hdcDest, x, y, width, height, hdcSrc, xSrc, ySrc, width, height, (TernaryRasterOperations)rop);
        }

        public static bool StretchBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int widthSrc, int heightSrc, TernaryRasterOperations rop)
        {
            MemoryDC dest = Get<MemoryDC>(hdcDest);
            WindowDC src = Get<WindowDC>(hdcSrc);
            Bitmap target = dest == null ? null : Get<Bitmap>(dest.Selected);
            if (target == null || src == null)
                return false;

            Point origin = src.HWnd == IntPtr.Zero ? Point.Empty : WinForms.On(src.HWnd, c => c.PointToScreen(Point.Empty), Point.Empty);
            using (Bitmap shot = new Bitmap(widthSrc, heightSrc))
            using (Graphics g = Graphics.FromImage(shot))
            using (Graphics t = Graphics.FromImage(target))
            {
                g.CopyFromScreen(origin.X + xSrc, origin.Y + ySrc, 0, 0, shot.Size);
                t.DrawImage(shot, new Rectangle(x, y, width, height));
            }
            return true;
        }

        /// <summary>
        /// SM_CXSCREEN (0) and SM_CYSCREEN (1): size of the primary screen.
        /// </summary>
        public static int GetSystemMetrics(int index)
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            return index == 0 ? screen.Width : index == 1 ? screen.Height : 0;
        }

        public static bool SetWindowPos(IntPtr hWnd, int x, int y, int cx, int cy, uint flags)
        {
            return WinForms.On(hWnd, c =>
            {
                if ((flags & (uint)SetWindowPosFlags.SWP_NOMOVE) == 0)
                    c.Location = new Point(x, y);
                if ((flags & (uint)SetWindowPosFlags.SWP_NOSIZE) == 0)
                    c.Size = new Size(cx, cy);
                if ((flags & (uint)SetWindowPosFlags.SWP_SHOWWINDOW) != 0)
                    c.Show();
                return true;
            }, false);
        }

        public static bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags)
        {
            return WinForms.On(hWnd, c =>
            {
                c.Invalidate(true);
                if ((flags & 0x0100) != 0) // RDW_UPDATENOW
                    c.Update();
                return true;
            }, false);
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            return WinForms.On(hWnd, c =>
            {
                Form f = WinForms.FormOf(c);
                if (f == null)
                    return false;
                f.Activate();
                return true;
            }, false);
        }

        /// <summary>
        /// The same id for the same name in every process (0xC000-0xFFFF, like Windows).
        /// </summary>
        public static int RegisterWindowMessage(string name)
        {
            global::WindowMessages.MessageSystem.Open(); // a process registering a message receives it from others
            uint hash = 2166136261;
            foreach (char ch in name)
                hash = (hash ^ ch) * 16777619;
            return 0xC000 + (int)(hash % 0x4000);
        }

        /// <summary>
        /// Queues the message to the window (0xFFFF: to every open window of this process and of the other open processes).
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            List<Control> targets = new List<Control>();
            if (hWnd == (IntPtr)0xFFFF)
            {
                foreach (Form f in Application.OpenForms)
                    targets.Add(f);
                global::WindowMessages.MessageSystem.Broadcast(msg, (IntPtr)wParam, (IntPtr)lParam);
            }
            else if (Control.FromHandle(hWnd) != null)
            {
                targets.Add(Control.FromHandle(hWnd));
            }
            foreach (Control c in targets)
                c.BeginInvoke((Action)(() => WinForms.Deliver(c, msg, (IntPtr)wParam, (IntPtr)lParam)));
            return targets.Count > 0;
        }
    }

    public static class Iid_Clsids
    {
        public static readonly Guid CLSID_InternetSecurityManager = new Guid("7b8a2d94-0ac9-11d1-896c-00c04fb6bfc4");
    }
}

namespace net.beltero.bsl.win32.enums
{
    [Flags]
    public enum SetWindowPosFlags : uint
    {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004,
        SWP_NOACTIVATE = 0x0010,
        SWP_SHOWWINDOW = 0x0040,
        SWP_HIDEWINDOW = 0x0080,
    }

    public enum TernaryRasterOperations : uint
    {
        SRCCOPY = 0x00CC0020,
    }
}

namespace net.beltero.bsl.win32.interfaces
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The URL security manager of the system (COM); the slots before SetZoneMapping keep its layout.
    /// </summary>
    [ComImport, Guid("79eac9ee-baf9-11ce-8c82-00aa004ba90b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManager
    {
        [PreserveSig] int SetSecuritySite(IntPtr pSite);
        [PreserveSig] int GetSecuritySite(out IntPtr pSite);
        [PreserveSig] int MapUrlToZone([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, out uint pdwZone, uint dwFlags);
        [PreserveSig] int GetSecurityId([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, IntPtr pbSecurityId, ref uint pcbSecurityId, IntPtr dwReserved);
        [PreserveSig] int ProcessUrlAction([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, uint dwAction, IntPtr pPolicy, uint cbPolicy, IntPtr pContext, uint cbContext, uint dwFlags, uint dwReserved);
        [PreserveSig] int QueryCustomPolicy([MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, ref Guid guidKey, out IntPtr ppPolicy, out uint pcbPolicy, IntPtr pContext, uint cbContext, uint dwReserved);
        [PreserveSig] int SetZoneMapping(uint dwZone, [MarshalAs(UnmanagedType.LPWStr)] string lpszPattern, uint dwFlags);
    }
}
