/*
 * Collects timed performance events in memory and posts them as one JSON batch to a fixed path on
 * a configured HTTP host. Reporting stays off until SetPerfReportingHost is called with a true
 * flag and a non-blank host. SetPerfReportData then creates the batch that holds the identifiers.
 * AddPerfReportingLog appends entries stamped with Unix milliseconds and a per-action, per-step
 * counter, and SendPerfReporting posts the whole batch. All of this state is static, so it is
 * shared by every instance and caller.
 */
using net.beltero.bsl.utils;
using RestSharp;
using System;
using System.Net;
using System.Collections.Generic;

namespace PerfReporting
{
    public enum ActionNameType
    {
        LoadScenario = 0,
        LoadVenv,
        CheckPluginInstall,
        LoadImage,
        ReportResult,
        ReportImage,
        CheckPurchasedPlugin
    }

    public enum ActionStep
    {
        Start = 0,
        End
    }
    public class PerfReporting
    {
        /// <summary>
        /// Shared by every instance and static call, and replaced each time SetPerfReportingHost
        /// enables reporting.
        /// </summary>
        static private RestClient client = null;

        static private PerfReportingData perfReportData = null;
                        
        private const string perfReportingFilePath = "/report/openapi/v1/perf";

        /// <summary>
        /// Keys have the form "ActionName_ActionStep", and each value is the last index handed out
        /// for that pair; nothing in this class resets it.
        /// </summary>
        static Dictionary<string, int> indexCounterDic = new Dictionary<string, int>();

        /// <summary>
        /// Only SetPerfReportingHost sets this, so creating an instance alone leaves every static
        /// method returning early.
        /// </summary>
        static bool bUse = false;

        /// <summary>
        /// Creates the client only when none exists yet, so a later instance with a different host
        /// does not change the target.
        /// </summary>
        public PerfReporting(string apiHost)
        {
            if (null == client)
            {
                client = new RestClient(apiHost);
            }
        }

        /// <summary>
        /// The bUse parameter hides the static field, which is why the assignment below names
        /// PerfReporting.bUse explicitly; a false flag or blank host returns and keeps whatever
        /// state existed before.
        /// </summary>
        public static void SetPerfReportingHost(string apiHost, bool bUse = false)
        {
            // 설정 Config 파일에 Setting 되고, 사용 여부를 판단한다.
            if (bUse == false)
                return;

            if (string.IsNullOrWhiteSpace(apiHost))
                return;

            PerfReporting.bUse = true;
            client = new RestClient(apiHost);
        }

        /// <summary>
        /// Assigns a new batch object, so entries added to a previous batch and not yet sent are
        /// dropped.
        /// </summary>
        public static void SetPerfReportData(string pamMac, string transactionId, string userId)
        {
            if (bUse == false)
                return;

            perfReportData = new PerfReportingData(pamMac, transactionId, userId);
        }

        /// <summary>
        /// Returns without recording anything while reporting is off or before the host and batch
        /// are set; the timestamp is taken at the moment of this call.
        /// </summary>
        public static void AddPerfReportingLog(ActionNameType actionName, ActionStep actionStep, string misc)
        {
            if (bUse == false)
                return;

            if (null == client)
                return;

            if (null == perfReportData)
                return;

            int actionStepIndex = GetStepIndex(actionName, actionStep);
            PerfReportingData.PerfReportBody addReportData = new PerfReportingData.PerfReportBody(perfReportData.transactionId, actionName.ToString(), actionStep.ToString(), actionStepIndex, TimeUtil.GetCurrentUnixTimeStamp(), misc);
            perfReportData.AddPerfReportBody(addReportData);
        }

        public static void SendPerfReporting()
        {
            if (bUse == false)
                return;

            if (client == null)
                return;

            if (null == perfReportData)
                return;

            // An empty batch is skipped, so no request is made.
            if (perfReportData.bodyList.Count == 0)
                return;

            RestRequest post = new RestRequest(perfReportingFilePath, Method.POST);
            post.RequestFormat = DataFormat.Json;
            post.AddJsonBody(perfReportData);

            // Non-200 responses and exceptions are only logged and not rethrown, so a failed send
            // does not interrupt the caller.
            try
            {
                IRestResponse res = client.Execute(post);
                if (res.StatusCode != HttpStatusCode.OK)
                {
                    string rescontent = res.Content;
                    Logger.Info("SendPerfReporting : {0}, {1}", res.ErrorMessage, rescontent);
                }
            }
            catch (Exception e)
            {
                Logger.Info("SendPerfReporting Exception : {0}", e.Message);
            }
        }

        /// <summary>
        /// For example, the first LoadImage Start gets 1 and the second gets 2, while LoadImage End
        /// keeps its own count starting at 1.
        /// </summary>
        private static int GetStepIndex(ActionNameType actionName, ActionStep actionStep)
        {
            string actionKey = string.Format("{0}_{1}", actionName.ToString(), actionStep.ToString());

            if(indexCounterDic.ContainsKey(actionKey) == true)
                return ++indexCounterDic[actionKey];
            else
            {
                indexCounterDic.Add(actionKey, 1);
                return 1;
            }
                
        }

        internal class TimeUtil
        {
            const long lUnixStandardTimeUtc = 621355968000000000L; // 1970-01-01 00:00:00 UTC 

            /// <summary>
            /// Ticks are 100-nanosecond units, so dividing by 10000 gives milliseconds; 10,000,000
            /// ticks past the epoch yields 1000.
            /// </summary>
            private static long GetUnixTimeStampMs(DateTime utcTime)
            {
                // datetime 을 utc로 변경된 datetime 으로
                return ((long)(utcTime.ToUniversalTime().Ticks - lUnixStandardTimeUtc)) / 10000L;
            }

            public static long GetCurrentUnixTimeStamp()
            {
                return GetUnixTimeStampMs(DateTime.UtcNow);
            }
        }

    }

    public class PerfReportingData
    {
        public string pamMac;
        public string transactionId;
        public string userId;

        /// <summary>
        /// Only the three-argument constructor creates this list; after the parameterless one it is
        /// null and AddPerfReportBody would throw.
        /// </summary>
        public List<PerfReportBody> bodyList;

        public PerfReportingData() { }

        public PerfReportingData(string pamMac, string transactionId, string userId)
        {
            this.pamMac = pamMac;
            this.transactionId = transactionId;
            this.userId = userId;

            this.bodyList = new List<PerfReportBody>();
        }

        public void AddPerfReportBody(PerfReportBody reportData)
        {
            bodyList.Add(reportData);
        }

        public class PerfReportBody
        {
            public string transactionId;
            public string actionName;
            public string actionStep;
            public int actionStepIndex;
            public long actionTime;
            /// <summary>
            /// The constructor does not set this, so it is serialized as 0.
            /// </summary>
            public long additionalTime;
            public string misc;

            public PerfReportBody(string transactionId, string actionName, string actionStep, int actionStepIndex, long actionTime, string misc)
            {
                this.actionName = actionName;
                this.actionStep = actionStep;
                this.actionStepIndex = actionStepIndex;
                this.actionTime = actionTime;
                this.misc = misc;
                this.transactionId = transactionId;
            }
        }
    }
}
