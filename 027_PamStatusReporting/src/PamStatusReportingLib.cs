#define IncludeAgent  

using net.beltero.bsl.measurelistmanager.v3;
using net.beltero.bsl.utils;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Timers;

namespace PamStatusReporting
{
    public class PamStatusReportingData
    {
        public string pamKey = null;
        public string transactionId = null;
        public string details = null;
        public bool isRunManager = false;
        public bool isRunTray = false;
        public string runStatus = null;
        public string scenarioName = null;
        public string workId = null;
        public string taskId = null;
        public string endPoint = null;
        public string progressStatus = null;

        public PamStatusReportingData()
        {
            //Do Nothing
        }

        public PamStatusReportingData(string pamKey, string transactionId, string runStatus)
        {
            this.pamKey = pamKey;
            this.transactionId = transactionId;
            this.runStatus = runStatus;
        }

        public PamStatusReportingData ShallowCopy()
        {
            return (PamStatusReportingData)this.MemberwiseClone();
        }
    }

    public class PamStautsReporting
    {
        const string pamStatusReportingFilePath = "/report/openapi/v1/pam_status/save";
        const double K_SendIntervalForAgent = 30 * 1000;
        const double K_SendInterval = 60 * 1000; // Manager, Tray
        static RestClient client = null;
        static PamStatusReportingData pamStatusReportData = null;
        static System.Timers.Timer tmAgent = null;
        static System.Timers.Timer tmManager = null;
        static System.Timers.Timer tmTray = null;
        static Dictionary<string, int> opRepeatCounterDic = new Dictionary<string, int>();
        static DateTime? dtScenarioStart = null;
        static bool bForceSending = false;
        static Task sendingStatusTask = null;

        public static void InitPamStatusReporting(string apiHost)
        {
            if(client == null && !string.IsNullOrWhiteSpace(apiHost))
            {
                client = new RestClient(apiHost);
                if(apiHost.StartsWith("https"))
                {
                    SetEnabledSSLSecureChannel();
                }
            }
        }

        public PamStautsReporting(string apiHost)
        {
            InitPamStatusReporting(apiHost);
        }

        ~PamStautsReporting()
        {
            if (!Environment.HasShutdownStarted) return;
            if (tmAgent != null)
            {
                tmAgent.Close();
            }

            if (tmManager != null)
            {
                tmManager.Close();
            }
            if (tmTray != null)
            {
                tmTray.Close();
            }
        }

        static void TmAgent_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendPamStatus();
        }

        // for manager.exe
        public static void StartManagerStatusMonitor()
        {
            if (tmManager == null)
            {
                SendPamStatusInManager(); // 1. send first!
                tmManager = new System.Timers.Timer(K_SendInterval); // 2. init and start after 60 seconds!
                tmManager.Elapsed += TmManager_Elapsed;
                tmManager.Start();
            }
        }

        static void TmManager_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendPamStatusInManager();
        }

        // for tray.exe : Start Tray process
        public static void StartTrayStatusMonitor()
        {
            if (GlobalVariables.bOfflineMode) return;
            if (tmTray == null)
            {
                SendPamStatusInTray(); // 1. send first!
                tmTray = new System.Timers.Timer(K_SendInterval); // 2. init and start after 60 seconds!
                tmTray.Elapsed += TmTray_Elapsed;
                tmTray.Start();
            }
        }

        public static void StopTrayStatusMonitor()
        {
            // tray process 종료시..
            if (tmTray != null)
            {
                tmTray.Stop();
                tmTray.Dispose();
                tmTray = null;
            }
        }

        static void TmTray_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendPamStatusInTray();
        }

        // 1. for common!
        public static void SetPamStatusReportingHost(string apiHost, string pamKey, string runStatus="")
        {
            if (client == null || pamStatusReportData == null)
            {
                InitPamStatusReporting(apiHost);
                string tId = string.Format("{0}_{1}", Guid.NewGuid().ToString(), Process.GetCurrentProcess().Id);
                pamStatusReportData = new PamStatusReportingData(pamKey, tId, runStatus);
            }
            pamStatusReportData.pamKey = pamKey;
        }

        public static void SetPamStatusApiCallData(string work_id, string task_id, string end_point)
        {
            if (GlobalVariables.bOfflineMode) return;
            Task.Run(() =>
            {
                if (pamStatusReportData == null) return;
                pamStatusReportData.workId = work_id;
                pamStatusReportData.taskId = task_id;
                pamStatusReportData.endPoint = end_point;
            });
        }

        // 3. A,B,C common!
        public static void SetPamStatusData(string detail = "", bool bForceSend = false, string progressStatus = "")
        {
            if (GlobalVariables.bOfflineMode) return;
            if (pamStatusReportData == null) return;
            pamStatusReportData.details = detail;
            if (!bForceSend) return;
            bForceSending = true;

            if(detail.Equals("Start the scenario"))
            {
                dtScenarioStart = DateTime.UtcNow;
            }

            // 상황에 따른 진행 상태 표시
            pamStatusReportData.progressStatus = progressStatus;
            if (detail.Equals("End of scenario"))
            {
                // The end follows the status still being sent.
                sendingStatusTask?.Wait();
                SendPamStatus(true);
            }
            else
            {
                // Sent as it is now: a short run's end would overwrite the shared data before the task sends it.
                PamStatusReportingData sentData = pamStatusReportData.ShallowCopy();
                sendingStatusTask = Task.Run(() => {
                    SendPamStatus(true, sentData);
                });
            }

        }

        // 4. A,B,C common!
        public static void SetScenarioName(string scenarioName)
        {
            if (GlobalVariables.bOfflineMode) return;
            // Set at once: the start status copies the data right after.
            if (pamStatusReportData == null) return;
            pamStatusReportData.scenarioName = scenarioName;
        }



        // For Manager
        public static void SendPamStatusInManager()
        {
            Task.Run(() =>
            {
                if(IsRunProcess(PAM_ProcessName.TrayProcessName) || IsRunProcess(PAM_ProcessName.AgentProcessName))
                {
                    // Tray or Agent Proccess가 실행 중이면 Skip...
                    return;
                }
                SetPamStatusData(MeasureListClient.Getservice(false, false).OndemandMissingString);
                SendPamStatus();
            });
        }

        public static void SendPamStatusInAgent(string stepOrFunction, int stepOrder, int operationOrder, string detail)
        {
            if (GlobalVariables.bOfflineMode) return;
#if IncludeAgent
            Task.Run(() => {
                if (!IsRunProcess(PAM_ProcessName.TrayProcessName) && !IsRunProcess(PAM_ProcessName.ManagerProcessName)) return;
                int opCounter = GetOperationCounter(stepOrFunction, stepOrder, operationOrder);
                SetPamStatusData($"{stepOrFunction}({stepOrder})-Op({operationOrder})|repeat({opCounter})-time({DateTime.Now.ToString("HH:mm:ss")}) | {detail}",
                    false,
                    K_ProgressStatus.Progress.ToString());
                if (tmAgent == null)
                {
                    SendPamStatus();
                    tmAgent = new System.Timers.Timer(K_SendIntervalForAgent);
                    tmAgent.Elapsed += TmAgent_Elapsed;
                    tmAgent.Start();
                }
            });
#endif
        }

        public static void StopAgentTimer()
        {
            if (tmAgent != null)
            {
                tmAgent.Close();
                tmAgent = null;
            }
        }

        private static int GetOperationCounter(string stepOrFunction, int stepOrder, int operationOrder)
        {
            string key = $"{stepOrFunction}_{stepOrder}_{operationOrder}";
            if (opRepeatCounterDic.ContainsKey(key))
            {
                Dictionary<string, int> dic = opRepeatCounterDic;
                return ++dic[key];
            }
            opRepeatCounterDic.Add(key, 1);
            return 1;
        }

        public static void SendPamStatusInTray()
        {
            Task.Run(() =>
            {
                if(IsRunProcess(PAM_ProcessName.AgentProcessName)) return;
                SetPamStatusData();
                SendPamStatus();
            });
        }

        static void SendPamStatus(bool bForceSend = false, PamStatusReportingData sentData = null)
        {
            if (client == null) return;
            if (pamStatusReportData == null) return;

            if (bForceSending && !bForceSend) return;

            bool bIsRunManager = IsRunProcess(PAM_ProcessName.ManagerProcessName);
            bool bIsRunTray = IsRunProcess(PAM_ProcessName.TrayProcessName);
            PamStatusReportingData data = sentData ?? pamStatusReportData;
            data.isRunManager = bIsRunManager;
            data.isRunTray = bIsRunTray;

            PamStatusReportingData pamStatusReportData_c = data.ShallowCopy();
            if(!string.IsNullOrWhiteSpace(data.details) && data.details.Contains("time"))
            {
                string prefix = string.Empty;
                if(dtScenarioStart.HasValue)
                {
                    string elaseped = DateTime.UtcNow.Subtract(dtScenarioStart.Value).ToString(@"dd\.hh\:mm\:ss");
                    prefix = "Elapsed(" + elaseped + ") ";
                }
                pamStatusReportData_c.details = $"{prefix}{data.details}";
            }

            var json = new JsonUtil<PamStatusReportingData>();
            var rest = new RestRequest(pamStatusReportingFilePath, Method.POST);
            rest.RequestFormat = DataFormat.Json;
            rest.AddJsonBody(pamStatusReportData_c);

            try
            {
                if (bForceSending && !bForceSend) return;
                var res = client.Execute(rest);
                if ( res.StatusCode != HttpStatusCode.OK )
                {
                    var body = res.Content;
                    Logger.Info("SendPamStatus : {0}, {1}", res.ErrorMessage, body);
                }
            }
            catch (Exception e)
            {
                Logger.Info("SendPamStatus Exception : {0}", e.Message);
            }

            if(bForceSending)
            {
                bForceSending = false;
            }

        }

        static bool IsRunProcess(string processName)
        {
            Process[] ps = Process.GetProcessesByName(processName);
            if (ps != null && ps.Length > 0)
            {
                int threadCount = 0;
                foreach (var p in ps)
                {
                    if(ProcessManager.GetProcessUserName(p) == Environment.UserName)
                    {
                        threadCount += p.Threads.Count;
                    }
                }
                if (threadCount > 0)
                {
                    return true;
                }
            }
            return false;
        }


        public static void SetEnabledSSLSecureChannel()
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }


    }

    class PAM_ProcessName
    {
        public const string ManagerProcessName = "MirelorRPAUxRobotManager";
        public const string AgentProcessName = "MirelorRPAUxRobotAgent.V3";
        public const string TrayProcessName = "MirelorRPAUxRobotTray";
    }

    public class RunStatus
    {
        public const string K_Schedule = "Schedule";
        public const string K_Ondemand = "Ondemand";
        public const string K_Testrun = "Testrun";
        public const string K_Ebot = "Ebot";
        public const string K_None = "";
    }

    public enum K_ProgressStatus
    {
        Progress,
        Success,
        Failure
    }
}
