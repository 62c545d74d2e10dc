using System;
using System.Diagnostics;
using System.Linq;
using net.beltero.bsl.utils;
using net.beltero.selenium.TransactionCommand;

namespace net.beltero.selenium.TransactionCommand
{
    /// <summary>
    /// Tells whether a target process runs with more rights than this one (an elevated process cannot be driven by a
    /// non-elevated one). Here rights are the user id: root (0) is elevated.
    /// </summary>
    public static class CheckAdminProcess
    {
        /// <summary>True, with the message given back, when process is elevated and this program is not.</summary>
        public static bool ShowAdminPermissionRequiredMessage(Process process, string message, ref string result)
        {
            if (process == null || !IsElevated(process.Id) || IsElevated(Process.GetCurrentProcess().Id))
                return false;
            result = message;
            Logger.Info("AdminPermissionRequired : {0}({1}) {2}", process.ProcessName, process.Id, message);
            return true;
        }

        /// <summary>The same for the process owning the focused window.</summary>
        public static bool ShowAdminPermissionRequiredMessageByCurrentFocusProcess(string message, ref string result)
        {
            int pid;
            if (!int.TryParse(TranSelectWindow.XdoTool("getwindowfocus getwindowpid").FirstOrDefault(), out pid))
                return false;
            try
            {
                return ShowAdminPermissionRequiredMessage(Process.GetProcessById(pid), message, ref result);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static bool IsElevated(int pid)
        {
            try
            {
                string uid = System.IO.File.ReadAllLines("/proc/" + pid + "/status").First(l => l.StartsWith("Uid:")).Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)[2];
                return uid == "0";
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
