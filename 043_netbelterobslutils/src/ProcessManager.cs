using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Finds, owns and ends processes by name; also prepares hidden console runs whose output is read
    /// by the caller.
    /// </summary>
    public class ProcessManager
    {
        public delegate void OnReadLineCallBackUsingChar(Process process, char[] data, int len);

        /// <summary>
        /// Runs the program without a window and with its output redirected, so the caller reads it.
        /// </summary>
        public static void NoUIConsole(ProcessStartInfo psInfo)
        {
            psInfo.UseShellExecute = false;
            psInfo.CreateNoWindow = true;
            psInfo.WindowStyle = ProcessWindowStyle.Hidden;
            psInfo.RedirectStandardOutput = true;
            psInfo.RedirectStandardError = true;
        }

        /// <summary>
        /// Reads the stream on a background thread and hands every block read to the callback until the
        /// stream ends.
        /// </summary>
        public static void OnReadOutputDataThread(Process process, StreamReader reader, OnReadLineCallBackUsingChar callback)
        {
            Thread thread = new Thread(() =>
            {
                char[] buffer = new char[4096];
                int len;
                try
                {
                    while ((len = reader.Read(buffer, 0, buffer.Length)) > 0)
                        callback(process, buffer, len);
                }
                catch (Exception e)
                {
                    Logger.Info("OnReadOutputDataThread Exception : {0}", e.Message);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Name as Process.ProcessName shows it: a path and a trailing ".exe" are dropped.
        /// </summary>
        private static string ToProcessName(string name)
        {
            name = Path.GetFileName(name.Replace('\\', '/'));
            return name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;
        }

        /// <summary>
        /// Every process whose name can be read: on Mono, reading the name of a process that ended after the
        /// list was taken throws (Windows' snapshot keeps it), so such a process is left out; the name read is kept.
        /// </summary>
        public static List<Process> GetProcesses()
        {
            List<Process> list = new List<Process>();
            foreach (Process p in Process.GetProcesses())
            {
                try { if (p.ProcessName != null) list.Add(p); }
                catch (InvalidOperationException) { }
            }
            return list;
        }

        /// <summary>
        /// Processes of this name; with owners given, only those run by one of these users.
        /// </summary>
        public static List<Process> GetProcessListByName(string name, List<string> owners = null)
        {
            List<Process> list = new List<Process>();
            foreach (Process p in Process.GetProcessesByName(ToProcessName(name)))
            {
                if (owners == null || owners.Contains(GetProcessOwner(p.Id)))
                    list.Add(p);
            }
            return list;
        }

        public static void KillProcessByName(string name, List<string> owners = null)
        {
            foreach (Process p in GetProcessListByName(name, owners))
            {
                if (p.Id != Process.GetCurrentProcess().Id)
                    KillProcessByProcess(p, true);
            }
        }

        /// <summary>
        /// Ends the process (with its child processes when killTree is set). Returns its id, or 0 when
        /// it could not be ended.
        /// </summary>
        public static int KillProcessByProcess(Process process, bool killTree)
        {
            try
            {
                int pid = process.Id;
                if (killTree)
                {
                    ProcessStartInfo ps = new ProcessStartInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "taskkill.exe"), string.Format("/PID {0} /T /F", pid));
                    NoUIConsole(ps);
                    using (Process taskkill = Process.Start(ps))
                    {
                        taskkill.WaitForExit(10000);
                    }
                }
                else
                {
                    process.Kill();
                }
                Logger.Info("KillProcessByProcess : {0}", pid);
                return pid;
            }
            catch (Exception e)
            {
                Logger.Info("KillProcessByProcess Exception : {0}", e.Message);
                return 0;
            }
        }

        public static string GetProcessUserName(Process process)
        {
            return GetProcessOwner(process.Id);
        }

        /// <summary>
        /// User name (without domain) that runs the process, from the system's task list; "" when it
        /// cannot be told.
        /// </summary>
        public static string GetProcessOwner(int processId)
        {
            try
            {
                ProcessStartInfo ps = new ProcessStartInfo("tasklist", string.Format("/FI \"PID eq {0}\" /V /FO CSV /NH", processId));
                NoUIConsole(ps);
                using (Process tasklist = Process.Start(ps))
                {
                    string line = tasklist.StandardOutput.ReadLine();
                    tasklist.WaitForExit();
                    // "image","pid","session","session#","mem","status","DOMAIN\user",...
                    string[] columns = line == null ? new string[0] : line.Split(new[] { "\",\"" }, StringSplitOptions.None);
                    if (columns.Length < 7)
                        return "";
                    string user = columns[6];
                    return user.Substring(user.LastIndexOf('\\') + 1);
                }
            }
            catch (Exception e)
            {
                Logger.Info("GetProcessOwner Exception : {0}", e.Message);
                return "";
            }
        }

        /// <summary>
        /// Restarts the machine.
        /// </summary>
        public static void RestartSystem()
        {
            Logger.Info("RestartSystem");
            ProcessStartInfo ps = new ProcessStartInfo("shutdown", "/r /f /t 0");
            NoUIConsole(ps);
            Process.Start(ps);
        }
    }
}
