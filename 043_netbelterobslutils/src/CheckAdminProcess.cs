using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Tells whether a process runs elevated while this one does not (then this one cannot drive it).
    /// </summary>
    public class CheckAdminProcess
    {
        public static bool IsCurrentProcessAdmin()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception e)
            {
                Logger.Info("IsCurrentProcessAdmin Exception : {0}", e.Message);
                return false;
            }
        }

        /// <summary>
        /// A process of higher rights refuses access to its handle (access denied, 5).
        /// </summary>
        private static bool IsElevatedProcess(Process process)
        {
            try
            {
                IntPtr handle = process.Handle;
                return false;
            }
            catch (Win32Exception e)
            {
                return e.NativeErrorCode == 5;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the process runs elevated and this one does not; then message (the process name
        /// filled in for {0}) is logged and given back in result.
        /// </summary>
        public static bool ShowAdminPermissionRequiredMessage(Process process, string message, ref string result)
        {
            if (IsCurrentProcessAdmin() || !IsElevatedProcess(process))
                return false;

            result = string.Format(message, process.ProcessName);
            Logger.Warning("Admin permission required : {0}", result);
            return true;
        }

        /// <summary>
        /// The same check for the process of the focused window. Only windows of this process are known
        /// through WinForms, and this process is never elevated above itself.
        /// </summary>
        public static bool ShowAdminPermissionRequiredMessageByCurrentFocusProcess(string message, ref string result)
        {
            Control focused = Control.FromHandle(net.beltero.WinApis.WinApi.GetForegroundWindow());
            return focused != null && ShowAdminPermissionRequiredMessage(Process.GetCurrentProcess(), message, ref result);
        }
    }
}
