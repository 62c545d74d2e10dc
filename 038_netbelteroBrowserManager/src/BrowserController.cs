using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using net.beltero.bsl.utils;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.collector.webclient.AuthServer;
using net.beltero.bsl.measurelistmanager.v3;
using net.beltero.CollectorManager;
using net.beltero.ServiceMeasure;
using net.beltero.WinApis;
using net.jalbevio.forms;
using PamStatusReporting;

namespace net.beltero.BrowserManager
{
    /// <summary>
    /// The PAM agent's main window: takes one scenario by its run argument (the manager's queue, the center or a bot
    /// file), runs it with ScenarioRun while the status window shows its steps, reports the result and closes. The
    /// manager follows it by the commands it publishes; the stop hot-key (WM_HOTKEY 1000) stops the run.
    /// </summary>
    public class BrowserController : Form
    {
        #region MEMBER
        private const string K_WindowTitle = "MIRELOR RPA PAM";
        private const int WM_HOTKEY = 0x0312;
        private const int K_StopHotKeyId = 1000;
        private const int MEASURE_COMPLETE_COMMAND = 512;
        private const int K_AliveIntervalMs = 5000;
        private const string K_ApiCallKey = "<API_CALL_KEY>";

        private string[] arguments;
        private string runCommand;
        private ScenarioRun scenarioRun;
        private PamStatusForm statusForm;
        private System.Threading.Timer aliveTimer;
        #endregion MEMBER

        #region INIT
        public BrowserController(string[] args)
        {
            arguments = args;
            runCommand = GetRunCommand(args);
            Text = K_WindowTitle;
            Icon = Properties.Resources.Argos;
            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;
            Load += BrowserController_Load;
        }

        public string GetPamVersion
        {
            get
            {
                return Properties.Resources.VERSION;
            }
        }

        /// <summary>
        /// A bot file path (file association) runs that file; otherwise the first argument is the command word.
        /// </summary>
        private static string GetRunCommand(string[] args)
        {
            string first = args[0];
            if (first.EndsWith(".ebot", StringComparison.OrdinalIgnoreCase))
                return RunArgument.COMMAND_FROM_EBOT;
            if (first.EndsWith(".ofb", StringComparison.OrdinalIgnoreCase))
                return RunArgument.COMMAND_FROM_OFFLINE_BOT;
            return first.ToLower();
        }

        private void BrowserController_Load(object sender, EventArgs e)
        {
            WinApi.ListenForMessages();
            Application.AddMessageFilter(new IEHookMessageFilter(Handle));
            new Thread(RunProcess) { IsBackground = true, Name = "ScenarioRun" }.Start();
        }
        #endregion INIT

        #region RUN
        private void RunProcess()
        {
            string siteCode = "";
            try
            {
                aliveTimer = new System.Threading.Timer(o => SendCommand((int)CommandItem.COMMAND_TYPE.IE_ALIVE), null, 0, K_AliveIntervalMs);
                PamStautsReporting.SetPamStatusReportingHost(UserEnvironment.GetServerInfo.ErrorReportHost, PamKeyManager.GetPamKey, runCommand == RunArgument.COMMAND_FROM_TEST ? RunStatus.K_Testrun
                    : runCommand == RunArgument.COMMAND_FROM_CENTER ? RunStatus.K_Schedule : runCommand == RunArgument.COMMAND_FROM_EBOT || runCommand == RunArgument.COMMAND_FROM_OFFLINE_BOT ? RunStatus.K_Ebot : RunStatus.K_Ondemand);
                PerfReporting.PerfReporting.SetPerfReportingHost(UserEnvironment.GetServerInfo.ErrorReportHost, (int)MirelorRegistry.ReadMirelorReg("bSendPerfLog", 0) == 1);
                PerfReporting.PerfReporting.SetPerfReportData(PamKeyManager.GetPamKey, Guid.NewGuid().ToString(), (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", UserEnvironment.SAM_SAVE_LOCATION));
                CollectSiteWithTransactionV2 site = null;
                string botFile = arguments.Length > 1 ? arguments[1] : arguments[0];
                Logger.Info("BrowserController Run : {0} / {1}", runCommand, string.Join(" ", arguments));

                switch (runCommand)
                {
                    case RunArgument.COMMAND_FROM_CENTER:
                        site = MeasureListClient.Getservice().GetScenario(UserEnvironment.ArgosScenarioVersion.V3);
                        if (site == null)
                        {
                            Logger.Info("No scenario in the queue.");
                            return;
                        }
                        SendCommand((int)CommandItem.COMMAND_TYPE.START_MEASURE_SITE, int.Parse(site.site.site_code), site.input_time.HasValue ? site.input_time.Value.ToString("o") : "");
                        // An on-demand entry holds only its site code: the scenario comes from the center.
                        if (string.IsNullOrWhiteSpace(site.site.scenario_text))
                            site.site.scenario_text = GetCenterScenario(site.site.site_code).site.scenario_text;
                        break;
                    case RunArgument.COMMAND_FROM_TEST:
                        SendCommand((int)CommandItem.COMMAND_TYPE.START_MEASURE_SITE, 0, "test_run");
                        GlobalVariables.bStartTestRun = true;
                        // The manager's test scenario, else the center's scenario that the test command names.
                        site = MeasureListClient.Getservice().GetTestScenario() ?? (arguments.Length > 1 ? GetCenterScenario(arguments[1]) : null);
                        break;
                    case RunArgument.COMMAND_FROM_SHORT:
                        SendCommand((int)CommandItem.COMMAND_TYPE.START_MEASURE_SITE, 0, RunArgument.COMMAND_FROM_SHORT);
                        site = GetCenterScenario(arguments[1]);
                        if (arguments.Length > 2)
                            site.measure_type = arguments[2];
                        break;
                    case RunArgument.COMMAND_FROM_API_CALL:
                        SendCommand((int)CommandItem.COMMAND_TYPE.START_MEASURE_SITE, 0, RunArgument.COMMAND_FROM_API_CALL);
                        ArgosApiCallParameter apiCall = GetApiCallParameter(arguments[1]);
                        PamStautsReporting.SetPamStatusApiCallData(apiCall.api_call_info.work_id, apiCall.api_call_info.task_id, apiCall.api_call_info.end_point);
                        site = GetCenterScenario(apiCall.arguments[0]);
                        site.measure_type = "openapi";
                        break;
                    case RunArgument.COMMAND_FROM_EXE:
                        SendCommand((int)CommandItem.COMMAND_TYPE.START_MEASURE_SITE, 0, RunArgument.COMMAND_FROM_EXE);
                        if (!UXRobotAPIAuthService.CheckUxRobotAuth())
                        {
                            runCommand = RunArgument.COMMAND_FROM_NO_LICENSE;
                            Logger.Info("BrowserController : {0}", RunArgument.COMMAND_FROM_NO_LICENSE);
                            return;
                        }
                        site = GetCenterScenario(arguments[1]);
                        break;
                    case RunArgument.COMMAND_FROM_EBOT:
                        SendCommand((int)CommandItem.COMMAND_TYPE.START_MEASURE_SITE, 0, RunArgument.COMMAND_FROM_EBOT);
                        EbotFileInfo ebot = new EbotFileInfo(botFile);
                        if (ebot.IsOpenShortcut)
                        {
                            site = GetCenterScenario(ebot.SiteCode);
                            break;
                        }
                        siteCode = RunFile(ebot.IsOpenSuccess, ebot.GetScenarioJsonPath);
                        return;
                    case RunArgument.COMMAND_FROM_OFFLINE_BOT:
                        SendCommand((int)CommandItem.COMMAND_TYPE.START_MEASURE_SITE, 0, RunArgument.COMMAND_FROM_OFFLINE_BOT);
                        OfbFileInfo ofb = new OfbFileInfo(botFile);
                        siteCode = RunFile(ofb.IsOpenSuccess, ofb.GetScenarioJsonPath);
                        return;
                    default:
                        Logger.Info("BrowserController : unknown argument {0}", runCommand);
                        return;
                }

                if (site == null)
                    return;
                siteCode = site.site.site_code;
                if (site.input_time == null)
                    site.input_time = DateTime.UtcNow;
                net.beltero.ScenarioLoader.ScenarioLoader loader = new net.beltero.ScenarioLoader.ScenarioLoader();
                loader.OpenScenarioJsonText(site.site.scenario_text);

                // A scenario of the center is reported to the center.
                ResultReport.InitWebCollectedResult(site);
                bool result = RunScenario(loader.GetFirstScenario, siteCode, site);
                ResultReport.RunReport(site.site.time_out);
                new ResultReport().SendPageResultToCenter(site.CenterServerInfo);
                Logger.Info("Scenario Result : {0} / {1}", siteCode, result);
                UploadRunImages(siteCode);
            }
            catch (Exception e)
            {
                Logger.Error("BrowserController Run Exception : {0}", e.ToString());
            }
            finally
            {
                if (aliveTimer != null)
                    aliveTimer.Dispose();
                SendCommand(MEASURE_COMPLETE_COMMAND, 0, siteCode);
                BeginInvoke((MethodInvoker)Close);
            }
        }

        /// <summary>
        /// Runs the scenario of an opened bot file; its result stays on this machine.
        /// </summary>
        private string RunFile(bool bOpenSuccess, string jsonPath)
        {
            net.beltero.ScenarioLoader.ScenarioLoader loader = new net.beltero.ScenarioLoader.ScenarioLoader();
            if (!bOpenSuccess || !loader.IsScenarioOpen(jsonPath))
            {
                Logger.Info("Bot file open failed : {0}", string.Join(" ", arguments));
                return "";
            }

            ResultReport.result = null;
            ScenarioEditorInfo.Scenario scenario = loader.GetFirstScenario;
            bool result = RunScenario(scenario, scenario.siteCode, null);
            Logger.Info("Scenario Result : {0} / {1}", scenario.siteCode, result);
            return scenario.siteCode;
        }

        /// <summary>
        /// Hands the run's operation images on to EllaDex when the tray's "Upload image" is on: the run folder
        /// ...\UploadImage\yyyyMMddHHmm\siteCode with uploadInfo.chk (file server|PAM key|report id), which it uploads
        /// and removes.
        /// </summary>
        private void UploadRunImages(string siteCode)
        {
            string images = UserEnvironment.PAM_RESULT_DIR + "TempSubResult";
            if ((int)MirelorRegistry.ReadMirelorReg("bUploadImage", 1) != 1 || !Directory.Exists(images))
                return;
            ResultReport report = new ResultReport();
            string folder = string.Format("{0}UploadImage\\{1}\\{2}", UserEnvironment.APP_DATA_BASE_DIR, report.GetCollectTimeString(ResultReport.result.mainResult.collect_time), siteCode);
            report.CopyFolder(images, folder);
            File.WriteAllText(folder + "\\uploadInfo.chk", string.Join("|", UserEnvironment.DAILY_SERVER_INFO, PamKeyManager.GetPamKey, ManagerAPIConverter.GetInstance.TaskReportId), System.Text.Encoding.Unicode);
            Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, "EllaDex.exe"), "upload \"" + folder + "\"") { UseShellExecute = false });
        }

        private bool RunScenario(ScenarioEditorInfo.Scenario scenario, string siteCode, CollectSiteWithTransactionV2 site)
        {
            ShowStatusForm(scenario.name);
            PamStautsReporting.SetScenarioName(scenario.name);
            PamStautsReporting.SetPamStatusData("Start the scenario", true, K_ProgressStatus.Progress.ToString());
            bool result = false;
            try
            {
                using (scenarioRun = new ScenarioRun(scenario, siteCode, site != null ? site.equip_code ?? "0" : "0", site != null ? site.variableValues : null))
                {
                    scenarioRun.OnPamStatusText = SetPamStatusText;
                    scenarioRun.OnProbeAliveTime = SendAliveTime;
                    result = scenarioRun.Run();
                }
            }
            finally
            {
                statusForm.CloseStatusForm();
            }
            PamStautsReporting.SetPamStatusData("End of scenario", true, (result ? K_ProgressStatus.Success : K_ProgressStatus.Failure).ToString());
            PerfReporting.PerfReporting.SendPerfReporting();
            TestResult.WriteScenarioRunResult(result);
            return result;
        }

        private CollectSiteWithTransactionV2 GetCenterScenario(string siteCode)
        {
            return ManagerAPIConverter.GetInstance.GetScenario(null, int.Parse(siteCode), PamKeyManager.GetPamKey, 0, false);
        }

        /// <summary>
        /// The argument is the encrypted path of the file the command client wrote the API call message to (or the
        /// message itself when that file could not be written).
        /// </summary>
        private ArgosApiCallParameter GetApiCallParameter(string encrypted)
        {
            AES256Util aesUtil = new AES256Util(AESUtil.GetSHA256HashString(K_ApiCallKey).Substring(0, 16));
            string content = aesUtil.AESDecrypt256(encrypted);
            if (File.Exists(content))
                content = File.ReadAllText(content);
            return JObject.Parse(content)["command"]["parameter"].ToObject<ArgosApiCallParameter>();
        }
        #endregion RUN

        #region STATUS
        private void ShowStatusForm(string scenarioName)
        {
            PamStatusFormLocation location;
            if (!Enum.TryParse((string)MirelorRegistry.ReadMirelorReg("StatusFormLocation", PamStatusFormLocation.Center.ToString()), out location))
                location = PamStatusFormLocation.Center;
            statusForm = new PamStatusForm(location);
            statusForm.StopButtonClick = (s, e) => StopScenario("Stopped by the user.");
            statusForm.StartProgress();
            statusForm.SetWaitingBarText(string.Format(Properties.Resources.String_ScenarioStartMessage, scenarioName));
        }

        private void SetPamStatusText(string stepOrder, string stepName, string operationName)
        {
            statusForm.SetStepNumber(stepOrder);
            statusForm.SetStepName(stepName);
            statusForm.SetWaitingBarText(operationName);
        }

        private void SendAliveTime(int aliveTime, bool bIgnore = false)
        {
            SendCommand((int)CommandItem.COMMAND_TYPE.SET_ALIVE, aliveTime, bIgnore ? "ignore" : "");
        }

        /// <summary>
        /// Publishes a command of this process to the manager; without a manager it is only logged.
        /// </summary>
        private void SendCommand(int commandType, int intValue = 0, string strValue = null)
        {
            try
            {
                CommandItem command = new CommandItem();
                command.ProcessID = Process.GetCurrentProcess().Id;
                command.CommandType = commandType;
                command.intValue = intValue;
                command.strValue = strValue;
                MeasureListClient.Getservice().PublishCommandMessage(command);
            }
            catch (Exception e)
            {
                Logger.Info("SendCommand {0} Exception : {1}", commandType, e.Message);
            }
        }
        #endregion STATUS

        #region STOP
        private void StopScenario(string reason)
        {
            Logger.Info("Stop Scenario : {0}", reason);
            if (scenarioRun != null)
                scenarioRun.StopScenario(reason);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == K_StopHotKeyId)
                StopScenario("Stopped by the stop hot-key.");
            base.WndProc(ref m);
        }
        #endregion STOP
    }
}
