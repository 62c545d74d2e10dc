using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using net.beltero.bsl.utils;

namespace net.beltero.selenium.TransactionCommand
{
    /// <summary>
    /// Finds top-level windows of the desktop. The X display is asked through xdotool (window title, class, pid);
    /// the handle returned is the X window id.
    /// </summary>
    public class TranSelectWindow
    {
        /// <summary>Titles already reported as not found, so each is logged once.</summary>
        private static List<string> failTitleList = new List<string>();

        public static void SetFailTitleListClear()
        {
            lock (failTitleList) failTitleList.Clear();
        }

        /// <summary>A window matching every given criterion (title and class contain the text); Zero when none.</summary>
        public IntPtr FindApplicationHandle(SelectWindowFindInfo info)
        {
            List<string> args = new List<string>();
            if (!string.IsNullOrEmpty(info.title)) args.Add("--name \"" + Pattern(info.title) + "\"");
            if (!string.IsNullOrEmpty(info.className)) args.Add("--class \"" + Pattern(info.className) + "\"");
            List<int> pids = null;
            if (!string.IsNullOrEmpty(info.procName))
            {
                pids = Process.GetProcessesByName(info.procName).Select(p => p.Id).ToList();
                if (pids.Count == 0) return IntPtr.Zero;
            }

            foreach (string id in XdoTool("search --all " + (args.Count == 0 ? "--name \".\"" : string.Join(" ", args))))
            {
                if (pids != null)
                {
                    int pid;
                    if (!int.TryParse(XdoTool("getwindowpid " + id).FirstOrDefault(), out pid) || !pids.Contains(pid)) continue;
                }
                return new IntPtr(long.Parse(id));
            }

            lock (failTitleList)
            {
                if (!failTitleList.Contains(info.title ?? ""))
                {
                    failTitleList.Add(info.title ?? "");
                    Logger.Info("FindApplicationHandle not found : class({0}) title({1}) process({2})", info.className, info.title, info.procName);
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>The text as a POSIX regular expression matching it literally.</summary>
        private static string Pattern(string text)
        {
            return System.Text.RegularExpressions.Regex.Replace(text, @"[.^$*+?()\[\]{}|\\""]", "\\$0");
        }

        /// <summary>Lines printed by xdotool; none when it fails or is missing.</summary>
        internal static List<string> XdoTool(string arguments)
        {
            return Tool("xdotool", arguments);
        }

        /// <summary>Lines printed by an X tool; none when it fails or is missing.</summary>
        internal static List<string> Tool(string file, string arguments)
        {
            try
            {
                using (Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger.Info("{0} {1} : {2}", file, arguments, ex.Message);
                return new List<string>();
            }
        }
    }
}
