/*
 * Interop layouts for WM_COPYDATA traffic. COPYDATASTRUCT follows the Win32 field order, and
 * K_WMCopyDataType tags two payload kinds.
 */
using System;
using System.Runtime.InteropServices;

namespace net.beltero.BrowserManager
{
    public enum K_WMCopyDataType
    {
        FrameUrlComplete = 0x0,
        DocumentComplete = 0x1

    };

    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    struct FrameUrl
    {
        public int nNumber;

        /// <summary>
        /// Inline 512-character buffer. ByValTStr truncates longer URLs to fit, terminator
        /// included.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string szFrameUrl;
    }


    class WmCopyData
    {
        public WmCopyData()
        {
        }
    }
}
