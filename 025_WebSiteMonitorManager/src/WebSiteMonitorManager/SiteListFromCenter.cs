using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Threading;
using net.beltero.bsl.utils;
using net.beltero.bsl.iehookcollector.manager;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;
using Microsoft.Win32;
using System.Timers;
using net.beltero.bsl.measurelistmanager.v3;
using RestApiClient;
using net.beltero.bsl.iehookcollector.stepscenario;
using System.Net;
using net.beltero.bsl.collector.webclient.AuthServer;
using net.beltero.bsl.win32.interfaces;
using net.beltero.bsl.win32.classes;

namespace WebSiteMonitorManager
{
    /// <summary>
    /// 사이트정보를 Center로 부터 읽어오는 역할을 한다.
    /// </summary>
    public class SiteListFromCenter
    {
        /// <summary>
        /// Time equipState was last fully rebuilt by GetEquipState; MinValue forces a rebuild on
        /// the first call. Being static, it is shared by every instance, as is equipState.
        /// </summary>
        private static DateTime equipObjectCreateTime = DateTime.MinValue;
        /// <summary>
        /// One shared equip_state object that GetEquipState mutates in place and returns.
        /// GetColletSitesFromServerV2 also passes it to getCollectSitesFilterSchedule.
        /// </summary>
        private static equip_state equipState = new equip_state();
        /// <summary>
        /// Schedule skip filters. They come from the server fetch (the out argument of
        /// GetScheduleScenario, possibly replaced by getCollectSitesFilterSchedule) or from the
        /// saved file in LoadFilterList. RunScheduler passes them on to CheckFilterSchedule.
        /// </summary>
        private site_scenario_schedule_filter[] filter_list;

        /// <summary>
        /// Background IE process manager. Processing creates it when it is null or not alive, and
        /// StopThread stops it and clears it.
        /// </summary>
        private IEProcessManager ieManager;
        private Thread threadSiteListReader;
        /// <summary>
        /// One site_data_version per site code, handed to GetScheduleScenario on every fetch. It is
        /// merged from disk by loadSiteDataVersion, updated by addSiteDataVersion, pruned by
        /// DeleteUnuseScenarioChangeInfo and emptied by RemoveCronScheduleInfo(null).
        /// </summary>
        public List<site_data_version> list = new List<site_data_version>();
        SyncTime synTime;
        /// <summary>
        /// Site code to the last non-blank scenario text seen. fillScenarioText uses it to fill
        /// sites the server returned without text.
        /// </summary>
        public Dictionary<string, string> newerSiteMap = new Dictionary<string, string>();
        /// <summary>
        /// 백그라운드에서 실행되는 IE를 Background 에이전트라고 부른다.
        /// 이 경로는 Proxy/Schedule 에이전트가 Background 에이전트의 실행파일이 존재하는 폴더의 전체경로이다.
        /// </summary>
        private string agentProcessBasePath;

        /// <summary>
        /// Environment.TickCount recorded after each Processing pass that completes, whether from
        /// Looping or LoopTimer.
        /// </summary>
        public long lastActionTime = Environment.TickCount;
        private string permitSizeSite;
        private System.Threading.Timer tmSiteList;
        /// <summary>
        /// Interval handed to StartThread. Looping copies it into sleepInterval at the start of
        /// each pass.
        /// </summary>
        private int threadCallInterval = 60000;
        /// <summary>
        /// Reset to false at the start of each Processing pass. GetSiteList sets it after its
        /// one-time preparation, so with several servers the cache flags and ClearOldProcess run at
        /// most once per pass.
        /// </summary>
        private bool runPrepareJob = false;
        //클라이언트 업데이트 정보 체크 인지 
        private bool bSuccessBundleCheck = false;
        /// <summary>
        /// Looping only checks whether this equals UserEnvironment.THREAD_SLEEP2. The 15000 set by
        /// a failed fetch is otherwise overwritten at the start of the next pass.
        /// </summary>
        private int sleepInterval = 60000;
        /// <summary>
        /// Reset at the start of every GetColletSitesFromServerV2 call and set only when that fetch
        /// throws. It sends GetSiteList to the local-file fallback.
        /// </summary>
        private bool bServerError = false;

        #region cronSchedule 관련
        //시나리오 별 스케쥴러
        private Dictionary<string, site_scenario_schedule_for_board> cronSchduleManager = new Dictionary<string, site_scenario_schedule_for_board>();
        //시나리오 별 cronexe
        private Dictionary<string, NCrontab.CrontabSchedule> cronSchduleList = new Dictionary<string, NCrontab.CrontabSchedule>();
        //시나리오 별 정보
        private Dictionary<string, CollectSiteWithTransactionV2> localSite = new Dictionary<string, CollectSiteWithTransactionV2>();
        #endregion
        /// <summary>
        /// Epoch used by GetUnixTimeStampMs to turn UTC times into milliseconds for result reports.
        /// </summary>
        public DateTime UnixStandardStartTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Makes the first Processing pass do the time sync, equipment config, bundle check and
        /// version load whatever the minute is. It is cleared only after those steps.
        /// </summary>
        private bool firstTime = true;

        //license 관련
        Dictionary<string, LicenseInfo> dicLicense = new Dictionary<string, LicenseInfo>();
        /// <summary>
        /// Keyed by scenarioId alongside dicLicense. It keeps the License objects as received,
        /// while dicLicense keeps their parsed LicenseInfo.
        /// </summary>
        Dictionary<string, License> licenseListForSigned = new Dictionary<string, License>();
        private License[] licenseList;

        /// <summary>
        /// Runs once per process before the type is first used and logs the key of every configured
        /// center server.
        /// </summary>
        static SiteListFromCenter()
        {
            foreach (var centerServer in QMSService.GetQmsClientDictionary())
            {
                Logger.Info("QMS Center Server : {0}", centerServer.Key);
            }
        }

        /// <summary>
        /// Stores the background agent folder and site-size limit used later by Processing and
        /// GetEquipState. It creates the SyncTime used for time sync.
        /// </summary>
        public SiteListFromCenter(string permitSizeSite, string argentProcessBasePath, string autoUpdateDownloadTmp)
        {
            agentProcessBasePath = argentProcessBasePath;
            this.permitSizeSite = permitSizeSite;
            synTime = new SyncTime();
        }

        /// <summary>
        /// Proxy to the global N_RUNNING_PROBE setting. Processing passes it to StartManager as the
        /// number of background processes.
        /// </summary>
        private int ieCount
        {
            get { return UserEnvironment.N_RUNNING_PROBE; }
            set { UserEnvironment.N_RUNNING_PROBE = value; }
        }

        /// <summary>
        /// Proxy to the global process-check period, passed to StartManager with ieCount.
        /// </summary>
        private int ieCheckInterval
        {
            get { return UserEnvironment.PERIOD_MS_PROCESS_CHECK; }
            set { UserEnvironment.PERIOD_MS_PROCESS_CHECK = value; }
        }

        /// <summary>
        /// Minutes added to UtcNow in Processing, stored globally in
        /// UserEnvironment.FAKE_MINUTE_TIME.
        /// </summary>
        private int fakeAddMinutes
        {
            get { return UserEnvironment.FAKE_MINUTE_TIME; }
            set { UserEnvironment.FAKE_MINUTE_TIME = value; }
        }
        private string licensePrivateKey = "";

        public void StartThread(int getSiteInfoInterval)
        {
            // The same interval is stored in both fields. sleepInterval is reset from
            // threadCallInterval on every pass of Looping.
            threadCallInterval = getSiteInfoInterval;
            sleepInterval = threadCallInterval;
            // StopThread's interrupt ends Looping here, whether it came during a pass or a sleep.
            threadSiteListReader = new Thread(() => { try { Looping(); } catch (ThreadInterruptedException) { } });
            // A background thread, so the loop never keeps the process alive by itself.
            threadSiteListReader.IsBackground = true;
            threadSiteListReader.Start();
        }

        /// <summary>
        /// Site정보를 읽는 thread를 중지한다.
        /// </summary>
        /// 
        public void StopThread()
        {
            // The interrupt ends Looping through the ThreadInterruptedException handler in
            // StartThread. The manager is stopped separately, and nulling both lets a later
            // StartThread or Processing create fresh ones.
            if (threadSiteListReader != null)
            {
                threadSiteListReader.Interrupt();
                threadSiteListReader = null;
            }
            if (ieManager != null)
            {
                ieManager.StopManager();
                ieManager = null;
            }
        }

        public int AddUrlToTrustedZone(string url)
        {
            // Creates the Internet Security Manager COM object from its CLSID and calls
            // SetZoneMapping with the given flag and zone values. It returns 1 when the cast
            // fails, otherwise the method's own result code.
            IInternetSecurityManager pismInternetSecurityManager = Activator.CreateInstance(Type.GetTypeFromCLSID(Iid_Clsids.CLSID_InternetSecurityManager, true)) as IInternetSecurityManager;
            if (pismInternetSecurityManager == null)
                return 1;

            return pismInternetSecurityManager.SetZoneMapping(258u, url, 0u);
        }

        /// <summary>
        /// timer를 시작
        /// </summary>
        public void StartiteListTimer()
        {
            // Disposes any earlier timer first so a restart never leaves two timers firing.
            StopSiteListTimer();

            // Between seconds 31 and 49 a pass runs immediately on the caller's thread, because
            // the new timer will not fire before second 30 of the next minute. The timer then
            // fires at the next second 30 (GetScheduleDueSeconds) and every minute after. Example:
            // started at 12:00:40, one pass runs now and the timer fires at 12:01:30, 50 seconds
            // later.
            if (DateTime.Now.Second > 30 && DateTime.Now.Second < 50)
                LoopTimer(null);

            //timer.intervall과 동일하게 동작하도록 callback 등록
            tmSiteList = new System.Threading.Timer(LoopTimer, null, new TimeSpan(0, 0, GetScheduleDueSeconds()), new TimeSpan(0, 1, 0));
        }

        /// <summary>
        /// Seconds until the clock's second next equals standardSecond. Examples with the default
        /// 30: now 45 gives 60 - 45 + 30 = 45; now 10 gives 20; now exactly 30 gives 0, which fires
        /// at once.
        /// </summary>
        private int GetScheduleDueSeconds(int standardSecond = 30)
        {
            int dNow = DateTime.Now.Second;
            int dSecond = 0;
            if (dNow > standardSecond)
            {
                dSecond = 60 - dNow + standardSecond;
            }
            else
            {
                dSecond = standardSecond - dNow;
            }
            return dSecond;
        }

        public void StopSiteListTimer()
        {
            // Any exception from disposing is swallowed, so callers such as StartiteListTimer can
            // always call this.
            try
            {
                if (tmSiteList == null)
                    return;

                tmSiteList.Dispose();
                tmSiteList = null;
            }
            catch { }
        }
        /// <summary>
        /// 서버로 부터 정보를 읽어오는 thread에서 수행하는 역할.
        /// 정보는 단일 Socket으로 받아오며 각각의 Site는 Schedule을 가지고 있기 때문에 여러개의 Background IE에서 측정 될 수 있다.
        /// 설정값을 확인하여 정해진 개수 만큼 Background IE를 실행시킨다.
        /// 메인측에세 관리되기 때문에 PRE인경우는 누군가 강제로 띄우지 않는 이상 늘어나지 않는다.
        /// </summary>
        public void LoopTimer(Object obj)
        {
            // Timer callback. It runs one pass against every server, then realigns the timer if it
            // has drifted away from second 30.
            try
            {
                Processing(QMSService.GetQmsClientList());
                lastActionTime = Environment.TickCount;

                if (tmSiteList != null)
                {
                    var second = DateTime.Now.Second;
                    var midSecond = 30;
                    var gap = 5;
                    // Outside the 25 to 35 second window the timer is rescheduled to the next
                    // second 30 with a one-minute period. Example: a tick finishing at second 38
                    // sets a due time of 52 seconds.
                    if (second < midSecond - gap || second > midSecond + gap)
                        tmSiteList.Change((GetScheduleDueSeconds(midSecond) * 1000), 60000);
                }
            }
            catch (Exception e)
            {
                // Every exception is logged here, so none escapes the timer callback and the timer
                // keeps firing.
                Logger.Error("SiteListFromCenter Error : {0}", e);
            }
        }

        /// <summary>
        /// Logs the state of the managers and the three MeasureListClient queues. It returns false
        /// only when the scenario, command and result queues are all empty; an exception anywhere
        /// returns true.
        /// </summary>
        public bool PrintSummaryDataAndCheck()
        {
            //기다리는 큐에 들어간 데이터를 확인해서 프로세스를 관망 할준비를 하자.
            try
            {
                if (ieManager != null)
                    Logger.Info(ieManager.GetStateString());

                Logger.Info(CollectStateManager.instance.GetStateString());

                try
                {
                    // Failures of the agent manager facade are ignored on their own, so the queue
                    // counts are still logged.
                    Logger.Info(AgentManagerFacade.ClientInstance().GetStateString());
                }
                catch { }

                int q1 = MeasureListClient.Getservice().GetScenarioCount();
                int q2 = MeasureListClient.Getservice().GetCommandCount();
                int q3 = MeasureListClient.Getservice().GetResultCount();
                Logger.Info("Queue State Site({0}), Command({1}), Result({2})", q1, q2, q3);

                if (q1 == 0 && q2 == 0 && q3 == 0)
                    return false;

            }
            catch (Exception e) { Logger.Info("PrintSummaryData Exception : {0}",e.ToString()); }
            return true;
        }

        public void ClearOldProcess(bool force)
        {
            // Clean-up for unfinished work. With force false it first empties the scenario queue,
            // reporting expired scenarios and re-queuing the rest, and stops if the queue held
            // anything. Otherwise it clears the collecting and agent queues, kills tracked
            // processes past their alive interval, and kills ActiveX processes only when nothing
            // is still measuring.
            try
            {
                // .net Memory release
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // In debug mode nothing is cleared; only the final log line is skipped along with
                // it.
                if (UserEnvironment.IS_DEBUG == false)
                {
                    // && binds tighter than ||, so this reads (manager exists and has processes)
                    // or force; a forced run proceeds even without a manager.
                    if (ieManager != null && ieManager.GetProcessCount() > 0 || force == true)
                    {
                        //Idle 프로세스가 없으면 수행할 필요가 없기 때문에..
                        Logger.Info("Process Clear: Start");

                        if (!force)
                        {
                            bool hasSiteMessage = false;
                            Logger.Info("Gabage Queue Clear: Start");

                            CollectSiteWithTransactionV2 queuedSite = null;
                            List<CollectSiteWithTransactionV2> remainSites = new List<CollectSiteWithTransactionV2>();
                            // GetScenario("FORCE") is called until it returns null, so the queue
                            // ends up empty. Each item is either reported as expired or kept in
                            // remainSites.
                            while ((queuedSite = MeasureListClient.Getservice().GetScenario("FORCE")) != null)
                            {
                                hasSiteMessage = true;
                                // ExpiredTime was set by RunScheduler to the cron occurrence after
                                // the scheduled start, so a scenario still queued past its next
                                // run is reported instead of measured.
                                if (queuedSite.ExpiredTime < DateTime.UtcNow)
                                {
                                    //만료된 시나리오는 결과를 만들어 보고한다.
                                    if (queuedSite.result == null)
                                    {
                                        queuedSite.result = new CollectedResult(queuedSite, 1);
                                        queuedSite.result.collectedStatus = "M";
                                        queuedSite.result.naviStatus = "E";
                                    }
                                    // The result is marked for forced sending, and an end time is
                                    // stamped only if none was set, before it is published to the
                                    // result queue.
                                    queuedSite.result.sendForce = true;
                                    if (queuedSite.result.endTime == 0)
                                        queuedSite.result.SetEnd();

                                    MeasureListClient.Getservice().PublishResultMessage(queuedSite.result);

                                    // A second report in web-result form goes to
                                    // ManagerAPIConverter. It has status M, zero process times and
                                    // one failed step that carries the expiry message.
                                    WebCollectedResult expiredResult = new WebCollectedResult(queuedSite);
                                    expiredResult.mainResult.collect_status = "M";
                                    expiredResult.sendForce = true;
                                    expiredResult.mainResult.t_process_timeSpecified = true;
                                    expiredResult.mainResult.t_process_time = 0;
                                    expiredResult.mainResult.insert_time = queuedSite.input_time;
                                    expiredResult.mainResult.insert_timeSpecified = true;

                                    expiredResult.stepResults = new collect_step_result[1];
                                    expiredResult.stepResults[0] = new collect_step_result();
                                    expiredResult.stepResults[0].verifyResult = "scenario has expired and is missing";
                                    expiredResult.stepResults[0].step_numSpecified = true;
                                    expiredResult.stepResults[0].step_num = 0;
                                    expiredResult.stepResults[0].collect_status = "F";

                                    expiredResult.mainResult.completed_time = 0;
                                    expiredResult.mainResult.completed_timeSpecified = true;
                                    // These timestamps each call DateTime.UtcNow separately, so
                                    // they can differ by a few milliseconds.
                                    expiredResult.mainResult.doneTime = GetUnixTimeStampMs(DateTime.UtcNow);
                                    expiredResult.mainResult.doneTimeSpecified = true;
                                    expiredResult.mainResult.process_time_s = 0;
                                    expiredResult.mainResult.process_time_sSpecified = true;

                                    expiredResult.stepResults[0].t_process_time = 0;
                                    expiredResult.stepResults[0].t_process_timeSpecified = true;
                                    expiredResult.stepResults[0].operationOrder = 1;
                                    expiredResult.stepResults[0].returnCode = "";
                                    expiredResult.stepResults[0].startTime = GetUnixTimeStampMs(DateTime.UtcNow);
                                    expiredResult.stepResults[0].startTimeSpecified = true;
                                    expiredResult.stepResults[0].doneTime = GetUnixTimeStampMs(DateTime.UtcNow);
                                    expiredResult.stepResults[0].doneTimeSpecified = true;

                                    expiredResult.site_type = "schedule";
                                    expiredResult.mainResult.startTime = GetUnixTimeStampMs(DateTime.UtcNow);
                                    expiredResult.mainResult.startTimeSpecified = true;

                                    ManagerAPIConverter.GetInstance.ResultReport(null, expiredResult, null, "");
                                    Logger.Info("Scenario Expired : siteCode({0}) - inputTime({1})", queuedSite.site.site_code, queuedSite.input_time);
                                }
                                else
                                {
                                    remainSites.Add(queuedSite);
                                }
                            }

                            //만료되지 않은 시나리오는 다시 큐에 넣는다.
                            foreach (var remainSite in remainSites)
                            {
                                // Unexpired scenarios go back into the queue in the order they
                                // were drained.
                                MeasureListClient.Getservice().SetScenario(remainSite);
                            }

                            // If the queue held any scenario, expired or not, the method returns
                            // before touching processes; processes are only killed on a pass that
                            // found the queue empty.
                            if (hasSiteMessage)
                            {
                                Logger.Info("Site Message has item");
                                return;
                            }
                            Logger.Info("Gabage Queue Clear: End");
                        }

                        // Only reached when forced or after an empty queue. The collecting list
                        // and the agent queue are cleared before processes are inspected.
                        CollectStateManager.instance.ClearCollectingList();
                        AgentManagerFacade.ClientInstance().ClearQueue();

                        bool isMeasuring = false;
                        // Walks the shared process table. Killed ids are collected and removed
                        // only after the loop, so the table is not modified while it is being
                        // enumerated.
                        var terminates = IEProcessManager.dicProcess.GetEnumerator();
                        List<int> killedProcessIds = new List<int>();
                        while (terminates.MoveNext())
                        {
                            var processInfo = terminates.Current.Value;
                            var maxExecuteTime = processInfo.aliveInterval;
                            // Milliseconds since the process last reported, using TickCount.
                            // Example: aliveTime 1000, now 61000 and aliveInterval 120000 give
                            // 60000, which is under the limit, so the process is left running.
                            var checkTimeSpan = Environment.TickCount - processInfo.aliveTime;

                            if (checkTimeSpan < maxExecuteTime)
                            {
                                Logger.Info(
                                    "ClearOldProcess:: Measuring progress , Not Process Kill : {0}", terminates.Current.Key);
                                // Any process still within its interval, or flagged bIgnore, marks
                                // the pass as measuring and blocks the ActiveX kill below.
                                isMeasuring = true;
                            }
                            else if (processInfo.bIgnore)
                            {
                                Logger.Info(
                                    "ClearOldProcess:: Measuring progress(Plugiin) , Not Process Kill : {0}", terminates.Current.Key);
                                isMeasuring = true;
                            }
                            else
                            {
                                Logger.Info(
                                    "ClearOldProcess:: AliveInterval Time is Over , Process Kill : {0}", terminates.Current.Key);
                                killedProcessIds.Add(terminates.Current.Key);
                                // GetProcessById throws if the process has already exited, and the
                                // outer catch then ends the whole clean-up.
                                using (Process p = Process.GetProcessById(processInfo.id))
                                {
                                    p.Kill();
                                }
                            }
                        }

                        if (killedProcessIds.Count > 0)
                        {
                            foreach (var pid in killedProcessIds)
                            {
                                // Each killed id leaves the test-run list and the process table,
                                // and the current scenario count is refreshed.
                                RemoveManageProcessInfo(pid);
                            }
                        }

                        if (isMeasuring)
                            return;

                        // Runs only when every tracked process was either killed or there were
                        // none.
                        IEProcessManager.KillActiveXProcess();
                        Logger.Info("Process Clear: End");
                    }
                    Logger.Info("30. SiteListFromCenter Kill Current Process");
                }
            }
            catch (Exception e)
            {
                Logger.Warning("ClearOldProcess[Exception[{0}", e.ToString());
            }
        }
        /// <summary>
        /// 서버로 부터 정보를 읽어오는 thread에서 수행하는 역할.
        /// 정보는 단일 Socket으로 받아오며 각각의 Site는 Schedule을 가지고 있기 때문에 여러개의 Background IE에서 측정 될 수 있다.
        /// 설정값을 확인하여 정해진 개수 만큼 Background IE를 실행시킨다.
        /// 메인측에세 관리되기 때문에 PRE인경우는 누군가 강제로 띄우지 않는 이상 늘어나지 않는다.
        /// </summary>
        public void Looping()
        {
            // Thread body started by StartThread. It runs Processing against every server and,
            // after each pass, sleeps either THREAD_SLEEP2 after an error or until two seconds
            // past the next minute.
            DateTime dninfo = DateTime.Now;
            while (true)
            {
                try
                {
                    // Restored every pass so that one error's short sleep does not persist.
                    sleepInterval = threadCallInterval;

                    dninfo = DateTime.Now;
                    Processing(QMSService.GetQmsClientList());
                    lastActionTime = Environment.TickCount;
                }
                catch (ThreadInterruptedException ie)
                {
                    // An interrupt from StopThread is rethrown so that it ends the loop (StartThread's
                    // thread catches it) and is not logged as an ordinary error.
                    throw ie;
                }
                catch (Exception e)
                {
                    Logger.Error("Exception SIteListFromCenter Exception : {0}", e.ToString());
                    // Marks this pass as failed so the finally block uses the error sleep.
                    sleepInterval = UserEnvironment.THREAD_SLEEP2;
                }
                finally
                {
                    // Only the exact value THREAD_SLEEP2 selects the fixed sleep. Any other value,
                    // including the 15000 set by a failed fetch, falls through to the
                    // minute-aligned sleep.
                    if (sleepInterval == UserEnvironment.THREAD_SLEEP2)
                        Thread.Sleep(sleepInterval);
                    else
                        Thread.Sleep(DateUtil.nextMinute() + 2000); //x.0분2초 실행
                }
            }
        }

        /// <summary>
        /// 에이전트의 설정 정보를 받아온다. 가장 처음에 1회 실행하는 함수이다.
        /// </summary>
        public void GetEquipConfig(QMSService qmsclient)
        {

            // When ManagerAPIConverter reports IsLastConnected, the server config is not read;
            // capture upload and foreground probing are switched on instead.
            if (ManagerAPIConverter.GetInstance.IsLastConnected)
            {
                UserEnvironment.IS_UPLOAD_CAPTURE = true;
                UserEnvironment.IS_FOREGROUND_PROBE = true;
                return;
            }

            try
            {
                Logger.Info("Get Equip Config From Server");

                NetUtil.GetFirstPublicOrPrivateIPInterface();
                // The config is fetched with the manager key as identifier and handed to
                // EquipConfigManager. A failure is only logged, so Processing continues.
                EquipConfigManager.configManager.SetNewEquipConfig(qmsclient.getEquipConfig(PamKeyManager.PamKeyForManager));
            }
            catch (Exception e)
            {
                Logger.Warning("Read ServerConfig Error !!!! : {0}", e.ToString());
            }
        }

        /// <summary>
        /// 서버로 부터 종료시킬 ActiveX 프로세스 목록을 읽어온다.
        /// </summary>
        public void GetActiveXList(QMSService qmsClient)
        {
            // Fetches process names to kill. The ActiveX list is replaced only when the server
            // returns a non-empty array; null or empty keeps the previous list.
            try
            {

                Logger.Info("Get ActiveX Process List");
                string[] activeXProcesses = qmsClient.getKillingProcessList();

                if (activeXProcesses != null && activeXProcesses.Length > 0)
                {
                    IEProcessManager.SetActiveXProcessList(activeXProcesses);
                }
            }
            catch (Exception e)
            {
                Logger.Warning("Read ServerConfig Error !!!! : {0}", e.ToString());
            }
        }

        /// <summary>
        /// 측정간 실행되었던 비정상 IE 프로세스를 종료시킨다.
        /// 현재 동작하고 있는 IExplore.exe 프로세스를 체크하여 생성된지 일정 시간이 지난 것을 찾아 해당 PID를 kill 시킨다.
        /// </summary>
        public void KillIEPopupProcess()
        {
            // Kills iexplore.exe processes older than three times THREAD_SLEEP2 that belong to one
            // of the IE manager's owner names or have no start-info user name.
            try
            {
                var es = ProcessManager.GetProcessListByName("iexplore.exe");
                long nowTick = DateTime.Now.Ticks;
                for (int i = 0; i < es.Count; i++)
                {
                    var tProc = es[i];

                    // THREAD_SLEEP2 is in milliseconds; times 10000 gives ticks and times 3 the
                    // age limit. Example: if it were 10000 ms, the limit is 300,000,000 ticks, or
                    // 30 seconds.
                    if ((nowTick - tProc.StartTime.Ticks) > (UserEnvironment.THREAD_SLEEP2 * 10000 * 3))
                    {
                        if (IEProcessManager.ownerNames.Contains(ProcessManager.GetProcessOwner(tProc.Id)) || string.IsNullOrEmpty(tProc.StartInfo.UserName))
                        {
                            ProcessManager.KillProcessByProcess(tProc, true);
                            continue;
                        }
                    }
                    // Processes that were not killed are only logged with their owner and age in
                    // ticks.
                    Logger.Info("UserName : {0}, Tick {1} ", ProcessManager.GetProcessOwner(tProc.Id), nowTick - tProc.StartTime.Ticks);
                }
            }
            catch (Exception e)
            {
                Logger.Warning("KillIEPopupProcess Exception : {0}",e.ToString());
            }
        }

        public void Processing(List<QMSService> qmsClientList)
        {

            // The first server is used alone for time sync, configuration, bundle check and state
            // reporting; every server gets its own site-list fetch below.
            QMSService qmsClient = qmsClientList[0];

            UXRobotAPIAuthService.CheckUxRobotAuth();

            if (Environment.GetEnvironmentVariable("IS_DEBUG2") == "True")
            {
                // With IS_DEBUG2 set, the offset shifts the current minute back to a multiple of
                // five. Example: at minute 17 the offset is -2, so curDate lands on minute 15 and
                // the five-minute branches run.
                fakeAddMinutes = 0 - DateTime.Now.Minute % 5;
            }

            DateTime curDate = DateTime.UtcNow.AddMinutes(fakeAddMinutes);
            // The sync window spans second 31 of minutes ending in 4 or 9 through second 30 of the
            // following minute. Example: 10:04:32 and 10:05:30 qualify, 10:05:31 does not. Near
            // the top of the hour (minute 59 or 0 inside that window) config, bundle info and
            // saved versions are also loaded.
            if (firstTime || (curDate.Minute % 5 == 4 && curDate.Second > 30 || curDate.Minute % 5 == 0 && curDate.Second <= 30))
            {
                synTime.callSyncTime(qmsClient);
                if (firstTime || curDate.Minute == 59 || curDate.Minute == 0)
                {
                    GetEquipConfig(qmsClient);

                    if (!bSuccessBundleCheck)
                        CheckBundleInfo(qmsClient);

                    loadSiteDataVersion();

                    firstTime = false;
                }
            }

            // State is reported on minutes not divisible by five, and never when IsLastConnected.
            // Failures are ignored so reporting never stops the pass.
            if (curDate.Minute % 5 != 0)
            {
                try
                {
                    if (!ManagerAPIConverter.GetInstance.IsLastConnected)
                        qmsClient.setEquipState(GetEquipState(curDate));
                }
                catch
                {
                    //서버 상태업데이트를 못한다고 에이전트가 멈추는 건 바람직 않을 듯...
                }
            }

            // With every queue empty, idle killing is switched off. GetSiteList switches it back
            // on when a site list arrives.
            if (PrintSummaryDataAndCheck() == false && ieManager != null) // 대기프로세스가 없으면 Kill 시킨다.
            {
                ieManager.isIdleKill = false;
            }

            int currentMinute = curDate.Minute;

            runPrepareJob = false;



            if ((qmsClientList == null)|| (qmsClientList.Count == 0))
            {
                Logger.Info("Processing, qmsClient is null, Get Site List Failed");
            }

            for(int i = 0; i < qmsClientList.Count; i++)
            {
                // The first server's scenarios keep the default image directory (null); the others
                // get CAPTURE_BASE_FULL_PATH plus "_" and the index. Example: index 2 gives the
                // base path followed by "_2".
                GetSiteList(qmsClientList[i], curDate, (i > 0)?UserEnvironment.CAPTURE_BASE_FULL_PATH+"_"+i: null);
            }

            // A dead manager is stopped before replacement. The new manager is started only when
            // the IS_DEBUG environment variable is exactly "False"; otherwise it exists but is not
            // started.
            if (ieManager == null || !ieManager.isAlive())
            {
                if (ieManager != null)
                    ieManager.StopManager();

                ieManager = new IEProcessManager(agentProcessBasePath, UserEnvironment.ARGOS_AGENT_PROCESS_NAME);
                if (Environment.GetEnvironmentVariable("IS_DEBUG") == "False")
                    this.ieManager.StartManager(ieCount, ieCheckInterval);
            }
        }

        /// <summary>
        /// 서버로 부터 측정리스트를 읽어온다.
        /// </summary>
        public void GetSiteList(QMSService qmsClient, DateTime curDate, string imageDir)
        {
            // At minute 0 the clean-up below runs with force true, which skips the queue drain and
            // goes straight to process clean-up.
            bool isPeriodClearOldProcess = curDate.Minute == 0;
            bool isPeriodLicenseCheck = curDate.Minute == 0 && (curDate.ToLocalTime().Hour == 9);
            
            var siteList = GetColletSitesFromServerV2(qmsClient, curDate);

            //만약 서버로 딱 획인하고 안 왔다면...
            if (bServerError)
            {
                // Fallback when the fetch threw. It requires LicenseUtil to allow local scenarios
                // for curDate, then rebuilds schedules, scenarios and filters from saved files and
                // runs them without a server.
                LicenseUtil lic = new LicenseUtil();
                if (lic.CheckAvailableLocalScenario(curDate) == false)
                {
                    Logger.Info("Local Scenario is Expired.");
                    return;
                }

                this.LoadScenarioFile();
                this.LoadFilterList();
                this.RunLocalScenario(curDate, imageDir);

                return;
            }

            // Logs -1 when the fetch returned null.
            Logger.Info("-------------------------Site Count({0})", siteList != null ? siteList.Length : -1);

            // A null list also covers an empty reply, since the fetch returns null when the array
            // is empty or its first entry is null. All cron entries, the version list and the
            // saved scenario files are then dropped, and pending sites are retried.
            if (siteList == null || siteList[0] == null)//에러면 나감!!!
            {
                CollectStateManager.instance.CheckRemainSiteAndRetry();
                RemoveCronScheduleInfo(null); // delete all cron schedule info
                return;
            }

            // Runs once per Processing pass. The first site's cache_enabled sets the global probe
            // flags: 1 or 4 enables caching, and only 4 enables dual probing.
            if (!runPrepareJob)
            {
                if (ieManager != null)
                    ieManager.isIdleKill = true;

                UserEnvironment.IS_CACHE_PROBE = (siteList[0].cache_enabled == 1 || siteList[0].cache_enabled == 4);
                UserEnvironment.IS_DUAL_PROBE = (siteList[0].cache_enabled == 4);

                ClearOldProcess(isPeriodClearOldProcess); //중지 안된 작업을 강제 중지 한다.
                runPrepareJob = true;
            }

            // Collects the site code of every schedule seen this pass; cron entries for codes not
            // collected are removed after the loop.
            List<string> usingSchedule = new List<string>();

            // Sites without a schedule array are skipped entirely, so none of their codes are
            // collected and their existing cron entries are removed at the end.
            foreach (CollectSiteWithTransactionV2 site in siteList)
            {
                if (site != null && site.schedule != null)
                {
                    #region cront_schedule 처리
                    this.AddLocalScenario(site);

                    var scheduleList = site.schedule;
                    foreach (var schedule in scheduleList)
                    {
                        // A null schedule entry removes the site's cron entries and schedule file
                        // instead.
                        if (schedule != null)
                        {
                            Logger.Info("GetSiteList schdule time check: start : {0} // end : {1}", schedule.start_time, schedule.end_time);

                            Logger.Info("GetSiteList schdule info : siteCode({0}), cronText({1}) "
                                    , schedule.site_code, schedule.cron_text);

                            usingSchedule.Add(schedule.site_code.ToString());

                            // AddCronSchedule must run first, because RunScheduler looks the site
                            // code up in the cron dictionaries by indexer and would throw if it
                            // were missing.
                            AddCronSchedule(schedule, site.site.timestamp_version.ToString());
                            RunScheduler(qmsClient, curDate, imageDir, schedule.site_code.ToString(), filter_list, site);
                        }
                        else
                            RemoveCronSchedule(site.site.site_code);
                    }
                    #endregion
                }
            }

            //사용하지 않는 cron는 정보는 지움
            RemoveCronScheduleInfo(usingSchedule);
        }

        public void ChangeInternetTemp(bool bRun)
        {
            // Does nothing unless bRun is true; otherwise the private temp directory moves on to
            // the next one.
            if (!bRun)
                return;

            InternetTempFileMgr.GetConfigInstance().SetPrivateTempNextTempDir();
        }

        /// <summary>
        /// 사용가능한 상태 정보를 읽어온다.
        /// </summary>
        /// <returns></returns>
        public equip_state GetEquipState(DateTime curDate)
        {
            // agentTime is refreshed on every call, including calls that return the cached object.
            equipState.agentTime = curDate;
            equipState.agentTimeSpecified = true;
            // Within 57 seconds the cached state is returned with only agentTime refreshed.
            if (DateTime.Now.Ticks - equipObjectCreateTime.Ticks < 57000L * TimeSpan.TicksPerMillisecond)
            {
                return equipState;
            }
            // Stamped before gathering. Even when this call returns null for a missing network
            // card, calls in the next 57 seconds get the cached object.
            equipObjectCreateTime = DateTime.Now;

            var firstNetworkCard = NetUtil.GetFirstPublicOrPrivateIPInterface();


            // The IP is recorded before the network-card check, so it is updated even when the
            // method then returns null.
            equipState.ipAddress = NetUtil.GetFirstPublicOrPrivateIP().ToString();

            if (firstNetworkCard == null)
            {
                Logger.Warning("Not Found Network Interface Card!!!!");
                return null;
            }

            equipState.macAddress = PamKeyManager.PamKeyForManager;

            // Stored as text; GetColletSitesFromServerV2 parses it with int.Parse to truncate the
            // site list.
            equipState.maxSiteSize = permitSizeSite;

            equipState.free_memory = SystemMonitor.GetFreeMemory();
            equipState.free_memorySpecified = true;

            // The first character of the running module's path is taken as the drive. Example: a
            // module under C:\ gives "C".
            equipState.free_disk = SystemMonitor.GetFreeDisk(Process.GetCurrentProcess().Modules[0].FileName.Substring(0, 1));
            equipState.free_diskSpecified = true;

            equipState.processes = Process.GetProcesses().Length;
            equipState.processesSpecified = true;

            SiteCountState stateCount = SiteCountState.getSiteCountState();

            equipState.sites = stateCount.newSiteCount;
            equipState.sitesSpecified = true;

            equipState.completed_sites = stateCount.sendResultSiteCount;
            equipState.completed_sitesSpecified = true;

            // Tick difference divided by 10,000,000 gives whole seconds. Example: a 90.5-second
            // span yields 90.
            equipState.cost_time = (int)((stateCount.endDateTime.Ticks - stateCount.startDateTime.Ticks) / 10000000);
            equipState.cost_timeSpecified = true;

            equipState.cpu_usage = SystemMonitor.GetPercentProcessTime();
            equipState.cpu_usageSpecified = true;

            //SND03A00015 추가 bundle info
            var bundle_name_state = "ArgosUxRobotAgent";
            // The agent version comes from the embedded VERSION resource with surrounding
            // whitespace trimmed; the same value is used by CheckBundleInfo.
            var bundle_version_state = Properties.Resources.VERSION.Trim();
            equipState.bundle_name = bundle_name_state;
            equipState.bundle_version = bundle_version_state;

            return equipState;
        }		
        /// <summary>
        /// 서버로 부터 현재 사이트에 대해서 측정해야 할 정보를 가져온다.
        /// </summary>
        /// <returns></returns>
        public CollectSiteWithTransactionV2[] GetColletSitesFromServerV2(QMSService qmsClient, DateTime curDate)
        {
            // bServerError is reset first, so it reflects only this call. An empty or null reply
            // returns null without setting it, which sends GetSiteList down the clear-all path
            // rather than the local fallback.
            bServerError = false;
            CollectSiteWithTransactionV2[] res = null;
            try
            {
                res = ManagerAPIConverter.GetInstance.GetScheduleScenario(qmsClient, GetEquipState, curDate, list, out filter_list);


                if (res == null || res.Length == 0 || res[0] == null)
                {
                    Logger.Info("GetColletSitesFromServerV2 return is null");
                    return null;
                }
                // When not last-connected, the filters from GetScheduleScenario are replaced by a
                // separate request made with the shared equipState.
                if (!ManagerAPIConverter.GetInstance.IsLastConnected)
                    filter_list = qmsClient.getCollectSitesFilterSchedule(equipState);

                if (filter_list != null)
                {
                    foreach (var si in filter_list)
                    {
                        Logger.Info("Get Filter List : site_code({0}) / {1} / {2} / {3}", si.site_code, si.cron_text, si.start_time, si.end_time);
                    }
                }
                // The new-site counter counts every received site, before truncation.
                SiteCountState.addNewSiteCount(res.Length);
                // If maxSiteSize is not an integer, int.Parse throws and the generic catch treats
                // it as a server error. Example: a limit of 3 with 5 sites keeps the first 3.
                int size = int.Parse(equipState.maxSiteSize);
                // Entries beyond maxSiteSize are dropped.
                if (res.Length > size)
                {
                    Array.Resize(ref res, size);
                }
                // Order matters. Files are written only for sites that arrived with text;
                // fillScenarioText then fills the rest from memory or disk. The last-connected
                // time is written only after every step succeeded.
                writeSiteScenarioFile(res);
                fillScenarioText(res);
                writeFilterListFile(filter_list); //수신한 필터 정보를 파일에 작성한다.

                LicenseUtil lic = new LicenseUtil();
                lic.WriteLastConnectedTime();
            }
            catch (WebException we)
            {
                // A network failure shortens sleepInterval, logs the URL and status, and sets
                // bServerError so GetSiteList uses the local fallback.
                sleepInterval = 15000;
                Logger.Error("Get Schedule Scenario WebException : {0}", qmsClient.Url.ToString());
                if (we != null)
                    Logger.Error("{0} , {1}, {2}", we.Message, we.Status, we.Response);
                bServerError = true;
                return null;
            }
            catch (Exception e)
            {
                sleepInterval = 15000;
                Logger.Error("Get Schedule Scenario Exception : {0}", qmsClient.Url.ToString());
                if (e != null)
                    Logger.Error("{0}", e.ToString());
                bServerError = true;
                return null;
            }
            return res;
        }
        /// <summary>
        /// 스케줄 스킵 필터 정보를 파일에 작성한다.
        /// </summary>
        /// <param name="filterList"></param>
        private void writeFilterListFile(site_scenario_schedule_filter[] filterList)
        {
            // With no filters the saved filter information is deleted; otherwise it is replaced
            // with the received list.
            LicenseUtil lic = new LicenseUtil();
            if (filter_list == null)
            {
                lic.DeleteFilterListInfo();
                return;
            }
            else
            {
                lic.SaveFilterListInfo(filterList);
            }
        }
        /// <summary>
        /// 시나리오 내용들을 파일로 작성한다
        /// </summary>
        /// <param name="sites"></param>
        private void writeSiteScenarioFile(CollectSiteWithTransactionV2[] sites)
        {
            // For each site with non-blank text, the old scenario file is deleted and rewritten
            // with the site's version. Every site code counts as in use, and files and version
            // entries for codes not in this reply are removed.
            LicenseUtil lic = new LicenseUtil();
            List<string> usedList = new List<string>();
            foreach (var site in sites)
            {
                if (!string.IsNullOrWhiteSpace(site.site.scenario_text))
                {
                    lic.DeleteScenarioFIle(site.site.site_code);

                    var siteScenarioFileName = string.Format("{0}.scenario", site.site.site_code);
                    lic.WriteScenarioToLocalFile(site, siteScenarioFileName, site.site.timestamp_version.ToString());
                    var chk = File.Exists(siteScenarioFileName);
                }

                usedList.Add(site.site.site_code);
            }
            lic.DeleteUnuseScenarioFile(usedList);

            //사용하지 않는 파일 정보 지움
            DeleteUnuseScenarioChangeInfo(usedList);
        }

        private void DeleteUnuseScenarioChangeInfo(List<string> usedSitecodeList)
        {
            // Entries with a null site code, or a code absent from the used list, are collected
            // first and removed afterwards, so the list is not modified while it is being
            // enumerated.
            List<site_data_version> removeList = new List<site_data_version>();
            foreach (var site in list)
            {
                if (site.site_code != null)
                {

                    if (usedSitecodeList.Contains(site.site_code.ToString()))
                        continue;
                }
                removeList.Add(site);
            }

            if (removeList.Count > 0)
            {
                foreach (var site in removeList)
                {
                    Logger.Info("Delete Unused Scenario version Info: {0}", site.site_code);
                    list.Remove(site);
                }
            }
        }
        /// <summary>
        /// 내용이 없는 시나리오의 로컬 파일을 읽어서 체움, 그래도 내용이 없는 경우는 버림~!!!
        /// </summary>
        /// <param name="site"></param>
        private void readSiteScenarioFile(CollectSiteWithTransactionV2 site)
        {
            // Reads the saved scenario for this site's code and version. If the read returns null
            // the text stays blank. It is only called when newerSiteMap lacks the code, so the Add
            // below cannot hit a duplicate key.
            var siteScenarioFileName = string.Format("{0}.scenario", site.site.site_code);
            LicenseUtil lic = new LicenseUtil();
            var savedSite = lic.ReadScenarioFromLocalFile(siteScenarioFileName, site.site.timestamp_version.ToString());
            if (savedSite == null)
            {
                return;
            }
            site.site.scenario_text = savedSite.site.scenario_text;
            newerSiteMap.Add(site.site.site_code, site.site.scenario_text);
        }
        /// <summary>
        /// 시나리오 내용을 설정하는 작업을 함.
        /// </summary>
        /// <param name="sites"></param>
        private void fillScenarioText(CollectSiteWithTransactionV2[] sites)
        {
            // Ensures each site carries scenario text. Received text updates newerSiteMap; blank
            // text is taken from newerSiteMap if present, otherwise from the local file. Every
            // site's version is recorded afterwards, with or without text.
            foreach (var site in sites)
            {
                string siteCode = site.site.site_code;
                if (!string.IsNullOrWhiteSpace(site.site.scenario_text))
                {
                    if (newerSiteMap.ContainsKey(siteCode))
                    {
                        newerSiteMap[siteCode] = site.site.scenario_text;
                        Logger.Info("**************** fillScenarioText is Changed : {0}, {1}",
                            siteCode, site.site.scenario_text.Length);
                    }
                    else
                    {
                        newerSiteMap.Add(siteCode, site.site.scenario_text);
                        Logger.Info("**************** fillScenarioText is New Added : {0}, {1}",
                            siteCode, site.site.scenario_text.Length);
                    }

                }
                else
                {
                    Logger.Info("**************** fillScenarioText is scenarioText is null : {0}", siteCode);
                    if (newerSiteMap.ContainsKey(siteCode))
                    {
                        //새로 받은 시나리오가 없고, 메모리에 기존 버전이 존재해서 기존버전 사용
                        site.site.scenario_text = newerSiteMap[siteCode];
                        Logger.Info("**************** fillScenarioText is Already Load , Set scenarioText : {0}", siteCode);
                    }
                    else
                    {
                        //새로 받은 시나리오가 없고, 메모리에 기존 버전이 없으니 로컬 파일로부터 읽어서 기존버전 사용
                        readSiteScenarioFile(site);
                        Logger.Info("**************** fillScenarioText is Load From Local File , Set scenarioText : {0}", siteCode);
                    }
                }
                addSiteDataVersion(site);
            }
        }

        private void addSiteDataVersion(CollectSiteWithTransactionV2 siteInfo)
        {
            // Site codes are matched as integers, so a non-numeric code makes int.Parse throw.
            var ver = list.Find(o=>{
                return o.site_code == int.Parse(siteInfo.site.site_code);
            });

            if (ver != null)
            {
                //old version check
                if (ver.timestamp_version != siteInfo.site.timestamp_version)
                {
                    list.Remove(ver);
                    ver = null;
                    Logger.Info("**************** addSiteDataVersion Changed : {0}", siteInfo.site.site_code);
                }
            }

            if (ver == null)
            {
                list.Add(new site_data_version()
                {
                    site_code = int.Parse(siteInfo.site.site_code),
                    timestamp_version = siteInfo.site.timestamp_version,
                    site_codeSpecified = true,
                    timestamp_versionSpecified = true
                });
                Logger.Info("**************** addSiteDataVersion Add List : {0} / {1}", siteInfo.site.site_code, siteInfo.site.timestamp_version);
            }
        }

        private void setSiteVersionList(CollectSiteWithTransactionV2[] sites)
        {
            // Adds a version entry for each site whose code is not listed yet; existing entries
            // are never updated, unlike addSiteDataVersion.
            foreach (var siteInfo in sites)
            {
                var ver = list.Find(o =>
                {
                    return o.site_code == int.Parse(siteInfo.site.site_code);
                });

                if (ver == null)
                {
                    list.Add(new site_data_version()
                    {
                        site_code = int.Parse(siteInfo.site.site_code),
                        timestamp_version = siteInfo.site.timestamp_version,
                        site_codeSpecified = true,
                        timestamp_versionSpecified = true
                    });
                }
            }
        }

        private void loadSiteDataVersion()
        {
            // Merges versions saved on disk into list. Codes already in memory keep their
            // in-memory entry; with no saved data nothing changes.
            LicenseUtil lic = new LicenseUtil();
            var dt = lic.LoadScenarioInfo();
            if (dt == null)
            {
                return;
            }
            foreach (var site_data in dt)
            {
                var ver = list.Find(o =>
                {
                    return o.site_code == int.Parse(site_data.site_code.ToString());
                });
                if (ver == null)
                {
                    list.Add(site_data);
                    Logger.Info("**************** loadSiteDataVersion Add List : {0} / {1}", site_data.site_code, site_data.timestamp_version);
                }
            }
        }

        public void GetEquipMyKey(QMSService qmsclient)
        {
        }

        public void GetMyLicenseList(QMSService qmsclient)
        {
            // Fetches this agent's licenses, deletes the licenses stored on the device, then adds
            // each license with non-blank originData. A WebException leaves everything as it was
            // without logging; other failures are logged.
            try
            {
                Logger.Info("GetMyLicenseList From Server");

                var macAddress = this.GetMacAddress();

                try
                {
                    licenseList = qmsclient.getMyLicenseList(macAddress);

                    //디바이스에 저장된 라이센스는 지워버림
                    LicenseUtil lic = new LicenseUtil();
                    lic.DeleteSiteLicense();
                    JsonUtil<License> js = new JsonUtil<License>();

                    Logger.Info("GetMyLicenseList count : {0} // {1} ", licenseList.Length, js.toJsonSerialized(licenseList));

                    foreach (var license in licenseList)
                    {
                        if (license != null && !string.IsNullOrWhiteSpace(license.originData))
                        {
                            Logger.Info("Add license to List : {0} // {1}", license.originData, license.signedData);
                            this.AddLicenseList(license);
                        }
                    }
                }
                catch (WebException)
                {
                }
            }
            catch (Exception e)
            {
                Logger.Warning("GetMyLicenseList Error !!!! : {0}", e.ToString());
            }
        }

        private string GetMacAddress()
        {
            // The manager key serves as the MAC address in equipState.macAddress and in license
            // matching.
            return PamKeyManager.PamKeyForManager;
        }


        public void AddCronSchedule(site_scenario_schedule_for_board schedule, string timestamp)
        {
            // Null schedules are ignored. For a known site code the entry is replaced, re-parsed
            // and re-saved only when updatets is newer; otherwise nothing changes. For a new code
            // the cron text is parsed before anything is added, so invalid text throws and leaves
            // no partial entry.
            if (schedule == null)
            {
                return;
            }
            LicenseUtil lic = new LicenseUtil();
            if (cronSchduleManager.ContainsKey(schedule.site_code.ToString()))
            {
                if (cronSchduleManager[schedule.site_code.ToString()].updatets < schedule.updatets)
                {
                    Logger.Info("Cron Schedule Modified :: New :{0} // Old :{1}", schedule.cron_text, cronSchduleManager[schedule.site_code.ToString()].cron_text);
                    cronSchduleManager[schedule.site_code.ToString()] = schedule;
                    cronSchduleList[schedule.site_code.ToString()] = NCrontab.CrontabSchedule.Parse(schedule.cron_text);
                    lic.WriteScheduleToLocalFile(schedule, timestamp);
                }
                return;
            }

            var cron = NCrontab.CrontabSchedule.Parse(schedule.cron_text);

            if (!cronSchduleList.ContainsKey(schedule.site_code.ToString()))
            {
                cronSchduleList.Add(schedule.site_code.ToString(), cron);
            }
            else
            {
                cronSchduleList[schedule.site_code.ToString()] = cron;
            }

            cronSchduleManager.Add(schedule.site_code.ToString(), schedule);
            Logger.Info("Cron Schedule Added : {0}", schedule.cron_text);
            lic.WriteScheduleToLocalFile(schedule, timestamp);
        }

        public void RemoveCronSchedule(string siteCode)
        {
            // Removes the site from both cron dictionaries if present; the schedule file is
            // deleted either way.
            if (cronSchduleManager.ContainsKey(siteCode))
            {
                cronSchduleManager.Remove(siteCode);
                Logger.Info("Cron Schedule is Expired. Delete schdule.:{0}", siteCode);
            }

            if (cronSchduleList.ContainsKey(siteCode))
            {
                cronSchduleList.Remove(siteCode);
            }

            LicenseUtil lic = new LicenseUtil();
            lic.RemoveScheduleFile(siteCode);
        }

        private void RemoveCronScheduleInfo(List<string> usingList)
        {
            // Null means no schedules are in use: everything is cleared, including the version
            // list and all saved scenario files, since the used-code list passed is empty.
            // Otherwise keys missing from usingList in either dictionary are collected once,
            // removed from both, and only the listed schedule files are kept.
            LicenseUtil lic = new LicenseUtil();
            if (usingList == null)
            {
                cronSchduleManager.Clear();
                cronSchduleList.Clear();
                lic.DeleteUnuseScenarioFile(new List<string>());
                list.Clear();
                Logger.Info("Use Scenario is None. Delete all Scenario info");
                return;
            }

            List<string> removeList = new List<string>();
            foreach (var key in cronSchduleManager.Keys)
            {
                if (!usingList.Contains(key))  //사용하지 않는 스케줄이면...
                {
                    if (!removeList.Contains(key))
                        removeList.Add(key);
                }
            }

            foreach (var key in cronSchduleList.Keys)
            {
                if (!usingList.Contains(key))  //사용하지 않는 스케줄이면...
                {
                    if (!removeList.Contains(key))
                        removeList.Add(key);
                }
            }

            foreach (var key in removeList)
            {
                if (cronSchduleManager.ContainsKey(key))
                    cronSchduleManager.Remove(key);
                if (cronSchduleList.ContainsKey(key))
                    cronSchduleList.Remove(key);
                Logger.Info("RemoveCronScheduleFile clear cronSchduleList not used : {0}", key);
            }

            lic.RemoveScheduleFile(usingList);
        }

        public void AddLocalScenario(CollectSiteWithTransactionV2 site)
        {
            // Insert or replace: the latest site object for a code always wins, and RunScheduler
            // uses it for local runs.
            var siteCode = site.site.site_code;

            if (localSite.ContainsKey(site.site.site_code))
            {
                localSite[siteCode] = site;
                return;
            }
            localSite.Add(siteCode, site);
        }

        public void RunLocalScenario(DateTime curDate, string imageDir)
        {
            // Local run for every registered cron entry. RunScheduler gets a null client, which
            // makes it take the site from localSite.
            foreach (var schedule in cronSchduleManager)
            {
                if (schedule.Value != null)
                {
                    Logger.Info("RunLocalScenario EnQ : {0}", schedule.Value.site_code.ToString());
                    RunScheduler(null, curDate, imageDir, schedule.Value.site_code.ToString(), filter_list);
                }
            }
        }

        private void ReadSIteLicense()
        {
            // Re-adds each license saved on the device through the same path as server licenses.
            LicenseUtil lic = new LicenseUtil();
            var licList = lic.ReadSIteLicense();

            foreach (var li in licList)
            {
                this.AddLicenseList(li);
            }

        }

        private void AddLicenseList(License license)
        {
            // Parses the license JSON and keys it by scenarioId. A known scenario is replaced and
            // re-saved only when its start or expiry date changed, with no MAC check. A new
            // scenario is stored only when its uxrobotMac equals this agent's key.
            var licInfoStr = license.originData;
            Logger.Info("jdoe debug licenseInfoDesc : {0}", licInfoStr);
            if (string.IsNullOrWhiteSpace(licInfoStr))
                return;

            LicenseInfo li = new LicenseInfo();
            li.inpupValueByJson(licInfoStr);
            LicenseUtil lic = new LicenseUtil();

            if (dicLicense.ContainsKey(li.scenarioId))
            {
                var old = dicLicense[li.scenarioId];
                if (old.expireDate != li.expireDate || old.startDate != li.startDate)
                {
                    Logger.Info("jdoe debug Modify LicenseList : {0} ", li.scenarioId);
                    dicLicense[li.scenarioId] = li;
                    licenseListForSigned[li.scenarioId] = license;
                    lic.WriteSiteLicense(li.scenarioId, license);
                }
                return;
            }
            Logger.Info("jdoe debug AddLicenseList : {0} ", li.scenarioId);
            if (li.uxrobotMac == GetMacAddress())
            {
                dicLicense.Add(li.scenarioId, li);
                licenseListForSigned.Add(li.scenarioId, license);
                lic.WriteSiteLicense(li.scenarioId, license);
            }
        }

        public void LoadScenarioFile()
        {
            // Rebuilds schedules from the LocalScenario folder. A scenario is used only when a
            // matching .botInfo file exists and both the scenario and its schedule can be read
            // with the saved version. Example: 1234.scenario needs 1234.botInfo in the same
            // folder. A folder that cannot be listed ends the method.
            var path = UserEnvironment.APP_DATA_BASE_DIR + "LocalScenario";
            Logger.Info("Start LoadScenarioFile ... ");

            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] files = null;

            try
            {
                files = di.GetFiles("*.scenario");
            }
            catch { return; }


            if (files != null && files.Length == 0)
                return;

            LicenseUtil lic = new LicenseUtil();

            for (var i = 0; i < files.Length; i++)
            {
                var sceanarioId = Path.GetFileNameWithoutExtension(files[i].FullName);
                var infoName = String.Format("{0}\\{1}.botInfo", path, sceanarioId);
                if (File.Exists(infoName))
                {
                    var timestamp = lic.ReadScenarioInfo(sceanarioId);
                    var site = lic.ReadScenarioFromLocalFile(files[i].FullName, timestamp);
                    if (site != null)
                    {
                        var schedule = lic.ReadScheduleFromLocalFile(sceanarioId, timestamp);
                        if (schedule != null)
                        {
                            Logger.Info("Load Local Scenario : {0} // {1}", site.site.site_code, schedule.cron_text);
                            // Codes already registered keep their current entries; saved files
                            // never overwrite them.
                            if (!cronSchduleList.ContainsKey(site.site.site_code))
                            {
                                cronSchduleList.Add(site.site.site_code, NCrontab.CrontabSchedule.Parse(schedule.cron_text));
                                cronSchduleManager.Add(site.site.site_code, schedule);
                                localSite.Add(site.site.site_code, site);
                            }
                        }
                    }
                }
            }
        }

        public void RunScheduler(QMSService qmsClient, DateTime curDate, string imageDir, string siteCode, site_scenario_schedule_filter[] skipFilterList, CollectSiteWithTransactionV2 site = null)
        {
            // A null client marks a local run that uses localSite and keeps the site's previous
            // CenterServerInfo.
            bool isLocalRun = false;
            if (qmsClient == null)
            {
                isLocalRun = true;
            }

            var scheduleStart = cronSchduleManager[siteCode].start_time;
            var scheduleEnd = cronSchduleManager[siteCode].end_time;
            // 1970-01-01 is the "no bound" marker. DateTime equality compares ticks only, so it
            // matches a UTC epoch value too. A start in the future or an end in the past skips the
            // site; a missing end is treated as one year ahead.
            var defaultTime = new DateTime?(new DateTime(1970, 1, 1, 0, 0, 0));

            //측정 기간 확인
            if ((scheduleStart != defaultTime && scheduleStart.HasValue && scheduleStart.Value > curDate.ToUniversalTime())
                || (scheduleEnd != defaultTime && scheduleEnd.HasValue && scheduleEnd.Value < curDate.ToUniversalTime()))
            {
                Logger.Info("This site does not fall under the measurement period. : [{0}][{1} ~ {2}]", siteCode, scheduleStart, scheduleEnd);
                return;
            }

            if (scheduleEnd == defaultTime)
            {
                scheduleEnd = curDate.AddYears(1).ToUniversalTime();
            }

            // Next cron occurrence after curDate, evaluated in local time and converted to UTC for
            // every comparison below.
            var startTime = cronSchduleList[siteCode].GetNextOccurrence(curDate.ToLocalTime());
            var startTime2 = startTime.ToUniversalTime();

            if (startTime2 > scheduleEnd)
            {
                Logger.Info("RunScheduler Check StartTime :: {0} // expired Time : {1} not Add Schedule", startTime2, scheduleEnd.Value);
                return;
            }

            // Processing passes UtcNow, so this conversion only matters for callers that pass
            // local time.
            if (curDate.Kind == DateTimeKind.Local)
            {
                curDate = curDate.ToUniversalTime();
            }

            // The occurrence after the scheduled start becomes ExpiredTime, which ClearOldProcess
            // uses to report scenarios still queued when their next run arrives.
            var expireTime = cronSchduleList[siteCode].GetNextOccurrence(startTime2.ToLocalTime(), curDate.AddYears(1)).ToUniversalTime();

            if (scheduleStart != defaultTime && startTime2 < curDate.ToUniversalTime())
            {
                Logger.Info("Your license has expired.. : [{0}][{1} ~ {2}]", siteCode, scheduleStart, scheduleEnd);
                return;
            }

            // Only a start within one minute of curDate is queued; later runs are picked up on a
            // later pass. Example, with local time equal to UTC: at 10:04:30 a five-minute cron
            // gives 10:05:00 and is queued, while an hourly cron gives 11:00 and is skipped.
            if (startTime2 > curDate.AddMinutes(1))
            {
                Logger.Info("RunScheduler Check StartTime :: {0} // {1} not Add Schedule", startTime2, curDate.AddMinutes(1));
                return;
            }

            // A matching skip filter due in the same minute suppresses this run.
            if (CheckFilterSchedule(curDate, skipFilterList, siteCode))
            {
                Logger.Info("Current Schedule is Filterd. {0}", siteCode);
                return;
            }

            CollectSiteWithTransactionV2 obj2 = null;
            if (!isLocalRun)
                obj2 = site;
            else obj2 = localSite[siteCode];

            if (obj2 != null)
            {
                obj2.input_time = startTime2;
                obj2.CenterServerInfo = (qmsClient == null) ? obj2.CenterServerInfo : qmsClient.ServerInfo;

                if (imageDir != null)
                {
                    obj2.ImagerDir = imageDir;
                }
                if (obj2.real_time_out != 0)
                {
                    // Retries are real_time_out divided by the site time-out, with a minimum of 2.
                    // Example: 300/60 gives 5, while 90/60 gives 1 and becomes 2; a zero
                    // real_time_out gives 2.
                    obj2.max_retry_count = (obj2.real_time_out / obj2.site.time_out) > 2 ? obj2.real_time_out / obj2.site.time_out : 2;
                }
                else
                {
                    obj2.max_retry_count = 2;
                }

                obj2.ExpiredTime = expireTime;

                // The site is registered with CollectStateManager before the delayed queueing
                // starts.
                CollectStateManager.instance.AddSiteInfo(obj2);
                if (obj2.site != null)
                {
                    Logger.Info("EnQ : Site[{0}], {1}", obj2.site.site_code, obj2.site.site_url);
                }
                SetScenarioSchedule(obj2, startTime2);
            }
        }

        private void SetScenarioSchedule(CollectSiteWithTransactionV2 site, DateTime startTime)
        {
            // Delay until the scheduled UTC start; a start already past is queued immediately.
            // Example: start 10:05:00 and now 10:04:31.5 give 28,500 ms.
            TimeSpan diff = startTime - DateTime.UtcNow;
            double diffTimeMs = diff.TotalMilliseconds;

            Logger.Info("SetScenarioSchedule now : {0} // ms : {1}", DateTime.Now, diffTimeMs);

            if (diffTimeMs < 0)
                diffTimeMs = 0;

            // One thread per queued scenario. It sleeps until the start, puts the scenario into
            // the MeasureListClient queue and updates the current scenario count from the process
            // table; failures are only logged.
            Thread trd = new Thread(
                delegate ()
                {
                    try
                    {
                        Thread.Sleep((int)diffTimeMs);
                        MeasureListClient.Getservice().SetScenario(site);
                        MeasureListClient.Getservice().GetCurrentScenarioCount = IEProcessManager.dicProcess.Count;
                    }
                    catch (Exception e)
                    {
                        Logger.Info("SetScenarioSchedule Trd Exception : {0} // ms : {1}", e.ToString(), diffTimeMs);
                    }
                });
            trd.SetApartmentState(ApartmentState.MTA);
            trd.Start();
        }

        private bool checkLicenseSign(string siteCode)
        {
            return true;
        }

        private void SetExpiredSite(CollectSiteWithTransactionV2 obj)
        {
            // Marks the result as status E, creating one with code 3 if there is none, and forces
            // sending; an end time is stamped only if none is set.
            if (obj.result == null)
                obj.result = new CollectedResult(obj, 3);
            obj.result.collectedStatus = "E";
            Logger.Info("fail set to scenario 67405 : {0}", obj.result == null);
            obj.result.sendForce = true;
            if (obj.result.endTime == 0)
                obj.result.SetEnd();
        }

        public void CheckBundleInfo(QMSService qmsclient)
        {
            // Sends this agent's name and resource version to the update check.
            // bSuccessBundleCheck is set only if the call returns without throwing, so Processing
            // retries hourly until it succeeds.
            var bundle_name = "ArgosUxRobotAgent";
            var bundle_version = Properties.Resources.VERSION.Trim();

            string clientVersion = null;

            try
            {
                ManagerAPIConverter.GetInstance.GetUpdateBundleInfo(qmsclient, bundle_version, bundle_name);

                bSuccessBundleCheck = true;
            }
            catch (Exception e) { Logger.Warning("CheckBundleInfo Fail Exception {0} , {1}", e.ToString(), clientVersion); }

        }

        private void RemoveManageProcessInfo(int pid)
        {
            // The process table is locked while the entry is removed and the scenario count is
            // refreshed, so both change together.
            TestRunList.instance.DeleteTestRunProcessID(pid);
            lock (IEProcessManager.dicProcess)
            {
                if (IEProcessManager.dicProcess.ContainsKey(pid))
                {
                    IEProcessManager.dicProcess.Remove(pid);
                    Logger.Info("Remove Process : {0}", pid);
                }
                MeasureListClient.Getservice().GetCurrentScenarioCount = IEProcessManager.dicProcess.Count;
            }
        }

        private bool CheckFilterSchedule(DateTime curDate, site_scenario_schedule_filter[] filterList, string siteCode)
        {
            // Returns true when any filter for this site code, or for code "0" which matches every
            // site, is within its period and has its next cron occurrence no later than one minute
            // after curDate. No filters or an empty array returns false.
            if (filterList == null)
                return false;

            if (filterList.Length == 0)
                return false;

            var defaultTime = new DateTime?(new DateTime(1970, 1, 1, 0, 0, 0));

            foreach (site_scenario_schedule_filter item1 in filterList)
            {
                if (item1 != null)
                {
                    if (item1.site_code.HasValue)
                    {
                        if (!item1.site_code.Value.ToString().Equals(siteCode) && !item1.site_code.Value.ToString().Equals("0"))
                            continue;

                        DateTime? start = item1.start_time;
                        // The same 1970 marker as in RunScheduler means "no bound": filters not
                        // yet started or already ended are skipped, and a missing end becomes one
                        // year ahead.
                        DateTime? end = item1.end_time;
                        //validation
                        if (start != defaultTime && start.HasValue)
                        {
                            if (start.Value > curDate.ToUniversalTime())
                                continue;
                        }
                        if (end != defaultTime && end.HasValue)
                        {
                            if (end.Value < curDate.ToUniversalTime())
                                continue;
                        }

                        if (end == defaultTime || !end.HasValue)
                        {
                            end = curDate.AddYears(1).ToUniversalTime();
                        }

                        var schduler = NCrontab.CrontabSchedule.Parse(item1.cron_text);
                        var startTime = schduler.GetNextOccurrence(curDate.ToLocalTime(), end.Value.ToLocalTime()).ToUniversalTime();

                        if (curDate.Kind == System.DateTimeKind.Local)
                        {
                            curDate = curDate.ToUniversalTime();
                        }

                        // curDate, once converted to UTC above, stays UTC for the remaining
                        // filters in the loop.
                        var startTime1 = schduler.GetNextOccurrence(startTime.ToLocalTime(), curDate.AddYears(1)).ToUniversalTime();

                        //played time check
                        if (start != defaultTime && startTime < curDate.ToUniversalTime())
                            continue;

                        // A due occurrence within the next minute means the schedule is filtered;
                        // the first such filter ends the search.
                        if (startTime <= curDate.AddMinutes(1))
                        {
                            Logger.Info("CheckFilterSchedule :: Schedule is Filtered : {0} // {1}", item1.cron_text, startTime);
                            return true;
                        }


                    }

                }
            }
            return false;
        }

        private void LoadFilterList()
        {
            
            LicenseUtil lic = new LicenseUtil();
            // Replaces the filters with the saved copy, which may be null, and logs each one
            // loaded.
            filter_list = lic.ReadFilterListInfo();
            if (filter_list != null)
            {
                foreach (var si in filter_list)
                {
                    Logger.Info("Load Filter List : site_code({0}) / {1} / {2} / {3}", si.site_code, si.cron_text, si.start_time, si.end_time);
                }
            }
        }

        private long GetUnixTimeStampMs(DateTime utcDateTime)
        {
            // Milliseconds since the Unix epoch, truncated toward zero. Example: 1970-01-01
            // 00:00:01.5 UTC gives 1500.
            return (long)utcDateTime.Subtract(UnixStandardStartTime).TotalMilliseconds;
        }
    }
}
