/*
 * Acts as the shared remote singleton that holds the measurement scenario queues and pushes
 * commands and results to subscribers. Scenarios go into a main list, a retry list, a dual list
 * and a test list. GetScenario takes the next one under m_ScenarioLock, checking dual first, then
 * retry, then main, and holds the main list back while any test run is alive. The two Publish
 * methods invoke each subscriber separately and unsubscribe any that throws. It also holds an
 * on-demand scenario and name, and can build a failure result for that scenario.
 */
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace net.beltero.bsl.measurelistmanager.v3
{
    /// <summary>
    /// Contract for publishing command items to subscribers of CommandReceived.
    /// </summary>
    public interface IServerCommandObject
    {
        event CommandItemArrivedEvent CommandReceived;

        void PublishCommandMessage(CommandItem message);
    }

    /// <summary>
    /// Contract for publishing collected results to subscribers of ResultReceived.
    /// </summary>
    public interface IServerResultObject
    {
        event ResultArrivedEvent ResultReceived;

        void PublishResultMessage(CollectedResult message);
    }

    public delegate void CommandItemArrivedEvent(CommandItem command);

    public delegate void ResultArrivedEvent(CollectedResult result);

    public class MeasureListService : MarshalByRefObject, IServerCommandObject,IServerResultObject
    {
        CollectSiteWithTransactionV2 m_OndemandScenario = null;

        List<CollectSiteWithTransactionV2> m_MeasureScenarioList = new List<CollectSiteWithTransactionV2>(256);
        List<CollectSiteWithTransactionV2> m_RetryMeasureScenarioList = new List<CollectSiteWithTransactionV2>(4);
        List<CollectSiteWithTransactionV2> m_DualMeasureScenarioList = new List<CollectSiteWithTransactionV2>(4);
        List<CollectSiteWithTransactionV2> m_TestMeasureScenarioList = new List<CollectSiteWithTransactionV2>(4);

        string m_OndemandScenarioName = "";
        readonly object m_ScenarioLock = new object();
        Queue<WebCollectedResult> m_MeasureResultQueue = new Queue<WebCollectedResult>(256);
        Queue<CommandItem> m_CommandQueue = new Queue<CommandItem>(4);

        public event CommandItemArrivedEvent CommandReceived;

        public event ResultArrivedEvent ResultReceived;

        /// <summary>
        /// Returns at once with no subscribers. Each target in the invocation list is called on its
        /// own, so one that throws, for example a client process that has gone away, is
        /// unsubscribed and logged while the others still receive the message.
        /// </summary>
        public void PublishCommandMessage(CommandItem message)
        {
            if (CommandReceived == null)
                return;

            CommandItemArrivedEvent failedTarget = null;
            foreach (Delegate curEvent in CommandReceived.GetInvocationList())
            {
                try
                {
                    // Assigned before the call so the catch block knows which listener to remove.
                    failedTarget = curEvent as CommandItemArrivedEvent;
                    if (failedTarget != null)
                        failedTarget(message);
                }
                catch (Exception e)
                {
                    if (failedTarget != null)
                        CommandReceived -= failedTarget;

                    Logger.Warning("PublishCommandMessage Invoke Error : {0} / Listener {1} / Message {2} ", e.Message, failedTarget != null ? failedTarget.GetHashCode() : 0, message != null ? message.ToString() : "");
                }
            }
        }

        /// <summary>
        /// Same per-listener delivery and removal as PublishCommandMessage, for results.
        /// </summary>
        public void PublishResultMessage(CollectedResult message)
        {
            if (ResultReceived == null)
                return;

            ResultArrivedEvent failedTarget = null;
            foreach (Delegate curEvent in ResultReceived.GetInvocationList())
            {
                try
                {
                    failedTarget = curEvent as ResultArrivedEvent;
                    if (failedTarget != null)
                        failedTarget(message);
                }
                catch (Exception e)
                {
                    if (failedTarget != null)
                        ResultReceived -= failedTarget;

                    Logger.Warning("PublishResultMessage Invoke Error : {0} / Listener {1} / Message{2} ", e.Message, failedTarget != null ? failedTarget.GetHashCode() : 0, message != null ? message.ToString() : "");
                }
            }
        }

        // infinite lifetime remoting object
        public override object InitializeLifetimeService()
        {
            // Ensures the newly created object will have a lifetime that is infinite.
            return null;
        }

        /// <summary>
        /// When non-null, Echo returns this text instead of its argument.
        /// </summary>
        public string fixedEchoMessage = null;

        public MeasureListService()
        {
        }

        public MeasureListService(string fixedEchoMessage)
        {
            this.fixedEchoMessage = fixedEchoMessage;
        }

        public string Echo(string echoMessage)
        {
            if (fixedEchoMessage != null)
                return fixedEchoMessage;

            return echoMessage;
        }

        public void SetTestScenario(CollectSiteWithTransactionV2 scenario)
        {
            this.m_TestMeasureScenarioList.Add(scenario);
        }

        /// <summary>
        /// Not under m_ScenarioLock. Returns null when the list is empty or its first entry is
        /// null. Otherwise it sorts ascending by time since each due time, CreatedTime plus
        /// collect_period minutes (10 without a site), so the latest due time wins. Example: A due
        /// 5 minutes ago (+5 min) and B due in 3 minutes (-3 min) gives B. The chosen scenario is
        /// removed.
        /// </summary>
        public CollectSiteWithTransactionV2 GetTestScenario()
        {
            CollectSiteWithTransactionV2 cscenario = null;
            List<CollectSiteWithTransactionV2> list = null;
            list = this.m_TestMeasureScenarioList;
            if (list.Count > 0 && list[0] != null)
            {
                cscenario = list.OrderBy(x => DateTime.Now.Subtract(x.CreatedTime.AddMinutes(x.site != null ? x.site.collect_period : 10))).First();
            }
            if (cscenario != null)
            {
                list.Remove(cscenario);
            }
            return cscenario;
        }

        public void SetOndemandScenario(CollectSiteWithTransactionV2 scenario)
        {
            this.m_OndemandScenario = scenario;
        }

        public void SetOndemandScenarioName(string name)
        {
            this.m_OndemandScenarioName = name;
        }

        /// <summary>
        /// Returns null when no on-demand scenario is set. Otherwise it builds a failed result for
        /// it, with a transaction at page 1, job 1, step 1 and item 1 and a fixed error text. It
        /// sets collect_status "M", naviStatus "E", sendForce and a process time of 0.
        /// </summary>
        public WebCollectedResult GetOndemandFailResultData()
        {
            if (m_OndemandScenario == null)
                return null;

            WebCollectedResult res = new WebCollectedResult(m_OndemandScenario);
            res.mac_address = PamKeyManager.GetPamKey;

            site_transaction_info trans = new site_transaction_info();
            trans.page_idx = 1;
            trans.page_idxSpecified = true;
            trans.job_idx = 1;
            trans.job_idxSpecified = true;
            trans.frame_name = string.Format("StepIdx({0})", 1);
            trans.form_name = string.Format("ItemIdx({0})", 1);
            trans.attr = "";
            trans.tag = "";
            trans.value = "";
            trans.page_name = "";

            res.errors.SetTransactionFail(trans, "PAM shuts down due to an unconfirmed issue.");
            res.mainResult.collect_status = "M";
            res.naviStatus = "E";
            res.sendForce = true;
            res.mainResult.t_process_timeSpecified = true;
            res.mainResult.t_process_time = 0;
            return res;
        }

        /// <summary>
        /// Null, empty or whitespace-only names all come back as an empty string.
        /// </summary>
        public string GetOndemandScenarioName()
        {
            if (string.IsNullOrWhiteSpace(m_OndemandScenarioName))
                return "";

            return m_OndemandScenarioName;
        }

        public string OndemandMissingString { get; set; }

        /// <summary>
        /// Counts the main, retry and dual lists; test scenarios are not included.
        /// </summary>
        public int GetScenarioCount()
        {
            return m_MeasureScenarioList.Count + m_RetryMeasureScenarioList.Count + m_DualMeasureScenarioList.Count;
        }

        public int GetResultCount()
        {
            return m_MeasureResultQueue.Count;
        }

        public int GetCommandCount()
        {
            return m_CommandQueue.Count;
        }

        /// <summary>
        /// Requires scenario.site to be non-null. A missing scenario_version becomes "V1", which
        /// matters because GetScenario matches on that version.
        /// </summary>
        private void ScenarioDefaultSet(CollectSiteWithTransactionV2 scenario)
        {
            DateTime now = scenario.CreatedTime;
            if (string.IsNullOrEmpty(scenario.site.scenario_version))
                scenario.site.scenario_version = "V1";
        }

        /// <summary>
        /// Sets top priority and inserts at the front. GetScenario still sorts by its key, and
        /// because OrderBy keeps insertion order for equal keys, the front position decides only
        /// ties.
        /// </summary>
        public void SetScenarioMostTop(CollectSiteWithTransactionV2 scenario)
        {
            ScenarioDefaultSet(scenario);
            scenario.site.measure_priority_lv = (int)Priority.top;
            scenario.site.measure_priority_lvSpecified = true;

            Logger.Info("Add Execute Scenario to Top: {0}", scenario.site.site_code);

            lock (m_ScenarioLock)
            {
                m_MeasureScenarioList.Insert(0, scenario);
            }
        }

        /// <summary>
        /// The duplicate check and the insert share one lock, so two concurrent calls for the same
        /// site_code cannot both add it. It returns false when the main list already holds that
        /// site.
        /// </summary>
        public bool SetScenarioMostTopRetry(CollectSiteWithTransactionV2 scenario)
        {
            lock (m_ScenarioLock)
            {
                var exist = m_MeasureScenarioList.Find(o=>o.site.site_code == scenario.site.site_code);
                if(exist != null)
                {
                    Logger.Info("Add Retry Scenario to Top, Exist Scenario! Not Add: {0}", exist.site.site_code);
                    return false;
                }

                ScenarioDefaultSet(scenario);
                scenario.site.measure_priority_lv = (int)Priority.top;
                scenario.site.measure_priority_lvSpecified = true;

                Logger.Info("Add Retry Scenario to Top: {0}", scenario.site.site_code);

                m_MeasureScenarioList.Insert(0, scenario);
                return true;
            }
        }

        /// <summary>
        /// insertType is compared case-insensitively. "add" gives ondemand priority and inserts at
        /// the front; "append" gives normal priority and adds at the end. Any other value returns
        /// without queueing the scenario it built.
        /// </summary>
        public void SetScenarioQueue(int site_code, string measureType = "ondemand", string insertType = "ADD",string openApiInfo = "")
        {
            CollectSiteWithTransactionV2 scenario = new CollectSiteWithTransactionV2();
            scenario.site = new site_info();
            scenario.site.site_code = site_code.ToString();
            scenario.site.scenario_version = "V3";
            scenario.site.scenario_text = "";
            scenario.site.timestamp_version = null; // 타임스탬프체크를 하지 않음.
            scenario.measure_type = measureType;
            scenario.site.measure_priority_lv = insertType.ToLower().Equals("add") ?  (int)Priority.ondemand : (int)Priority.normal;
            scenario.site.measure_priority_lvSpecified = true;
            scenario.openApiInfoPath = openApiInfo;

            ScenarioDefaultSet(scenario);

            lock (m_ScenarioLock)
            {
                if (insertType.ToLower().Equals("add"))
                {
                    m_MeasureScenarioList.Insert(0, scenario);
                }
                else if (insertType.ToLower().Equals("append"))
                {
                    m_MeasureScenarioList.Add(scenario);
                }
                else
                {
                    return;
                }
            }

            Logger.Info("SetScenarioQueue - Add Scenario : siteCode({0}) / measureType({1}) / insertType({2})", scenario.site.site_code, measureType, insertType);
        }

        public void SetScenario(CollectSiteWithTransactionV2 scenario)
        {
            ScenarioDefaultSet(scenario);
            lock (m_ScenarioLock)
            {
                m_MeasureScenarioList.Add(scenario);
            }
        }

        public void SetRetryScenario(CollectSiteWithTransactionV2 scenario)
        {
            ScenarioDefaultSet(scenario);
            lock (m_ScenarioLock)
            {
                m_RetryMeasureScenarioList.Add(scenario);
            }
        }

        public void SetDualScenario(CollectSiteWithTransactionV2 scenario)
        {
            ScenarioDefaultSet(scenario);
            lock (m_ScenarioLock)
            {
                m_DualMeasureScenarioList.Add(scenario);
            }
        }

        /// <summary>
        /// Returns the scenario GetScenario would pick, without removing it or checking its
        /// version.
        /// </summary>
        public CollectSiteWithTransactionV2 PeekScenario()
        {
            return GetScenario("PEEK");
        }
        
        /// <summary>
        /// The dual and retry lists are served first, in insertion order, regardless of test runs.
        /// For the main list, the lowest key wins. The key is measure_priority_lv × 10000, or
        /// 10000000 when the level is 0, plus the seconds until the due time; levels equal to 2 add
        /// 0 instead. Example: level 1 due in 120 s gives 10120, and level 3 overdue by 600 s gives
        /// 29400, so the first wins. "PEEK" returns without removing. "FORCE" removes regardless of
        /// version. Any other value returns and removes the scenario only when its scenario_version
        /// matches, and otherwise returns null and leaves it queued.
        /// </summary>
        public CollectSiteWithTransactionV2 GetScenario(string scenario_version)
        {
            lock (m_ScenarioLock)
            {
                CollectSiteWithTransactionV2 cscenario = null;
                List<CollectSiteWithTransactionV2> list = null;
                if (m_DualMeasureScenarioList.Count > 0)
                {
                    cscenario = m_DualMeasureScenarioList.First();
                    list = m_DualMeasureScenarioList;
                }
                else if (m_RetryMeasureScenarioList.Count > 0)
                {
                    cscenario = m_RetryMeasureScenarioList.First();
                    list = m_RetryMeasureScenarioList;
                }
                else if (m_MeasureScenarioList.Count > 0 && TestRunList.instance.GetTestRunCount() == 0)
                {
                    cscenario = m_MeasureScenarioList.OrderBy(x => (((x.site != null && x.site.measure_priority_lv != 0) ? x.site.measure_priority_lv * 10000 : 10000000)  + (((x.site != null && x.site.measure_priority_lv != 2) ? x.CreatedTime.AddMinutes(x.site != null ? x.site.collect_period : 10).Subtract(DateTime.Now).TotalSeconds: 0)))).First();
                    list = m_MeasureScenarioList;
                }
                
                if (cscenario != null)
                {
                    if (scenario_version == "PEEK")
                    {
                        return cscenario;
                    }

                    if (scenario_version != "FORCE" && cscenario.site.scenario_version != scenario_version)
                        return null;

                    list.Remove(cscenario);
                }
                return cscenario;
            }
        }

        /// <summary>
        /// A plain stored value; nothing in this class reads or updates it.
        /// </summary>
        public int GetCurrentScenarioCount { get; set; }
    }
}
