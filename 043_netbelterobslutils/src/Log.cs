using System;
using System.Collections.Generic;
using System.IO;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// A log file of its own per name, beside the process log (UserEnvironment.WEBSITEMONITOR_LOG_FULL_PATH).
    /// </summary>
    public class Log
    {
        private static readonly Dictionary<string, Log> logs = new Dictionary<string, Log>();
        private readonly string filePath;

        private Log(string name)
        {
            filePath = UserEnvironment.WEBSITEMONITOR_LOG_FULL_PATH + "\\" + name + ".log";
        }

        public static Log GetInstance(string name)
        {
            lock (logs)
            {
                Log log;
                if (!logs.TryGetValue(name, out log))
                    logs[name] = log = new Log(name);
                return log;
            }
        }

        public void WriteLine(string message)
        {
            lock (this)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                File.AppendAllText(filePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
            }
        }
    }
}
