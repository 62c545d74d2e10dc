/*
 * Runs a command line through cmd.exe /c, optionally in a given working directory, and returns
 * what it printed. Standard output and standard error are both passed to one callback, which
 * appends to a shared buffer. A static lock lets only one command run at a time across all
 * instances. The process is killed if it is still running after the wait.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace net.beltero.bsl.utils
{
    public class ShellCommand
    {
        /// <summary>
        /// Static, so it serializes ExcuteCommand calls on every instance in the process; this
        /// keeps a run's outputString and currentOutputProcess from being reset by an overlapping
        /// run on the same instance.
        /// </summary>
        public static object lockObj = new object();
        public string ExcuteCommand(string path, string command, int timeoutms = 30000)
        {
            lock (lockObj)
            {
                return ExcuteCommandThread(path, command, timeoutms);
            }
        }
        public string ExcuteCommand(string command, int timeoutms = 30000)
        {
            lock (lockObj)
            {
                return ExcuteCommandThread(null, command, timeoutms);
            }
        }

        private string ExcuteCommandThread(string path, string command, int timeoutms = 30000)
        {
            outputString = new StringBuilder();
            using (Process ps = new Process())
            {
                lock (this)
                {
                    currentOutputProcess = ps;
                }
                ps.StartInfo.FileName = "cmd.exe";
                ProcessManager.NoUIConsole(ps.StartInfo);
                if (path != null) { ps.StartInfo.WorkingDirectory = path; }
                ps.StartInfo.Arguments = "/c " + command;

                try
                {
                    if (ps.Start())
                    {
                        ProcessManager.OnReadOutputDataThread(ps, ps.StandardOutput, new ProcessManager.OnReadLineCallBackUsingChar(ps_OutputDataReceived));
                        ProcessManager.OnReadOutputDataThread(ps, ps.StandardError, new ProcessManager.OnReadLineCallBackUsingChar(ps_OutputDataReceived));

                        Thread.Sleep(200);

                        // Waits timeoutms minus 1000 ms, after the 200 ms pause above, with 1000
                        // ms used only when the difference is negative. For example, 30000 waits
                        // 29000, 1500 waits 500, and 800 waits 1000.
                        ps.WaitForExit((timeoutms - 1000) < 0 ? 1000 : (timeoutms - 1000));
                    }

                    if (!ps.HasExited)
                    {
                        ps.Kill();
                    }

                    try
                    {
                        ps.CloseMainWindow();
                    }
                    catch (Exception) { }
                    // currentOutputProcess is cleared under the same lock the callback takes, so
                    // any late callback for this process drops its data and the returned text is
                    // fixed here.
                    lock (this)
                    {
                        currentOutputProcess = null;
                        return outputString.ToString();
                    }
                }
                finally
                {
                    if (!ps.HasExited)
                    {
                        ps.Kill();
                    }
                }
            }
        }

        private byte[] buffer = new byte[4096 * 2];
        private StringBuilder outputString = new StringBuilder(4096);
        private Process currentOutputProcess;
        public ShellCommand() { }

        private void ps_OutputDataReceived(Process ps, char[] data, int len)
        {
            lock (this)
            {
                // Appends only data for the process currently being run, and uses len rather than
                // the array length because the array may be only partly filled.
                if (data != null && data.Length != 0 && ps == currentOutputProcess)
                {
                    outputString.Append(data, 0, len);
                }
            }
        }
    }
}
