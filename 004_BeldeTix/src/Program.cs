/*
 * Starts a WinForms launcher and decides whether this process should run the UI at all. It first
 * rejects machines with the FIPS policy enabled. The "set" argument only rewrites the uninstall
 * registry entry. A second instance passes its .bot path to the running one and exits. Otherwise
 * it repairs the per-user .bot file association. When no license.lic is present, it loads server
 * hosts into Options, runs connection checks and may hand control to an extracted update manager.
 * It also starts a background PAM update check, then clears stale helper processes and runs
 * Launcher. The hosts that Main writes into Options are read later by pamUpdate and by the
 * error-report path, so they must be set before that thread starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using com.jalbevio.rpa.utils.reporting;
using Microsoft.Win32;
using net.beltero.bsl.utils;
using net.beltero.bsl.win32.classes;
using net.beltero.pc.scenarioeditor;
using net.beltero.pc.scenarioeditor.Models;
using net.beltero.pc.scenarioeditor.Stores;
using net.beltero.pc.scenarioeditorUtils;
using ScenarioEditorControls;
using SubModuleAdapter;

namespace BeldeTix
{
    /// <summary>
    /// Static state here is shared by Main, the background update thread and the exception
    /// handlers.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The embedded update manager is written to this path in the user's Templates folder, and
        /// Main compares it against running processes to decide which manager to kill.
        /// </summary>
        private static string patcherFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\MirelorSSUpdateManager.exe";
        /// <summary>
        /// Holds the form passed to Application.Run.
        /// </summary>
        private static Launcher launcher = null;

        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Logs live under roaming AppData\<ProductName>\Logs, and the folder is pushed into
            // UserEnvironment so other components log to the same place.
            logPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + "\\Logs";
            if (logPath != UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER)
            {
                UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER = logPath;
            }

            // The log goes where the tray's Send logs and the crash report look: <log folder>\BeldeTix.exe.log.
            Logger.SetLogPath(logPath);
            Logger.SetLog4Net(true, false, false);
            // This runs before any handler is registered, so a FIPS-enabled machine gets only the
            // message box and the process ends.
            if (checkEnvForStuOperate() == false)
            {
                MessageBox.Show(Resource.TextLib.FipsOptionMessage,
                    Resource.TextLib.PCScenarioStudio, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // In "set" mode only the uninstall registry entry is updated; no single-instance
            // check, file association or UI happens, and any failure (for example missing rights
            // on HKLM) is only logged.
            if (args != null && args != null && args.Length == 1 && args[0] == "set")
            {
                try
                {
                    updateProgramInfo();
                }
                catch (Exception e)
                {
                    Logger.Error("error when updateProgramInfo => {0} ", e.ToString());
                }

                return;
            }

            // Handlers are registered before any CefSharp type can load or any startup step can
            // throw; CatchException routes UI-thread exceptions to Application_ThreadException
            // instead of the default dialog.
            AppDomain.CurrentDomain.AssemblyResolve += Resolver;
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Records the running version under the per-user application data registry key.
            Application.UserAppDataRegistry.SetValue("AppVersion", Properties.Resources.VERSION);

            Logger.Info("========================================================= start application ({0})", Properties.Resources.VERSION);
            // When another instance is found, this one forwards its argument and exits. The
            // argument is kept only when it names an existing file; otherwise nothing is written.
            if (isRunning())
            {
                string botFilePath = string.Empty;
                if (args != null && args.Length == 1)
                {
                    botFilePath = args[0];
                    if (!File.Exists(botFilePath))
                    {
                        botFilePath = string.Empty;
                    }
                }
                Logger.Info("botFilePath => {0}", botFilePath);

                // RegisterWindowMessage returns the same id in every process for the same name, so
                // the running instance can recognise this message.
                int wmMyMessage = WinApis.RegisterWindowMessage("WM_ACTIVATE_LAUNCHER");
                if (!string.IsNullOrEmpty(botFilePath))
                {
                    Logger.Info("========================================================= botFilePath => {0}", botFilePath);
                    // The posted message carries no data (both parameters are zero), so the bot
                    // path travels through this botFilePath.txt file in the product's AppData
                    // folder.
                    File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + "\\botFilePath.txt", botFilePath);
                    Logger.Info("--------------------------------------------------------- create bot path txt");
                }
                // 0xFFFF is HWND_BROADCAST, so the message goes to every top-level window rather
                // than one known handle.
                WinApis.PostMessage((IntPtr)0xFFFF, wmMyMessage, 0, 0);
                return;
            }

            string registerValue = string.Empty;

            // OpenSubKey returns null when the command key is missing, which makes
            // CheckRegistryKeyExists return false and triggers a full registration.
            if (!CheckRegistryKeyExists(Registry.CurrentUser.OpenSubKey("Software\\Classes\\BeldeTix.bot\\shell\\open\\command", false), null, out registerValue))
            {
                RegisterFileExtension(".bot", "BeldeTix.bot", "bot File(.bot)", Application.ExecutablePath, AppDomain.CurrentDomain.BaseDirectory + "bot.ico");
            }
            else
            {
                string registerIconValue = string.Empty;
                CheckRegistryKeyExists(Registry.CurrentUser.OpenSubKey("Software\\Classes\\BeldeTix.bot\\DefaultIcon", false), null, out registerIconValue);
                // The association is rewritten when the stored command differs from the form "<exe
                // path>" "%1" or when the icon path differs, for example after the install folder
                // moved. A missing value reads as null and also differs.
                if ((registerValue != string.Format("\"{0}\" \"%1\"", Application.ExecutablePath)) || (registerIconValue != AppDomain.CurrentDomain.BaseDirectory + "bot.ico"))
                {
                    RegisterFileExtension(".bot", "BeldeTix.bot", "bot File(.bot)", Application.ExecutablePath, AppDomain.CurrentDomain.BaseDirectory + "bot.ico");
                }
            }

            Logger.Info("========================================================= start editor launcher application");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // This callback is process-wide for ServicePointManager connections, and it
                // accepts a server certificate only when the policy errors are exactly None.
                ServicePointManager.ServerCertificateValidationCallback = (object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) =>
                {
                    return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                };
                // This repeats the earlier check: a path that does not exist becomes empty and the
                // launcher is given an empty string.
                string botFilePath = string.Empty;
                if (args != null && args.Length == 1)
                {
                    botFilePath = args[0];
                    if (!File.Exists(botFilePath))
                    {
                        botFilePath = string.Empty;
                    }
                }

                // Server selection, connection checks and updates happen only when no license.lic
                // sits next to the executable.
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "license.lic"))
                {
                    ServerUtil serverUtil = new ServerUtil();
                    // The hosts are those of the server the user last chose in the launcher (registry "Server").
                    int serverIndex = Math.Max(0, Array.IndexOf(serverUtil.getServerNames(), Options.getOptionValueFromRegistry("Server", "") as string));
                    Options.errorReportHost = serverUtil.getServerList()[serverIndex].ErrorReportHost;
                    Options.apiHost = serverUtil.getServerList()[serverIndex].ApiHost;
                    Options.STUServiceHost = serverUtil.getServerList()[serverIndex].STUServiceHost;
                    Options.oauthHost = serverUtil.getServerList()[serverIndex].oauthHost;
                    Options.updateUrl = serverUtil.getServerList()[serverIndex].UpdateUrlStu;
                    Options.updateUrlPam = serverUtil.getServerList()[serverIndex].UpdateUrlPam;
                    Options.alabsPpmHost = serverUtil.getServerList()[serverIndex].alabsPpmHost;
                    // Example: a host ending in ".../pypi" becomes ".../simple". Only Options is
                    // rewritten; the connection check below still uses the raw server-list value.
                    if (!string.IsNullOrEmpty(Options.alabsPpmHost) && Options.alabsPpmHost.EndsWith("pypi"))
                        Options.alabsPpmHost = Options.alabsPpmHost.Substring(0, Options.alabsPpmHost.Length - "pypi".Length) + "simple";
                    // Example: ".../ss.yaml" becomes ".../rpa_uxrobot.yaml". The suffix test
                    // ignores case, and the length test leaves a value that is exactly "ss.yaml"
                    // unchanged.
                    if (!string.IsNullOrEmpty(Options.updateUrlPam) && Options.updateUrlPam.Length > "ss.yaml".Length && Options.updateUrlPam.ToLower().EndsWith("ss.yaml"))
                        Options.updateUrlPam = Options.updateUrlPam.Substring(0, Options.updateUrlPam.Length - "ss.yaml".Length) + "rpa_uxrobot.yaml";

                    // A running update manager means an update is in progress, so the user is
                    // warned and this launch stops before any check.
                    foreach (var proc in ProcessManager.GetProcesses())
                    {
                        if (proc.ProcessName == "MirelorSSUpdateManager")
                        {
                            MessageBox.Show(Resource.TextLib.Already_Running, Resource.TextLib.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // Each server URL becomes one connection check. new Uri throws on a null or
                    // malformed value, and that exception goes to the outer catch, which logs it
                    // and offers an error report.
                    var checkDlg = new ServerConnectionCheckDialog();
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].LoginPageHost)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].UpdateUrlStu)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].UpdateUrlPam)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].alabsPpmHost)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].TessdataUrl)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].ErrorReportHost)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].ApiHost)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].RpaSupervisorPage)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].oauthHost)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].SocketIoHost)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].ScenarioImageHost)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].STUServiceHost)));
                    checkDlg.AddIpPortConnect(new HostPortConnect(new Uri(serverUtil.getServerList()[serverIndex].PAMServiceHost)));
                    checkDlg.AddRunCheckPpm(new RunCheckPpm());

                    // A failed or cancelled check ends the process without showing the launcher.
                    if (!checkDlg.StartCheck())
                    {
                        return;
                    }

                    string patchLauncherPath = AppDomain.CurrentDomain.BaseDirectory + "MirelorSSLauncher.exe";
                    string patchLauncherPath2 = AppDomain.CurrentDomain.BaseDirectory + "MirelorSSUpdate.exe";
                    bool bPatchLauncher2 = false;
                    // When MirelorSSUpdate.exe exists it replaces the older launcher as the update
                    // tool, and it also receives the update URL as a third argument.
                    if (File.Exists(patchLauncherPath2))
                    {
                        patchLauncherPath = patchLauncherPath2;
                        bPatchLauncher2 = true;
                    }

                    // updateCheck runs the update tool synchronously and reports true only when
                    // the tool exits with code 1.
                    if (updateCheck(patchLauncherPath, Options.updateUrl))
                    {
                        ProcessManager.KillProcessByName(patchLauncherPath);
                        if (MessageBox.Show("STU update is available. Do you want to update?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.OK)
                        {
                            try
                            {
                                // The embedded manager is written out only when the file on disk
                                // is missing or its SHA-256 differs.
                                SaveUpdateManagerFile();
                                var fInfo = new System.IO.FileInfo(patcherFilePath);

                                Process proc = new Process();
                                ProcessStartInfo startInfo = new ProcessStartInfo(fInfo.FullName);
                                // Every argument is quoted, so an empty bot path still takes its
                                // position as "". The newer update tool also receives the update
                                // URL as a third quoted argument.
                                startInfo.Arguments = string.Format("\"{0}\"", patchLauncherPath);
                                startInfo.Arguments += " " + string.Format("\"{0}\"", botFilePath);
                                if (bPatchLauncher2)
                                    startInfo.Arguments += " " + string.Format("\"{0}\"", Options.updateUrl);
                                startInfo.CreateNoWindow = true;
                                startInfo.UseShellExecute = false;
                                startInfo.RedirectStandardOutput = true;
                                proc.StartInfo = startInfo;
                                proc.Start();
                                proc.Dispose();

                                // The process ends as soon as the manager starts, and the launcher
                                // never runs in this process.
                                Environment.Exit(0);
                            }
                            catch (Exception ex)
                            {
                                // After a failed start, execution continues to the PAM check and
                                // the launcher with the current version.
                                MessageBox.Show("STU update failed : " + ex.Message, "Update");
                            }
                        }
                    }

                    // The PAM check runs on its own thread alongside Application.Run, and it reads
                    // Options.updateUrlPam, which was set above.
                    Thread upThread = new Thread(new ThreadStart(pamUpdate));
                    upThread.Start();
                }

                // This runs both with and without license.lic. Every CefSharp.BrowserSubprocess is
                // killed, with errors ignored, but an update manager is killed only when it was
                // started from patcherFilePath.
                foreach (var proc in ProcessManager.GetProcesses())
                {
                    if (proc.ProcessName == "MirelorSSUpdateManager")
                    {
                        string moduleFileName = null;
                        try
                        {
                            moduleFileName = proc.MainModule.FileName;
                        }
                        catch (Exception e)
                        {
                            Logger.Info("Cannot read MirelorSSUpdateManager module path : {0}", e.ToString());
                        }
                        Logger.Info(proc.ProcessName);
                        Logger.Info(moduleFileName ?? string.Empty);
                        Logger.Info(patcherFilePath);

                        // A manager whose module path cannot be read is left running.
                        if (moduleFileName != null && moduleFileName == patcherFilePath)
                        {
                            // The path comparison is ordinal and case-sensitive, so a path that
                            // differs only in letter case is left running.
                            try
                            {
                                proc.Kill();
                            }
                            catch (InvalidOperationException e)
                            {
                                Logger.Info("Already Killed MirelorSSUpdateManager Process : {0}", e.ToString());
                            }
                        }
                    }
                    if (proc.ProcessName == "CefSharp.BrowserSubprocess")
                    {
                        try
                        {
                            proc.Kill();
                        }
                        catch { }
                    }
                }

                // Application.Run blocks until the launcher form closes.
                Application.Run(launcher = new Launcher(botFilePath));
            }
            catch (Exception ex)
            {
                Logger.Error("application error => {0}", ex.ToString());
                // Any exception escaping startup or the launcher's message loop is logged and then
                // offered to the user as an error report.
                unhandledExceptionHandling(ex);
            }
        }

        /// <summary>
        /// Returns true unless the FIPS policy value "Enabled" is nonzero. A missing key makes
        /// OpenSubKey return null, and a non-int value fails the cast; both exceptions are caught
        /// and leave value at 0, so the check passes. Example: Enabled=1 returns false.
        /// </summary>
        private static bool checkEnvForStuOperate()
        {
            RegistryKey rk = Registry.LocalMachine;
            int value = 0;
            try
            {
                rk = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Lsa\\FipsAlgorithmPolicy", false);
                value = (int)rk.GetValue("Enabled");
            }
            catch (Exception e)
            {
                Logger.Error("check FipsAlgorithmPolicy => {0}", e.ToString());
            }

            return (value == 0 ? true : false);
        }

        /// <summary>
        /// Reporting happens only when errorReportHost has been set, which in shown code happens
        /// only on the server path of Main. The user confirms in a popup, a progress form shows a
        /// waiting bar, and the report is sent. Failures while reporting are logged and never
        /// rethrown.
        /// </summary>
        private static void unhandledExceptionHandling(Exception ex)
        {
            if (!string.IsNullOrEmpty(Options.errorReportHost))
            {
                try
                {
                    ErrorReportPopup reportPopup = new ErrorReportPopup((Icon)null, Resource.TextLib.AppName);
                    if (reportPopup.ShowDialog() == DialogResult.OK)
                    {
                        ProgressForm progress = new ProgressForm(null, true, Resource.TextLib.Cancel);
                        // Closing this progress form ends the whole process through
                        // ondemandProgress_FormClosing.
                        progress.FormClosing += ondemandProgress_FormClosing;
                        progress.Show();

                        // Messages are pumped until the form reports itself shown, so the waiting
                        // bar is set on a visible window.
                        while (progress is null || progress.isShown()==false)
                        {
                            Application.DoEvents();
                        }
                        progress.showWaitingBar("");
                        progress.setTextWaitingBar(Resource.TextLib.SendingReport);
                        progress.Activate();

                        Task<string> sendTask = ErrorReportUtil.sendErrorReportingAsync(Options.userId, string.Format("application error => {0}", ex.ToString()), null);
                        // Result is read only after the task has completed, and the loop waits in
                        // 100 ms steps.
                        while (sendTask.IsCompleted == false)
                        {
                            ControlEventUtil.Delay(100);
                        }

                        string status = sendTask.Result;
                        // The send result is a status string, and anything other than "OK"
                        // (HttpStatusCode.OK.ToString()) is logged as a failure.
                        if (status != System.Net.HttpStatusCode.OK.ToString())
                        {
                            Logger.Error("Error when sendErrorReporting. Message = {0}", status);
                        }
                        
                        progress.close();
                    }
                }
                catch (Exception exc)
                {
                    Logger.Error("Error when sendErrorReporting. => {0}", exc.ToString());
                }
            }
        }

        /// <summary>
        /// Receives UI-thread exceptions because Main set UnhandledExceptionMode.CatchException.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.Error("Application_ThreadException application error => {0}", e.Exception.ToString());
            unhandledExceptionHandling(e.Exception);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Info("CurrentDomain_UnhandledException application error => {0}", e.ExceptionObject);
            // A thrown object that is not an Exception is only logged and gets no report.
            if (e.ExceptionObject is Exception)
            {
                unhandledExceptionHandling((Exception)e.ExceptionObject);
            }
        }

        /// <summary>
        /// The machine-level base folder variable is joined directly with "Win\...", so it must end
        /// with a backslash. For example, "C:\Robot\" gives "C:\Robot\Win\MirelorLauncher.exe". If
        /// the variable is unset, the null concatenates as empty and leaves a relative path. When
        /// neither launcher exists, nothing happens.
        /// </summary>
        private static void pamUpdate()
        {
            string basePath = Environment.GetEnvironmentVariable("RPA_WEBSITEMONITOR_BASE_FOLDER", EnvironmentVariableTarget.Machine) + @"Win\MirelorLauncher.exe";
            string basePathNew = Environment.GetEnvironmentVariable("RPA_WEBSITEMONITOR_BASE_FOLDER", EnvironmentVariableTarget.Machine) + @"Win\MirelorLauncherNew.exe";
            string trayPath = Environment.GetEnvironmentVariable("RPA_WEBSITEMONITOR_BASE_FOLDER", EnvironmentVariableTarget.Machine) + @"Win\MirelorRPAUxRobotTray.exe";
            if (File.Exists(basePath) == false && File.Exists(basePathNew) == false)
            {
                return;
            }

            string updateCheckPath;
            string url;
            // The newer launcher is preferred and receives the PAM update URL. The older one gets
            // an empty URL, so its check arguments are just " -c".
            if (File.Exists(basePathNew)) {
                updateCheckPath = basePathNew;
                url = Options.updateUrlPam;
            }
            else
            {
                updateCheckPath = basePath;
                url = "";
            }

            if (updateCheck(updateCheckPath, url) == false)
            {
                return;
            }

            if (MessageBox.Show("PAM update is available. Do you want to update?", "Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.OK)
            {
                // bTrayKill is set before Kill, so it becomes true whenever a manager or tray
                // process was found, even if killing it failed. It decides whether the tray is
                // started again after the update.
                bool bTrayKill = false;
                foreach (Process proc in ProcessManager.GetProcesses())
                {
                    if (proc.ProcessName == "MirelorRPAUxRobotManager")
                    {
                        try
                        {
                            bTrayKill = true;
                            proc.Kill();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (proc.ProcessName == "MirelorRPAUxRobotTray")
                    {
                        try
                        {
                            bTrayKill = true;
                            proc.Kill();
                        }
                        catch { }
                    }
                    if (proc.ProcessName == "MirelorRPAUxRobotWatcher")
                    {
                        try
                        {
                            proc.Kill();
                        }
                        catch { }
                    }
                    if (proc.ProcessName == "MirelorLauncher")
                    {
                        try
                        {
                            proc.Kill();
                        }
                        catch { }
                    }
                    if (proc.ProcessName == "MirelorRPAUxRobotAgent.V3")
                    {
                        try
                        {
                            proc.Kill();
                        }
                        catch { }
                    }
                }

                try
                {
                    // UpdateStart waits for the updater to exit. Its exceptions, such as a
                    // declined elevation prompt, are swallowed, so the tray is still restarted.
                    UpdateStart(updateCheckPath, url);
                }
                catch { }

                if (bTrayKill)
                {
                    Process.Start(trayPath);
                }
            }
        }
        public static void UpdateStart(string patchLauncherPath, string url)
        {
            Process proc = new Process();
            proc.StartInfo = new ProcessStartInfo();
            proc.StartInfo.FileName = patchLauncherPath;
            proc.StartInfo.Verb = "runas";
            proc.StartInfo.WorkingDirectory = Environment.CurrentDirectory;
            proc.StartInfo.Arguments += " " + string.Format("\"{0}\"", url);
            proc.Start();
            proc.WaitForExit();
            proc.Dispose();
        }

        /// <summary>
        /// Runs "sc stop" for one service and waits for it. Quotes are stripped from the name so it
        /// stays a single quoted argument, and null becomes empty. For example, my"svc gives stop
        /// "mysvc". A nonzero exit code is turned into an exception carrying that code.
        /// </summary>
        public static void StopServiceRunAs(string serviceName, bool runas)
        {
            Process proc = new Process();
            proc.StartInfo = new ProcessStartInfo();
            proc.StartInfo.FileName = @"sc";
            proc.StartInfo.Arguments = @"stop " + "\"" + (serviceName ?? string.Empty).Replace("\"", string.Empty) + "\"";
            if (runas == true)
                proc.StartInfo.Verb = "runas";
            proc.StartInfo.WorkingDirectory = Environment.CurrentDirectory;
            proc.Start();
            proc.WaitForExit();
            Console.WriteLine("exit cod => {0}", proc.ExitCode);

            if (proc != null && proc.ExitCode != 0)
            {
                throw new Exception(string.Format("StopServiceRunAs exitcode => {0}", proc.ExitCode));
            }

            proc.Dispose();
        }
        /// <summary>
        /// The tool is started with "&lt;url&gt; -c" and waited for synchronously. Exit code 1
        /// means an update exists, and any other code means none. With an empty URL the arguments
        /// are " -c". A start failure propagates to the caller.
        /// </summary>
        public static bool updateCheck(String updateCheckFileName, string updateUrl)
        {
            Process proc = new Process();
            proc.StartInfo = new ProcessStartInfo();
            proc.StartInfo.FileName = updateCheckFileName;
            proc.StartInfo.Arguments = updateUrl + " -c";
            proc.Start();
            proc.WaitForExit();
            var bRes = proc.ExitCode == 1;
            Logger.Info("**** UpdateCheck file path : {0} *** Is Update Exist? : {1}", updateCheckFileName, bRes);
            return bRes;
        }

        /// <summary>
        /// Any closing of the report progress form ends the process with exit code 0.
        /// </summary>
        private static void ondemandProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(0);
        }

        static string stringToUTF8(string myString)
        {
            Byte[] bytes;
            bytes = System.Text.Encoding.Default.GetBytes(myString);
            myString = System.Text.Encoding.UTF8.GetString(bytes);
            return myString;
        }

        /// <summary>
        /// Assigned at the top of Main before the logger is configured.
        /// </summary>
        private static string logPath = string.Empty;

        /// <summary>
        /// Writes the embedded update manager to patcherFilePath unless a file with an identical
        /// SHA-256 is already there. FileMode.Create truncates any older content. A write failure,
        /// for example when the file is locked, propagates to the update block in Main, which shows
        /// it as an update failure.
        /// </summary>
        private static void SaveUpdateManagerFile()
        {
            byte[] data = Properties.Resources.MirelorSSUpdateManager;

            bool bSave = true;
            if (System.IO.File.Exists(patcherFilePath)) {
                var hash1 = ComputeHashFromFile(patcherFilePath);
                var hash2 = ComputeHashFromBytes(data);

                if (CompareHashes(hash1, hash2))
                {
                    bSave = false;
                }
            }

            if (bSave)
            {
                System.IO.FileStream fs = new System.IO.FileStream(patcherFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                bw.Write(data);

                bw.Close();
                fs.Close();
            }
        }
        static byte[] ComputeHashFromFile(string filePath)
        {
            using (var sha256 = System.Security.Cryptography.SHA256.Create())
            {
                using (var fs = System.IO.File.OpenRead(filePath))
                {
                    return sha256.ComputeHash(fs);
                }
            }
        }
        static byte[] ComputeHashFromBytes(byte[] data)
        {
            using (var sha256 = System.Security.Cryptography.SHA256.Create())
            {
                return sha256.ComputeHash(data);
            }
        }

        /// <summary>
        /// Compares the lengths first, then byte by byte, and returns at the first mismatch. Both
        /// inputs are SHA-256 digests, so their lengths are 32 bytes each.
        /// </summary>
        static bool CompareHashes(byte[] hash1, byte[] hash2)
        {
            if (hash1.Length != hash2.Length)
            {
                return false;
            }

            for (int i = 0; i < hash1.Length; i++)
            {
                if (hash1[i] != hash2[i])
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// This reports true if another process with the product name has at least one thread, or
        /// if any MirelorSSLauncher process exists at all. The current process is never counted.
        /// </summary>
        private static bool isRunning()
        {
            List<Process> procList = ProcessManager.GetProcessListByName(Application.ProductName);
            foreach (Process p in procList)
            {
                if (procList != null && procList.Count > 0)
                {
                    if (Process.GetCurrentProcess().Id != p.Id)
                    {
                        if (p.Threads.Count > 0)
                        {
                            Logger.Info("process is running. name => {0}, currentProc => {1}, findProc => {2}", p.ProcessName, Process.GetCurrentProcess().Id, p.Id);
                            return true;
                        }
                    }
                }
            }

            List<Process> procLauncherList = ProcessManager.GetProcessListByName("MirelorSSLauncher");
            foreach (Process p in procLauncherList)
            {
                if (procLauncherList != null && procLauncherList.Count > 0)
                {
                    Logger.Info("process is running. name => {0}, currentProc => {1}, findProc => {2}", p.ProcessName, Process.GetCurrentProcess().Id, p.Id);
                    return true;
                }
            }

            return false;
        }

        private static string getIeVersion()
        {
            string ret = "";
            try
            {
                string keyName = @"Software\Microsoft\Internet Explorer";
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyName, false);
                ret = "IE version => " + rk.GetValue("Version").ToString();
                ret += " | IE svcVersion => " + rk.GetValue("svcVersion").ToString();
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Only CefSharp assemblies are handled. They load from the x64 or x86 subfolder that
        /// matches the process bitness. For example, "CefSharp.Core, Version=..." becomes
        /// &lt;base&gt;\x64\CefSharp.Core.dll in a 64-bit process. Any other name, or a missing
        /// file, returns null and the load fails normally.
        /// </summary>
        static Assembly Resolver(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("CefSharp"))
            {
                string assemblyName = args.Name.Split(new[] { ',' }, 2)[0] + ".dll";
                string archSpecificPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase,
                                                       Environment.Is64BitProcess ? "x64" : "x86",
                                                       assemblyName);
                Logger.Info("Cef archSpecPath -> {0}", archSpecificPath);
                return File.Exists(archSpecificPath)
                           ? Assembly.LoadFile(archSpecificPath)
                           : null;
            }

            return null;
        }

        /// <summary>
        /// Writes the association under HKCU\Software\Classes, so no admin rights are needed. The
        /// extension key points to the type key, and the type key gets the description, the
        /// shell\open\command with the executable and "%1" quoted, and optionally DefaultIcon.
        /// </summary>
        static void RegisterFileExtension(string fileExtension, string fileType, string fileDescription, string executableFilePath, string iconFilePath)
        {
            using (RegistryKey root = Registry.CurrentUser.OpenSubKey(@"Software\Classes", true))
            {
                using (RegistryKey key = root.CreateSubKey(fileExtension))
                {
                    key.SetValue(null, fileType);
                }

                using (RegistryKey key = root.CreateSubKey(fileType))
                {
                    key.SetValue(null, fileDescription);

                    using (RegistryKey shell = key.CreateSubKey("shell"))
                    {
                        using (RegistryKey open = shell.CreateSubKey("open"))
                        {
                            using (RegistryKey command = open.CreateSubKey("command"))
                            {
                                string openCommand = string.Format("\"{0}\" \"%1\"", executableFilePath);
                                command.SetValue(null, openCommand);
                                Logger.Info("========================================================= RegisterFileExtension");
                            }
                        }
                    }

                    // With an empty icon path no DefaultIcon key is written, and any existing one
                    // is left as it is.
                    if (!string.IsNullOrEmpty(iconFilePath))
                    {
                        using (RegistryKey icon = key.CreateSubKey("DefaultIcon"))
                        {
                            string iconValue = string.Format("{0}", iconFilePath);
                            icon.SetValue(null, iconValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes ownership of the passed key and always closes it in the finally block. It returns
        /// true whenever the key exists, even if the value is missing and value comes back null. A
        /// null subKeyName reads the key's default value, and a value that is not a string makes
        /// the cast throw.
        /// </summary>
        static bool CheckRegistryKeyExists(RegistryKey classesKey, string subKeyName, out string value)
        {
            try
            {
                if (classesKey != null)
                {
                    value = (string)classesKey.GetValue(subKeyName);
                    return true;
                }
                else
                {
                    value = string.Empty;
                    return false;
                }
            }
            finally
            {
                if (classesKey != null)
                {
                    classesKey.Close();
                }
            }
        }

        /// <summary>
        /// The uninstall key under HKLM is opened for writing, which needs admin rights; the "set"
        /// branch of Main catches and logs any failure. A missing key leaves everything unchanged.
        /// </summary>
        private static void updateProgramInfo()
        {
            RegistryKey rk = Registry.LocalMachine;
            rk = rk.OpenSubKey(@"SOFTWARE\\Microsoft\Windows\CurrentVersion\Uninstall\BeldeTix", true);
            if (rk != null)
            {
                string sName = (string)rk.GetValue("DisplayName");
                string sVersion = (string)rk.GetValue("DisplayVersion");

                // A display name longer than "BeldeTix" is reset to exactly "BeldeTix". A missing
                // DisplayName throws here, and the caller logs the error.
                if (sName.Length > "BeldeTix".Length)
                {
                    rk.SetValue("DisplayName", "BeldeTix");
                }

                // The version resource is trimmed before it is stored, so trailing whitespace or
                // line breaks in the resource are not written to DisplayVersion.
                rk.SetValue("DisplayVersion", Properties.Resources.VERSION.Trim());
            }
        }
    }
}
