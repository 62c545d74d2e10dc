/*
 * Starts a Windows monitoring agent and keeps it running. Main exits early if another copy is
 * running, if a registry forceVersion value is set, or if the named mutex is held elsewhere. It
 * then loads configuration and logging, and calls ProgramMain only when the first argument is
 * "test" or "--startup_mode". ProgramMain registers the channels, starts the background workers,
 * and then polls once a second until isStop is set, restarting the machine if the site-list timer
 * stays idle too long. The static siteGetTimer, sender and fmList are shared with stopMain, which
 * stops the workers it can reach through them and through dailyCaptureUploaderList.
 */
using System;

using System.Collections.Generic;

using net.beltero.bsl.utils;
using net.beltero.bsl.measurelistmanager;
using net.beltero.bsl.measurelistmanager.v3;
using net.beltero.bsl.iehookcollector.manager;
using WebSiteMonitorManager.Properties;
using System.Threading;
using System.Runtime.InteropServices;
using net.beltero.bsl.collector.webclient;
using System.Diagnostics;
using System.Security.Principal;
using System.Management;
using System.IO;
using Microsoft.Win32;
using net.beltero.bsl.unitinfo.client;
using PamStatusReporting;

namespace WebSiteMonitorManager
{
    public class Program
    {

        private const int GET_SITE_INTERVAL = 1000 * 60;

        /// <summary>
        /// Static and shared by the watchdog loop in ProgramMain, which recreates it when null, and
        /// by stopMain.
        /// </summary>
        private static SiteListFromCenter siteGetTimer = null;

        /// <summary>
        /// Stays 8 unless SetIEMaxSessionInfo reads a version from the registry; ProgramMain uses
        /// it to build each uploader's "IE" plus version label.
        /// </summary>
        private int IEVersionHigh = 8;

        private static ResultSendToCenter sender = null;
        /// <summary>
        /// Holds the capture-folder managers started in ProgramMain so stopMain can stop them; the
        /// log-folder manager is not added here, so stopMain does not reach it.
        /// </summary>
        private static List<ResultFileManager> fmList = new List<ResultFileManager> ();

        private List<DailyCaptureUploader> dailyCaptureUploaderList = new List<DailyCaptureUploader> ();

        /// <summary>
        /// Set by Main before ProgramMain runs; nothing in ProgramMain reads it.
        /// </summary>
        public string[] args;

        /// <summary>
        /// Set to "1000" in ProgramMain and passed to every SiteListFromCenter this class builds.
        /// </summary>
        private string cntsite;
        /// <summary>
        /// The main loop checks this once per second, so after it is set the loop ends within about
        /// one second.
        /// </summary>
        public bool isStop;

        private void SetIEMaxSessionInfo ()
        {
            RegistryKey ieKey = Registry.LocalMachine.OpenSubKey ("SOFTWARE\\Microsoft\\Internet Explorer");
            // Prefers svcVersion and falls back to Version when svcVersion is blank; the key is
            // opened read-only.
            string svcVersion = (string) ieKey.GetValue ("svcVersion");
            if (string.IsNullOrWhiteSpace (svcVersion))
            {
                svcVersion = (string) ieKey.GetValue ("Version");
            }
            ieKey.Close ();

            if (!string.IsNullOrWhiteSpace(svcVersion))
            {

                // The major version is the text before the first dot; for example "11.0.9600"
                // gives 11. A value with no dot makes IndexOf return -1, and Substring then
                // throws.
                IEVersionHigh = int.Parse (svcVersion.Substring (0, svcVersion.IndexOf (".")));
            }

            // Every integer major version falls into one of the branches below, so these defaults
            // are always replaced; for example, version 10 gives 8 connections and emulation value
            // 10000.
            int concurrentNum = 2;
            int emulNum = 8999;
            if (IEVersionHigh == 8)
            {
                concurrentNum = 6;
                emulNum = 8999;
            }
            else if (IEVersionHigh == 7)
            {
                emulNum = 7999;
                concurrentNum = 2;

            }
            else if (IEVersionHigh < 7)
            {
                emulNum = 6999;
                concurrentNum = 2;

            }
            else if (IEVersionHigh == 9)
            {
                concurrentNum = 6;
                emulNum = 9999;
            }
            else if (IEVersionHigh == 10)
            {
                concurrentNum = 8;
                emulNum = 10000;
            }
            else if (IEVersionHigh > 10)
            {
                concurrentNum = 8;
                emulNum = 11000;
            }




            // These connection-limit keys are opened writable and skipped when absent, whereas the
            // emulation keys below are created if missing.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey ("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_MAXCONNECTIONSPER1_0SERVER", true);
            if (regKey != null)
            {
                // The same DWORD goes under all three executable names, so each variant of the
                // agent gets the same limit.
                regKey.SetValue ("MirelorRPAUxRobotAgent.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.Test.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.V3.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.Close ();
            }


            regKey = Registry.LocalMachine.OpenSubKey ("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_MAXCONNECTIONSPERSERVER", true);
            if (regKey != null)
            {
                regKey.SetValue ("MirelorRPAUxRobotAgent.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.Test.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.V3.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.Close ();
            }

            // Writes the same per-server limit in the current-user hive when the helper returns a
            // key.
            regKey = MirelorRegistry.GetRegistryCurrentUser ("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_MAXCONNECTIONSPERSERVER");
            if (regKey != null)
            {
                regKey.SetValue ("MirelorRPAUxRobotAgent.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.Test.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.V3.exe", concurrentNum, RegistryValueKind.DWord);
                regKey.Close ();
            }


            // LocalMachine
            regKey = Registry.LocalMachine.OpenSubKey ("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", true);
            // When the key cannot be opened it is created, so the emulation value is written even
            // on a first run.
            if (regKey == null)
            {
                regKey = Registry.LocalMachine.CreateSubKey ("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", RegistryKeyPermissionCheck.ReadWriteSubTree);

            }
            if (regKey != null)
            {
                regKey.SetValue ("MirelorRPAUxRobotAgent.exe", emulNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.Test.exe", emulNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.V3.exe", emulNum, RegistryValueKind.DWord);
                regKey.Close ();
            }

            // CurrentUser
            regKey = MirelorRegistry.GetRegistryCurrentUser ("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION");
            // Falls back to creating the key directly under Registry.CurrentUser when the helper
            // returns null.
            if (regKey == null)
            {
                regKey = Registry.CurrentUser.CreateSubKey ("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", RegistryKeyPermissionCheck.ReadWriteSubTree);

            }
            if (regKey != null)
            {
                regKey.SetValue ("MirelorRPAUxRobotAgent.exe", emulNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.Test.exe", emulNum, RegistryValueKind.DWord);
                regKey.SetValue ("MirelorRPAUxRobotAgent.V3.exe", emulNum, RegistryValueKind.DWord);
                regKey.Close ();
            }




            //set Session Merge
            regKey = MirelorRegistry.GetRegistryCurrentUser ("Software\\Microsoft\\Internet Explorer\\Main");
            if (regKey != null)
            {
                // Both values are set to 0 in the current user's Internet Explorer Main key.
                regKey.SetValue ("SessionMerging", 0, RegistryValueKind.DWord);
                regKey.SetValue ("FrameMerging", 0, RegistryValueKind.DWord);
                regKey.Close ();
            }

        }

        /// <summary>
        /// Stops the measure-list channel first, then each capture-file manager and daily uploader,
        /// skipping null entries. Last, it stops both the timer and the thread of the site-list
        /// fetcher.
        /// </summary>
        public void stopMain()
        {
            MeasureListServer.StopChannel ();
            for (int i = 0; i < fmList.Count; i++)
            {
                ResultFileManager resultFileManager = fmList[i];
                if (resultFileManager != null)
                {
                    resultFileManager.stopThread ();
                }
            }

            for (int i = 0; i < dailyCaptureUploaderList.Count; i++)
            {
                DailyCaptureUploader cap = dailyCaptureUploaderList[i];
                if (cap != null)
                {
                    cap.StopUploeader ();
                }
            }
            if (siteGetTimer != null)
            {
                siteGetTimer.StopSiteListTimer ();
                siteGetTimer.StopThread ();
            }
        }

        /// <summary>
        /// Registers the server channel and facade, and sets the measure-complete callback before
        /// any worker starts. It then launches every worker and blocks in a one-second watchdog
        /// loop until isStop is set. Any exception is logged and rethrown, so the final "Bye" log
        /// line is written only after a normal stop.
        /// </summary>
        public void ProgramMain()
        {
            MeasureListServer.RegServerChannel ();
            AgentManagerFacade.RegisterFacade ();
            CommandManager.SetCallbackMeasureCompleteEvent (CollectStateManager.instance.MeasureComplete);

            cntsite = "1000";

            try
            {
                // Runs first so that PamKeyForManager is loaded, if its file exists, before it is
                // read for status reporting further down.
                CheckPamKey ();
                // Temp-folder cleanup runs on its own thread and is never joined, so startup does
                // not wait for it.
                System.Threading.Thread thread = new System.Threading.Thread (new System.Threading.ThreadStart (InternetTempFileMgr.DelOldTempSubFolder));
                thread.Start ();
                CommandManager commandManager = new CommandManager ();
                commandManager.StartThread ();

                UnitInfoTimer unitInfoCollector = new UnitInfoTimer ();
                unitInfoCollector.StartUnitInfoThread ();


                sender = new ResultSendToCenter ();

                // Built before the scenario count is logged, but its timer starts only afterwards.
                siteGetTimer = new SiteListFromCenter(cntsite, UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\", UserEnvironment.APP_DATA_BASE_DIR + UserEnvironment.WEB_DOWN_TEMP);

                Logger.Info("Start : Init local variables");

                Logger.Info("Scenario Count : {0}", MeasureListClient.Getservice (false, false).GetScenarioCount ());


                siteGetTimer.StartiteListTimer ();

                Logger.Info("Start : Create timer for communicate to [Getting the site list from center server]");


                string folder = UserEnvironment.CAPTURE_BASE_FULL_PATH;
                int period = UserEnvironment.PERIOD_DAY_DELETE_CAPTURE;


                // Daily capture uploaders are skipped entirely for the "WebIndex" probe type.
                if (UserEnvironment.MIRELOR_PROBE_TYPE != "WebIndex")
                {
                    // Empty entries are skipped, but the index still advances, so the folder
                    // suffix follows position; for "a,,b", a uses the base folder and b uses the
                    // base folder plus "_2".
                    var daliyServers = UserEnvironment.DAILY_SERVER_INFO.Split (',');
                    for (int i = 0; i < daliyServers.Length; i++)
                    {
                        if (daliyServers[i].Length == 0)
                        {
                            continue;
                        }
                        string subfolder = folder;
                        if (i > 0)
                        {
                            subfolder = folder + "_" + i;
                        }
                        // Seeded from TickCount, so the first StartUploader argument is a value
                        // from 0 to 23 and the second is always 12.
                        Random r = new Random (System.Environment.TickCount);
                        DailyCaptureUploader captureUploader = new DailyCaptureUploader ("IE" + IEVersionHigh.ToString (), subfolder, daliyServers[i]);
                        dailyCaptureUploaderList.Add (captureUploader);
                        captureUploader.StartUploader (r.Next () % 24, 12);
                    }
                }

                // With several center servers, each gets its own capture manager, and folder
                // suffixes match the uploader naming above. An empty setting splits into one
                // element and takes the single-folder branch.
                var servers = UserEnvironment.CENTER_SERVER_INFO.Split (',');
                if (servers.Length > 1)
                {
                    for (int i = 0; i < servers.Length; i++)
                    {
                        string subfolder = folder;
                        if (i > 0)
                        {
                            subfolder = folder + "_" + i;
                        }
                        ResultFileManager fm = new ResultFileManager (subfolder, period, DeleteType.Capture);
                        fmList.Add (fm);
                        fm.StartThread ();
                    }
                }
                else
                {
                    ResultFileManager fm = new ResultFileManager (folder, period, DeleteType.Capture);
                    fmList.Add (fm);
                    fm.StartThread ();
                }

                Logger.Info("Start : Result File Manager Thread ");
                // Log cleanup uses the same retention period as captures, with DeleteType.Log.
                ResultFileManager rfmanager_log = new ResultFileManager (UserEnvironment.WEBSITEMONITOR_LOG_FOLDER, period, DeleteType.Log);
                rfmanager_log.StartThread ();

                Logger.Info("Start : Log File Manager Thread");
                sender.StartThread ();
                Logger.Info("Start : Result Sender Thread");

                // Holds whatever CheckPamKey loaded; if the key file was missing, it keeps its
                // previous value.
                string pamkey = PamKeyManager.PamKeyForManager;
                PamStatusReporting.PamStautsReporting.SetPamStatusReportingHost (this.GetErrorReportUrl(), pamkey, "");
                PamStatusReporting.PamStautsReporting.StartManagerStatusMonitor ();



                while (true)
                {

                    if (this.isStop)
                    {
                        Logger.Info("!!!!!!!!!!!!! Stop :  Is Stop is True.");
                        break;
                    }

                    // TickCount is in milliseconds, so this is the idle time in whole seconds; for
                    // example, a difference of 125000 gives 125.
                    int timeDiff = (int) ((Environment.TickCount - siteGetTimer.lastActionTime) / 1000);

                    // A setting of -1 turns the check off. A positive setting restarts the system
                    // once exceeded; for example, a setting of 600 with timeDiff 601 reboots. A
                    // setting of 0 or another negative value only logs a warning, and repeats it
                    // every second while the idle condition holds.
                    if (siteGetTimer != null && timeDiff > UserEnvironment.REBOOT_CONNECT_IDLE_SECS && UserEnvironment.REBOOT_CONNECT_IDLE_SECS != -1)
                    {
                        if (UserEnvironment.REBOOT_CONNECT_IDLE_SECS > 0)
                        {
                            Logger.Warning ("!!!!! Reboot System. For {0} Secs, Fail Get Measure Site List", timeDiff);
                            ProcessManager.RestartSystem ();
                        }
                        else
                        {
                            Logger.Warning ("For {0} Secs, Fail Get Measure Site List", timeDiff);
                        }
                    }
                    else if (siteGetTimer == null)
                    {
                        siteGetTimer = new SiteListFromCenter(cntsite, UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\", UserEnvironment.APP_DATA_BASE_DIR + UserEnvironment.WEB_DOWN_TEMP);
                        siteGetTimer.StartiteListTimer ();
                        Logger.Info("Create timer for communicate to [Getting the site list from center server]");

                    }



                    Thread.Sleep (1000);
                }


            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
                // Rethrowing leaves Main without handling the error, so startup failures end the
                // process.
                throw e;
            }
            Logger.Info("Stop :  Bye Bye!!");
        }

        static void Main(string[] args)
        {
            


            // Quits when this user already runs another copy; see IsAlreadyRun for how copies are
            // counted.
            if (IsAlreadyRun ())
            {

                return;
            }
            // A non-blank forceVersion value under the current user's key stops this manager from
            // starting; GetValue's default of "" treats a missing value as blank.
            if (!string.IsNullOrWhiteSpace((string) MirelorRegistry.GetRegistryCurrentUser("Software\\MIRELOR LABS\\UxRobotForRPA").GetValue("forceVersion", "")))
            {
                return;
            }
            bool ret2;
            // The mutex is named after the AppDomain's friendly name; if another process owns it,
            // this one exits. It is released at once, so it is held only during this check.
            System.Threading.Mutex mutex = new System.Threading.Mutex (true, System.AppDomain.CurrentDomain.FriendlyName, out ret2);
            if (!ret2)
            {
                return;
            }
            mutex.ReleaseMutex ();


            MirelorConfig.LoadConfig (GetPamSettingLocation());
            UserEnvironment.MIRELOR_PROBE_TYPE = Properties.Settings.Default.ARGOS_PROBE_TYPE;
            // The base folder is the parent of the executable's directory plus a trailing
            // backslash; for example, an executable in C:\A\bin\ gives "C:\A\".
            UserEnvironment.WEBSITEMONITOR_BASE_FOLDER = new System.IO.DirectoryInfo (System.AppDomain.CurrentDomain.BaseDirectory).Parent.FullName + "\\";
            UserEnvironment.WEBSITEMONITOR_LOG_FOLDER = UserEnvironment.WEBSITEMONITOR_LOG_FULL_PATH;



            Logger.SetLog4Net (true, true, true);
            // Exposes the debug flags to code that reads them from environment variables.
            System.Environment.SetEnvironmentVariable ("IS_DEBUG", UserEnvironment.IS_DEBUG.ToString ());
            System.Environment.SetEnvironmentVariable ("IS_DEBUG2", UserEnvironment.IS_DEBUG2.ToString ());
            Logger.Info("Start : Log path : {0}", System.Environment.GetEnvironmentVariable ("WEBSITEMONITOR_LOG_FOLDER"));

            // With no arguments, or with a first argument other than the two handled here, Main
            // returns without starting ProgramMain. "test" also points the center server at
            // localhost:8080.
            if (args.Length != 0)
            {
                if (args[0] == "test")
                {
                    UserEnvironment.CENTER_SERVER_INFO = "localhost:8080";
                    Program program = new Program ();
                    program.args = args;
                    program.ProgramMain ();
                    return;
                }
                else if (args[0] == "--startup_mode")
                {
                    Program program = new Program ();
                    program.args = args;
                    program.ProgramMain ();
                }
            }
        }

        /// <summary>
        /// Only logs which probe generation p selects and opens and closes the Windows NT key; no
        /// value is read or written.
        /// </summary>
        private static void SetGlobalHookEnviroment(bool p)
        {

            RegistryKey regkey = Registry.LocalMachine.OpenSubKey ("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Windows");
            if (!p)
            {
                Logger.Info("Mirelor V1 Probe");

            }
            else
            {
                Logger.Info("Mirelor V2 Probe");
            }
            if (regkey != null)
            {
                regkey.Close ();
            }


        }

        /// <summary>
        /// Returns ErrorReportHost from the server config when the config opens and the host is
        /// non-blank. When the host is blank, the config file is rewritten with "" before the
        /// built-in default address is returned. When the config fails to open, the default is
        /// returned directly.
        /// </summary>
        private string GetErrorReportUrl ()
        {
            var config = new ServerConfig ();
            if (config.OpenServerInfo ())
            {
                var cp_com_name = config.GetServerInfo.ErrorReportHost;
                if (!string.IsNullOrWhiteSpace (cp_com_name))
                {
                    return cp_com_name;
                }
                else
                {
                    config.WriteConfigFile ("");
                }
            }
            return "https://api2-rpa.statusreport.example/api";
        }



        /// <summary>
        /// Runs the helper executable from the base folder's Win subfolder. A Run status of 0 logs
        /// a failure and skips the key, so PamKeyForManager is left unchanged. Otherwise it waits
        /// for the helper to exit, then reads pam.KeyInfo from APP_DATA_BASE_DIR as raw text with
        /// no trimming, if the file exists.
        /// </summary>
        private static void CheckPamKey ()
        { 

            //get pam key path;
            string pathGetAppDataPathCmd = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\";
            string fileNameGetTitleAndUrlInfo = "GetAppdataPath.exe";
            using (ProcessStarter starter = new ProcessStarter (fileNameGetTitleAndUrlInfo, pathGetAppDataPathCmd + fileNameGetTitleAndUrlInfo))
            {
                int status = starter.Run (UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\");

                if (status == 0)
                {
                    Logger.Info("SendRetryReportFile Get Appdata path failed");
                    return;

                }
                starter.WaitForExit ();
            }
         

            string dir = UserEnvironment.APP_DATA_BASE_DIR + "pam.KeyInfo";
            if (!File.Exists(dir))
            {
                return;
            }
            PamKeyManager.PamKeyForManager = File.ReadAllText(dir);
        }

        /// <summary>
        /// Uses the same helper process as CheckPamKey and returns "" when Run reports 0 or
        /// userAppdata.pathInfo is missing. Otherwise it returns the file's text with the fixed
        /// agent subfolder segment removed, leaving the surrounding path, which Main passes to
        /// MirelorConfig.LoadConfig.
        /// </summary>
        private static string GetPamSettingLocation ()
        {


            //get pam key path;
            string pathGetAppDataPathCmd = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\";
            string fileNameGetTitleAndUrlInfo = "GetAppdataPath.exe";
            using (ProcessStarter starter = new ProcessStarter (fileNameGetTitleAndUrlInfo, pathGetAppDataPathCmd + fileNameGetTitleAndUrlInfo))
            {
                int status = starter.Run (UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\");

                if (status == 0)
                {
                    return "";

                }
                starter.WaitForExit ();
            }


            string dir = UserEnvironment.APP_DATA_BASE_DIR + "userAppdata.pathInfo";
            if (!File.Exists (dir))
            {
                return "";
            }
            return (File.ReadAllText (dir)).Replace ("\\MIRELOR Pam\\MirelorRPAUxRobotAgent.V3\\", "");
        }

        /// <summary>
        /// Returns true only when more than one VeltaVan process runs under the current user name.
        /// The current process is counted among them.
        /// </summary>
        private static bool IsAlreadyRun ()
        {
            System.Diagnostics.Process[] processes = Process.GetProcessesByName ("VeltaVan");
            // The user-name lookup is skipped when at most one process has this name; the match
            // compares only against Environment.UserName.
            if (processes != null && processes.Length > 1)
            {
                int count = 0;
                foreach (var item in processes)
                {

                    if (ProcessManager.GetProcessUserName (item) == Environment.UserName)
                    {
                        count++;
                    }
                }
                if (count > 1)
                {
                    return true;
                }
            }
            return false;
        }


    }

}
