using System;
using System.Diagnostics;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Starts one program (name, full path, arguments) from a working folder and keeps it to wait on.
    /// </summary>
    public class ProcessStarter : IDisposable
    {
        private readonly string name;
        private readonly string path;
        private readonly string arguments;
        private Process process;

        public ProcessStarter(string name, string path, string arguments = "")
        {
            this.name = name;
            this.path = path;
            this.arguments = arguments;
        }

        /// <summary>
        /// Starts the program unless it runs already (then that one is kept). Returns the process id,
        /// or 0 when it did not start.
        /// </summary>
        public int Run(string workingDirectory)
        {
            var running = ProcessManager.GetProcessListByName(name);
            if (running.Count > 0)
            {
                process = running[0];
                return process.Id;
            }
            return RunNew(workingDirectory);
        }

        /// <summary>
        /// Starts a further copy even when one runs already; returns its id (0 when it did not start).
        /// </summary>
        public int RunNew(string workingDirectory)
        {
            try
            {
                ProcessStartInfo ps = new ProcessStartInfo(path.Replace('\\', System.IO.Path.DirectorySeparatorChar), arguments ?? "");
                ps.UseShellExecute = false;
                if (!string.IsNullOrEmpty(workingDirectory)) ps.WorkingDirectory = workingDirectory.Replace('\\', System.IO.Path.DirectorySeparatorChar);
                process = Process.Start(ps);
                return process == null ? 0 : process.Id;
            }
            catch (Exception e)
            {
                Logger.Info("ProcessStarter.Run {0} Exception : {1}", name, e.Message);
                return 0;
            }
        }

        public void WaitForExit()
        {
            if (process != null)
                process.WaitForExit();
        }

        public void Dispose()
        {
            if (process != null)
                process.Dispose();
        }
    }
}
