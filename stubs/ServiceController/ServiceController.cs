// Stand-in for System.ServiceProcess.ServiceController, which throws on Mono: a same-named type in the
// namespace of its caller (043 ServiceManager), built into net.beltero.bsl.utils only when not building on
// Windows. It asks the service manager through the `sc` command (on Mono the stand-in stubs/commands/sc with
// its file-backed service table).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceProcess;

namespace net.beltero.bsl.utils
{
    public class ServiceController
    {
        public string ServiceName { get; private set; }

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        private static string Sc(string arguments)
        {
            ProcessStartInfo ps = new ProcessStartInfo("sc", arguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
            using (Process p = Process.Start(ps))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// (name, state number) of each "SERVICE_NAME:" block of sc's query output.
        /// </summary>
        private static List<KeyValuePair<string, int>> Query(string arguments)
        {
            var services = new List<KeyValuePair<string, int>>();
            string name = null;
            foreach (string line in Sc(arguments).Split('\n'))
            {
                string text = line.Trim();
                if (text.StartsWith("SERVICE_NAME:"))
                    name = text.Substring("SERVICE_NAME:".Length).Trim();
                else if (name != null && text.StartsWith("STATE"))
                    services.Add(new KeyValuePair<string, int>(name, int.Parse(text.Split(':')[1].Trim().Split(' ')[0])));
            }
            return services;
        }

        public static ServiceController[] GetServices()
        {
            return Query("query state= all").ConvertAll(s => new ServiceController(s.Key)).ToArray();
        }

        public ServiceControllerStatus Status
        {
            get
            {
                var found = Query("query \"" + ServiceName + "\"");
                if (found.Count == 0)
                    throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
                return (ServiceControllerStatus)found[0].Value;
            }
        }

        public void Start() { Control("start"); }
        public void Stop() { Control("stop"); }
        public void Pause() { Control("pause"); }
        public void Continue() { Control("continue"); }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow > end)
                    throw new System.ServiceProcess.TimeoutException();
                System.Threading.Thread.Sleep(250);
            }
        }

        private void Control(string command)
        {
            var status = Status;
            Sc(command + " \"" + ServiceName + "\"");
        }
    }
}
