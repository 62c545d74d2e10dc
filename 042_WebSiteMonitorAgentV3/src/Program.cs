/*
 * Starts the agent as a Windows Forms application unless the same program already runs for the
 * same user in another session; in that case a self-closing notice is shown and startup stops.
 * Otherwise configuration and logging are set up, and a BrowserController built from the arguments
 * runs as the message loop. Startup or loop exceptions are logged, not rethrown.
 */
using net.beltero.bsl.utils;
using net.beltero.BrowserManager;
using net.beltero.WinApis;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace WebSiteMonitorAgent.V3
{
    class Program
    {
        private const int WM_CLOSE = 0x0010;
        private const byte VK_RETURN = 0x0D;

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                if (IsAnotherSessionRun())
                {
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Config is loaded before Logger.SetLog4Net, and both happen before the
                // controller, which may log, is built.
                Init();

                BrowserController runner;
                if (args.Length != 0)
                {
                    runner = new BrowserController(args);
                }
                else
                {
                    // With no arguments the controller gets the single argument "scenario_run".
                    runner = new BrowserController(new string[] { "scenario_run" });
                }

                if (runner != null)
                {
                    Logger.Info("Check PAM Version : {0}", runner.GetPamVersion);
                    Application.Run(runner);
                }
            }
            catch (Exception e)
            {
                Logger.Error("Argos Pam Agent Run Failed : {0}", e.ToString());
            }
        }

        private static void Init()
        {
            ArgosConfig.LoadConfig();
            Logger.SetLog4Net();
            Logger.Info("{0}{1}", Environment.NewLine, Environment.NewLine);
            Logger.Info("Start Program!!!");

            ExtensionLink.CheckExtensionLink();
        }

        private static bool IsAnotherSessionRun()
        {
            var allProc = Process.GetProcesses();
            var currSessionId = Process.GetCurrentProcess().SessionId;

            if (allProc != null && allProc.Length > 1)
            {
                foreach (var p in allProc)
                {
                    try
                    {
                        // A match needs the same process name, the same owning user and a
                        // different session id, so a copy in the current session never matches.
                        if (p.ProcessName == Application.ProductName &&
                            ProcessManager.GetProcessUserName(p) == Environment.UserName &&
                            p.SessionId != currSessionId)
                        {
                            TimeoutMessageBox("ARGOS PAM", "The PAM is running in another session.", 3000);
                            return true;
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // The process ended while it was looked at (Mono reads its name only then).
                    }
                }
            }

            return false;
        }

        public static void TimeoutMessageBox(string title, string msg, int timeoutMs)
        {
            Thread thr;
            // The dialog runs on its own thread so this thread can stop waiting after timeoutMs,
            // for example 3000 ms.
            thr = new Thread(() => { MessageBox.Show(msg, title); });
            thr.Start();
            thr.Join(timeoutMs);

            IntPtr hwnd;
            // The dialog is found by the standard dialog class and its title, then sent WM_CLOSE.
            hwnd = WinApi.FindWindow("#32770", title); //Dialog Class
            WinApi.SendMessage(hwnd, WM_CLOSE, (IntPtr)VK_RETURN, IntPtr.Zero);
        }
    }
}
