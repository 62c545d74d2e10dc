/*
 * Holds the shared definitions for talking to the tray window: the command codes sent as wParam,
 * the COPYDATASTRUCT header and the fixed-size S_CommandParameter payload, plus helpers that find
 * and message that window. GetPamTrayHandle first checks that a tray process runs under the
 * current user and only then searches for the window by title, returning zero when either check
 * fails. The public FindWindow and SendMessage forward to a helper library rather than to the
 * declarations in NativeMethods.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.Principal;

using net.beltero.bsl.utils;

namespace PamCommandExecutor
{
    public class  Win32Apis
    {
        #region  Member Variable

        /// <summary>
        /// Passed as wParam; the reply handler's WmCopyDataInTray codes repeat the first two
        /// values.
        /// </summary>
        public enum K_PamCommandType
        {
            RegistPAM = 0x182F0, /// < Register PAM            
            UnregistPAM = 0x182F1,
            DeletePAM = 0x182F2
        };

        const string PamTrayProcessName = "MirelorRPAUxRobotTray";

        public const int BELTERO_EVENT = 0x82F0;
        public const int PAM_CMD_EVENT = 0x182F0;
        public const int WM_COPYDATA = 0x4A;

        /// <summary>
        /// Field order follows the Win32 COPYDATASTRUCT header: an extra value, the byte count,
        /// then the pointer to the block; dwData is left zero by this program.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }
        #endregion

        #region Native Methods
        /// <summary>
        /// Wind32 API Call 
        /// </summary>
        internal class NativeMethods
        {
            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern IntPtr FindWindow([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);

            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, Win32Apis.K_PamCommandType wParam, ref COPYDATASTRUCT lParam);
        }
        #endregion

        #region Methods
        public static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            return net.beltero.WinApis.WinApi.FindWindow(lpClassName, lpWindowName);
        }
        /// <summary>
        /// Check if PAM Tray is running.
        /// </summary>        
        /// <returns>ture : PAM Tray가 실행 되고 있음.</returns>
        public static bool IsAlivePamTray()
        {
            // Lookup is by process name without extension; several instances may exist, e.g. one
            // per logged-on user.
            Process[] ps = Process.GetProcessesByName(PamTrayProcessName);
            if (ps == null || ps.Length == 0)
                return false;

            if (ps.Length > 0)
            {
                // 실행 중인 PamTray의 쓰레드 개수 
                int iThreadCount = 0;
                foreach (Process proc in ps)
                {
                    // 같은 사용자 계정으로 실행 된 process         
                    if (ProcessManager.GetProcessUserName(proc) == Environment.UserName)
                    {
                        iThreadCount += proc.Threads.Count;
                    }
                }

                // PamTray 쓰레드가 하나 이상 실행 됨.
                if (iThreadCount > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Get Current PAM Tray Handle. 
        /// </summary>
        /// <returns>Handle : fail 0</returns>
        public static IntPtr GetPamTrayHandle()
        {
            if (IsAlivePamTray() == false)
                return IntPtr.Zero;

            // Find window message handler
            string windowName = "PAMTray";
            // The window is matched by title alone, since a null class name makes FindWindow
            // ignore the class.
            string className = null;
            return (IntPtr)FindWindow(className, windowName);
        }

        /// <summary>
        /// Send Message to PAM Tray.
        /// </summary>
        /// <param name="hWnd">Handle of PAM Tray</param>
        public static  IntPtr SendMessage(IntPtr hWnd, int Msg, Win32Apis.K_PamCommandType wParam, ref COPYDATASTRUCT lParam)
        {
            // The enum value is widened to IntPtr to serve as wParam.
            return net.beltero.WinApis.WinApi.SendMessage(hWnd, Msg, (IntPtr)wParam, ref lParam);
        }

        /// <summary>
        /// With CharSet.Auto the strings are marshaled as UTF-16 on Windows, so the block is 4 +
        /// 1024 + 1024 + 256 + 4 = 2312 bytes; sender and receiver must agree on this exact layout,
        /// and ReceiveWmCopyData rejects any other size. Longer strings are cut to fit their fixed
        /// buffers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct S_CommandParameter
        {                        
            public int cmdType;                                     //      Command Type
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)] 
            public string cmdParameter;                             //      Command Parameter.

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)] 
            public string cmdParameter2;                            //      Command Parameter.

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string cmdParameter3;                            //      Command Parameter.

            /// <summary>
            /// The reply window handle as a 32-bit value, taken from ToInt32 by the sender; it
            /// stays zero for commands that don't start the reply window.
            /// </summary>
            public int senderHandle;                                //      Message Handle.
        }

        #endregion

    }
}
