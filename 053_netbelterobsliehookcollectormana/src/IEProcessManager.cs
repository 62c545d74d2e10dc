/*
 * Supervises the agent processes that run measurement scenarios. StartManager launches a
 * background loop that wakes every ProcessManagerInterval ms. Each cycle it kills agent processes
 * that are untracked or over the allowed count, drops tracked ones that have exited or stopped
 * sending alive notices, and starts at most one new agent when scenarios are queued, no test run
 * is active and nothing is tracked. The static dicProcess table, keyed by pid, is shared by that
 * loop and by static entry points that other code calls to refresh alive times, change idle
 * intervals or replace a killed process. Each start records the peeked scenario and pid in
 * lastInfo, so an idle kill soon after start can ask the measure list to retry that site. Most
 * table changes are mirrored into the measure list client's current scenario count.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

using net.beltero.bsl.utils;
using net.beltero.bsl.collector;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.measurelistmanager.v3;

namespace net.beltero.bsl.iehookcollector.manager
{
    public class IEProcessManager
    {
        /// <summary>
        /// Executable name used both to launch agents and to find them by name for listing and
        /// killing. The constructor and SetMultiVersionProcessManagement replace it, so later scans
        /// look for whichever name was set last.
        /// </summary>
        public static string agentProcessName = UserEnvironment.getArgosAgentProcessName(UserEnvironment.ARGOS_VERSION);
        private static int TempID = 0;
        /// <summary>
        /// Tracked agents keyed by pid. Code that changes the table locks on the dictionary itself,
        /// and each ExtendProcessInfo carries the alive timestamp, idle interval and ignore flag
        /// that KillIdleProcess reads.
        /// </summary>
        public static Dictionary<int, ExtendProcessInfo> dicProcess = new Dictionary<int, ExtendProcessInfo>();
        /// <summary>
        /// Owner names passed with the agent name to every by-name listing or kill of agent
        /// processes; StartManager fills it.
        /// </summary>
        public static List<string> ownerNames = new List<string>();
        /// <summary>
        /// Allowed agent count used by KillOverCountOldProcess. Run copies ProcessCount into it
        /// each cycle only after the sweep of tracked processes, so it holds 0 until the first
        /// cycle reaches that point.
        /// </summary>
        private static int g_CurrentProcessCount = 0;

        private static String g_AgentProcessBasePath = null;

        private Thread procManager = null;
        /// <summary>
        /// Set by StopManager. Run checks it only at the top of a cycle, so a cycle already under
        /// way runs to its end first.
        /// </summary>
        private bool isStopThread = false;

        /// <summary>
        /// When false, KillIdleProcess never reports a process as idle, so Run's sweep removes only
        /// exited or vanished processes.
        /// </summary>
        public bool isIdleKill = true;

        /// <summary>
        /// IEStart caps each start at one process, so this value acts mainly as the limit that
        /// KillOverCountOldProcess enforces.
        /// </summary>
        public int ProcessCount = 4; //maximum process count
        public int ProcessManagerInterval = 60000; //60sec

        /// <summary>
        /// Both values are static, so a second instance changes the path and name for every
        /// instance. A null name keeps the value derived from UserEnvironment.ARGOS_VERSION.
        /// </summary>
        public IEProcessManager(String AgentProcessBasePath, String agentProcessName)
        {
            g_AgentProcessBasePath = AgentProcessBasePath;
            if (agentProcessName != null) IEProcessManager.agentProcessName = agentProcessName;
        }

        public bool isAlive()
        {
            if (procManager != null && procManager.IsAlive) return true;
            return false;
        }

        public String GetStateString()
        {
            return String.Format("ExtendProcessInfo List : {0}", dicProcess.Count);
        }

        /// <summary>
        /// Order matters: stale agent processes are killed and the table is emptied before the loop
        /// thread starts, so the first cycle begins with nothing tracked. As a background thread,
        /// the loop does not keep the host process alive.
        /// </summary>
        public void StartManager(int nProcessCount, int managerInterval)
        {
            this.ProcessCount = nProcessCount;
            this.ProcessManagerInterval = managerInterval;

            ownerNames.Add("argos");
            ownerNames.Add("probeadmin");
            ProcessManager.KillProcessByName(IEProcessManager.agentProcessName, ownerNames);
            lock (dicProcess)
            {
                dicProcess.Clear();
            }

            procManager = new Thread(Run);
            procManager.IsBackground = true;
            procManager.Start();
        }

        /// <summary>
        /// The flag is set before the interrupt, so when the interrupt cuts Run's sleep short the
        /// loop sees the flag at its next check and exits. This method does not wait for the thread
        /// to end.
        /// </summary>
        public void StopManager()
        {
            try
            {
                if (procManager != null && procManager.IsAlive)
                {
                    isStopThread = true;
                    procManager.Interrupt();
                }
            }
            catch (Exception ex)
            {
                Logger.Info("Stop IE Process Manage Failed!!! : {0}", ex.ToString());
            }
        }
        /// <summary>
        /// Each cycle removes untracked and surplus agents, sweeps the table, may start one agent,
        /// enforces the count again and then sleeps. Exceptions inside a cycle are logged and the
        /// loop goes on; only the stop flag ends it.
        /// </summary>
        public void Run()
        {
            Logger.Info("1100. Start Process Manager");

            int CurrentInterval = ProcessManagerInterval;

            while(true)
            {
                if (isStopThread)
                {
                    break;
                }

                // Re-read each cycle so that a changed ProcessManagerInterval applies from the
                // next sleep.
                CurrentInterval = this.ProcessManagerInterval;         
                KillGabageProcess();
                KillOverCountOldProcess();

                try
                {
                    // Ids are collected here and removed after the foreach, because a Dictionary
                    // cannot be modified while it is being enumerated.
                    List<int> removeProcesses = new List<int>();

                    lock (dicProcess)
                    {
                        foreach (var pair in dicProcess)
                        {
                            ExtendProcessInfo epinfo = pair.Value;

                            try
                            {
                                // When no process has this id, or the process state cannot be
                                // read, the handlers below mark the entry for removal.
                                using (Process pr = Process.GetProcessById(epinfo.id))
                                {
                                    pr.Refresh();

                                    bool bIdleProc=false;
                                    // Because of short-circuiting, KillIdleProcess runs only for
                                    // processes still alive, and bIdleProc stays false for one
                                    // that exited. That is how the branches below tell an idle
                                    // kill from a normal exit.
                                    if (pr.HasExited == true || (bIdleProc = KillIdleProcess(epinfo))) // true if idle process was killed
                                    {
                                        removeProcesses.Add(epinfo.id);
                                        // An idle kill of the on-demand scenario's process is
                                        // reported upstream as a failed collection result, and the
                                        // on-demand scenario is cleared. ondemandScenarioPid
                                        // becomes -1 only when a fail result was available.
                                        if (epinfo.id == ondemandScenarioPid && bIdleProc)
                                        {
                                            WebCollectedResult fail_result
                                                = MeasureListClient.Getservice(false, false).GetOndemandFailResultData();
                                            if (fail_result != null)
                                            {
                                                QMSService.GetQmsMainClient().informCollectResult(fail_result);
                                                Logger.Info("Ondemand Scenario is Missing. : site_code({0})", fail_result.mainResult.site_code);
                                                MeasureListClient.Getservice(false, false).SetOndemandScenario(null);
                                                MeasureListClient.Getservice(false, false).OndemandMissingString = string.Format("{0} is MIssing", MeasureListClient.Getservice(false, false).GetOndemandScenarioName());
                                                ondemandScenarioPid = -1;
                                            }
                                            // The status message is posted even without a fail
                                            // result, with a null scenario id in its text.
                                            PamStatusReporting.PamStautsReporting.SetPamStatusData(string.Format("Ondemand Scenario is Missing. : scenario_id({0})", fail_result == null ? null : (object)fail_result.mainResult.site_code), true);
                                        }
                                        else if (bIdleProc)
                                        {
                                            PamStatusReporting.PamStautsReporting.SetPamStatusData(string.Format("Scenario is Missing."), true);
                                        }
                                    }

                                }
                            }
                            catch (InvalidOperationException)
                            {
                                removeProcesses.Add(epinfo.id);                                
                            }
                            catch (ArgumentException)
                            {
                                removeProcesses.Add(epinfo.id);
                                Logger.Info("Process Find Failed : {0} set to removed", epinfo.id);
                            }
                        }

                        // Each removed id is logged with its site code and handed to
                        // CollectStateManager. It is killed if still running, and only then
                        // dropped from the table and from the published count.
                        for (int i = 0; i < removeProcesses.Count; i++)
                        {
                            Logger.Info("Killed ({0}) - {1}", removeProcesses[i], CollectStateManager.instance.GetSiteCode(removeProcesses[i]));

                            CollectStateManager.instance.SendRetryNewQueue(removeProcesses[i]);

                            ExtendProcessInfo epinfo = dicProcess[removeProcesses[i]];

                            try
                            {
                                using (Process pr = Process.GetProcessById(removeProcesses[i]))
                                {
                                    if (pr != null)
                                    {
                                        // A nonzero id returned by KillProcessByProcess is
                                        // forwarded to CommandManager.SendKillSelf; 0 skips that
                                        // message.
                                        int procid = ProcessManager.KillProcessByProcess(pr, true);
                                        if (procid != 0) CommandManager.SendKillSelf(procid);
                                    }
                                }
                            }
                            catch (ArgumentException)
                            {
                                // The process was already gone; the entry is still removed below.
                                Logger.Info("Already Killed ({0}) ", removeProcesses[i]);
                            }

                            dicProcess.Remove(removeProcesses[i]);
                            MeasureListClient.Getservice(false, false).GetCurrentScenarioCount = dicProcess.Count;
                        }
                    }

                    String arguments = "";
                    g_CurrentProcessCount = ProcessCount;

                    // A start happens only when scenarios are waiting, no test run is active and
                    // the table is empty. With ProcessCount 4 and nothing tracked, the request is
                    // 4 - 0 = 4, which IEStart reduces to one.
                    if (MeasureListClient.Getservice(false, false).GetScenarioCount() > 0 && TestRunList.instance.GetTestRunCount() == 0 && dicProcess.Count == 0)
                    {
                       IEStart(g_CurrentProcessCount - dicProcess.Count, arguments);  
                    }

                    // Runs again after a possible start, so the limit, now set from ProcessCount,
                    // also covers agents started this cycle.
                    KillOverCountOldProcess();
                }  
                catch (Exception e)
                {
                    Logger.Error(e.ToString());
                }                  
                finally
                {
                    try
                    {
                        // Uses the interval read at the start of the cycle. An interrupt from
                        // StopManager ends the sleep early, and swallowing the exception lets the
                        // loop reach its stop check.
                        Thread.Sleep(CurrentInterval);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Kills every agent by name and the configured ActiveX processes without touching
        /// dicProcess. Run's sweep removes those entries once it finds the processes gone.
        /// </summary>
        public static void ForcedKillIEProcess()
        {
            ProcessManager.KillProcessByName(IEProcessManager.agentProcessName, ownerNames);
            KillActiveXProcess();
        }


        /// <summary>
        /// Kills the oldest agents while more run than g_CurrentProcessCount, untracking each one.
        /// The whole pass holds the table lock, so a start cannot register a process midway.
        /// </summary>
        public void KillOverCountOldProcess()
        {
            try
            {
                lock (dicProcess)
                {
                    List<Process> plist = ProcessManager.GetProcessListByName(IEProcessManager.agentProcessName, ownerNames);

                    if (plist != null && plist.Count > g_CurrentProcessCount)
                    {
                        // Keyed by start time, so enumeration runs from oldest to newest.
                        SortedDictionary<DateTime, Process> sortProcessList = new SortedDictionary<DateTime, Process>();

                        foreach (Process p in plist)
                        {
                            try
                            {
                                // Add throws both when StartTime cannot be read and when two
                                // processes share a start time. Either way the process is
                                // untracked and killed at once.
                                sortProcessList.Add(p.StartTime, p);
                            }
                            catch (Exception)
                            {
                                // start time don't exist
                                dicProcess.Remove(p.Id);
                                MeasureListClient.Getservice(false, false).GetCurrentScenarioCount = dicProcess.Count;

                                int procid = ProcessManager.KillProcessByProcess(p, true);
                                if (procid != 0) CommandManager.SendKillSelf(procid);
                                if (p != null)
                                    p.Dispose();
                            }
                        }

                        int noCount = 0;
                        // Walks a copy of the keys because the loop body writes into
                        // sortProcessList.
                        foreach (DateTime startTime in new List<DateTime>(sortProcessList.Keys))
                        {
                            int id = sortProcessList[startTime].Id;

                            dicProcess.Remove(id);
                            MeasureListClient.Getservice(false, false).GetCurrentScenarioCount = dicProcess.Count;

                            int procid = ProcessManager.KillProcessByProcess(sortProcessList[startTime], true);
                            if (procid != 0) CommandManager.SendKillSelf(procid);
                            sortProcessList[startTime].Dispose();
                            sortProcessList[startTime] = null;

                            // With 6 running and a limit of 4 it kills the 2 oldest.
                            if (++noCount >= (plist.Count - g_CurrentProcessCount) ) break;
                        }
                    }
                }
            }
            catch(System.ComponentModel.Win32Exception we)
            {
                Logger.Error("KillOverCountOldProcess : {0} ErrorCode {1}, NativeErrorCode {2}", we.ToString(), we.ErrorCode, we.NativeErrorCode);
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Kills agent processes found by name that are not in dicProcess. Processes younger than
        /// 10000 ms are spared so a just-launched agent has time to be added to the table. One
        /// started 4 s ago is skipped now and killed in a later cycle if still untracked.
        /// </summary>
        public void KillGabageProcess()
        {
            try
            {
                lock (dicProcess)
                {
                    List<Process> plist = ProcessManager.GetProcessListByName(IEProcessManager.agentProcessName, ownerNames);
                    if (plist != null)
                    {
                        foreach (Process p in plist)
                        {
                            if (!dicProcess.ContainsKey(p.Id))
                            {
                                if (DateTime.Now.Subtract(p.StartTime).TotalMilliseconds < 10000)
                                    continue;
                                Logger.Info("41.Gabage Process Kill : {0}", p.Id);
                                int procid = ProcessManager.KillProcessByProcess(p, true);
                                if (procid != 0) CommandManager.SendKillSelf(procid);
                            }

                            p.Dispose();
                        }
                    }
                }
            }
            catch (System.ComponentModel.Win32Exception we)
            {
                Logger.Error("KillGabageProcess : {0} ErrorCode{1}, NativeErrorCode{2}", we.ToString(), we.ErrorCode, we.NativeErrorCode);
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Returns true only when the process was judged idle and a kill was attempted. Idle means
        /// more ms have passed since the last alive notice than its interval: aliveTime 1000000 and
        /// aliveInterval 30000 make it idle once TickCount passes 1030000. bIgnore postpones the
        /// kill without resetting that clock, so the kill comes on the first cycle after the flag
        /// is cleared.
        /// </summary>
        public bool KillIdleProcess(ExtendProcessInfo epinfo)
        {
            if (!isIdleKill) return false;

            if (Environment.TickCount - epinfo.aliveTime > epinfo.aliveInterval)
            {
                if (epinfo.bIgnore)
                {
                    Logger.Info("Plugin Operation in progress... , Not Process Kill : {0}", epinfo.id);
                    return false;
                }
                Logger.Info("41. IDLE Process Kill : {0}", epinfo.id);
                // If the process is already gone, GetProcessById throws ArgumentException, which
                // Run catches and treats as removal.
                using (Process pr = Process.GetProcessById(epinfo.id))
                {
                    int procid = ProcessManager.KillProcessByProcess(pr, true);
                    if (procid != 0) CommandManager.SendKillSelf(procid);
                }

                // The site goes back to the top of the queue only when the killed pid is the last
                // one started, it started under 60 s ago and fewer than two retries were granted.
                // The count grows only if the measure list accepted the retry.
                if(lastInfo.IsRetry(epinfo.id))
                {
                    if(MeasureListClient.Getservice(false, false).SetScenarioMostTopRetry(lastInfo.siteInfo))
                    {
                        lastInfo.IncreaseRetryCount();
                    }
                }
                
                return true;
            }

            return false;
        }

        public int GetProcessCount()
        {
            return dicProcess.Count;
        }
        private static List<String> activeKillProcessList = new List<string>();
        /// <summary>
        /// Replaces the whole list of extra process names killed alongside agents; a null array
        /// makes AddRange throw ArgumentNullException.
        /// </summary>
        public static void SetActiveXProcessList(string[] list)
        {
            activeKillProcessList.Clear();
            activeKillProcessList.AddRange(list);
        }

        /// <summary>
        /// Does nothing when the list is empty or its first entry is null. Otherwise it kills each
        /// name with the overload that takes no owner list.
        /// </summary>
        public static void KillActiveXProcess()
        {
            if (activeKillProcessList != null && activeKillProcessList.Count > 0 && activeKillProcessList[0] != null)
            {

                foreach (String proc in activeKillProcessList)
                {
                    ProcessManager.KillProcessByName(proc);
                }
            }
        }

        /// <summary>
        /// If the pid is tracked, its process is killed, with any error ignored, and it is
        /// untracked. ActiveX processes are killed, and a replacement is started only if the table
        /// is then empty and Run's start conditions hold; an untracked pid still leads to the start
        /// check.
        /// </summary>
        public static void DeleteKilledProcessAndStart(int processID, string arguments)
        {
            lock (dicProcess)
            {

                if (dicProcess.ContainsKey(processID))
                {
                    try
                    {
                        using (Process p = Process.GetProcessById(processID))
                        {
                            int procid = ProcessManager.KillProcessByProcess(p, true);
                            if (procid != 0) CommandManager.SendKillSelf(procid);
                        } 
                    }
                    catch { }
                    dicProcess.Remove(processID);
                    MeasureListClient.Getservice(false, false).GetCurrentScenarioCount = dicProcess.Count;
                }

            }

            if (dicProcess.Count == 0)
            {
                KillActiveXProcess();
            }

            if (MeasureListClient.Getservice(false, false).GetScenarioCount() > 0 && TestRunList.instance.GetTestRunCount() == 0 && dicProcess.Count == 0) IEStartOne(arguments);
        }

        /// <summary>
        /// process 생성후 일정 시간 이내로 alive 통보가 오지 않으면 죽인다.
        /// msg.bIgnore == true 이면 idle process kill 안한다.
        /// </summary>
        public static void SetIEAliveTime(int processID)
        {
            lock (dicProcess)
            {
                // Untracked ids are ignored. The TickCount stored here is the point from which
                // KillIdleProcess measures idleness.
                if (dicProcess.ContainsKey(processID))
                {
                    ExtendProcessInfo ep = dicProcess[processID];

                    if (ep != null)
                        ep.aliveTime = Environment.TickCount;
                }
            }
        }

        /// <summary>
        /// Intervals under 5000 ms are raised, so 2000 becomes 5000. Because bIgnore defaults to
        /// false, a call without it also clears an earlier ignore flag. Untracked ids are ignored.
        /// </summary>
        public static void SetIEAliveInterval(int processID, int interval, bool bIgnore = false)
        {
            lock (dicProcess)
            {
                if (dicProcess.ContainsKey(processID))
                {
                    ExtendProcessInfo ep = dicProcess[processID];
                    if (ep != null)
                    {
                        if (interval < 5000)
                            interval = 5000;

                        ep.aliveInterval = interval;
                        ep.bIgnore = bIgnore;
                    }
                }
            }
        }

        /// <summary>
        /// Launches one agent and tracks it. The agent name and version are first taken from the
        /// next queued scenario, so the name used here and by later scans follows that scenario's
        /// version. Snapshot probes, foreground probes and V3 scenarios start through
        /// ProcessStarter, others through Process.Start. Either way, the new pid enters dicProcess
        /// with its alive time set to now.
        /// </summary>
        private static bool IEStartOneOriginal(String arguments)
        {
            ArgosRegistry.DeleteInjectAppDLL();

            ExtendProcessInfo epinfo = new ExtendProcessInfo();

            SetMultiVersionProcessManagement();

            int processID = 0;
            if (UserEnvironment.IS_SNAPSHOT_PROBE || UserEnvironment.IS_FOREGROUND_PROBE || argosScenarioVersion == UserEnvironment.ArgosScenarioVersion.V3)
            {
                if (UserEnvironment.IS_SNAPSHOT_PROBE)
                {
                    // For snapshot probes the helper is launched only when no process of that name
                    // is running; handles found are just disposed.
                    Process[] procList = Process.GetProcessesByName("ArgosUxRobotRenderViewHelper");
                    if (procList == null || procList.Length == 0)
                    {
                        ProcessStarter starter = new ProcessStarter("ArgosUxRobotRenderViewHelper.exe", g_AgentProcessBasePath + "ArgosUxRobotRenderViewHelper.exe", "");
                        starter.Run("");
                    }
                    else
                    {
                        foreach (Process p in procList)
                        {
                            p.Dispose();
                        }
                    }
                }
                using (ProcessStarter pstarter = new ProcessStarter(agentProcessName, g_AgentProcessBasePath + agentProcessName, arguments))
                {
                    CollectSiteWithTransactionV2 site = MeasureListClient.Getservice(false, false).PeekScenario();
                    processID = pstarter.RunNew(UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\");
                    // lastInfo records the start even when RunNew returns 0. A 0 pid then returns
                    // false before anything is tracked.
                    lastInfo.AddInfo(site, processID);
                 

                    if (processID == 0) return false;
                }
            }
            else 
            {
                ProcessStartInfo pinfo = new ProcessStartInfo(g_AgentProcessBasePath + agentProcessName);
                pinfo.Arguments = arguments;
                pinfo.WorkingDirectory = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\";
                using (Process p = new Process())
                {
                    p.StartInfo = pinfo;
                    p.Start();
                    processID = p.Id;
                }
            }

            epinfo.aliveTime = Environment.TickCount;
            epinfo.id = processID;

            lock (dicProcess)
            {
                // Add throws ArgumentException if this pid is already tracked, and the exception
                // reaches the caller.
                dicProcess.Add(epinfo.id, epinfo);
                Logger.Info("Create Process : {0}", epinfo.id);
                MeasureListClient.Getservice(false, false).GetCurrentScenarioCount = dicProcess.Count;
                return true;
            }
            
        }
        
        /// <summary>
        /// Does nothing when the queue is empty, leaving the previous name and version in place.
        /// </summary>
        private static void SetMultiVersionProcessManagement()
        {
            CollectSiteWithTransactionV2 peek = MeasureListClient.Getservice(false, false).PeekScenario();
            if (peek != null)
            {
                {
                    agentProcessName = UserEnvironment.getArgosAgentProcessName(peek.site.scenario_version);
                    argosScenarioVersion = peek.site.scenario_version;
                }
            }
        }

        /// <summary>
        /// Version of the scenario peeked at the last start; compared with V3 to choose the launch
        /// path.
        /// </summary>
        public static string argosScenarioVersion = UserEnvironment.ARGOS_VERSION;
        
        private static bool bIEStartCommandUsing = false;
        /// <summary>
        /// A call made while another start is under way logs and returns false instead of starting
        /// a second agent. The finally clears the flag even when the start throws.
        /// </summary>
        public static bool IEStartOne(String arguments)
        {
            if (bIEStartCommandUsing)
            {
                Logger.Info("IEStartOne :: Already Start");
                return false;
            }
            bIEStartCommandUsing = true;
            try
            {
                return IEStartOneOriginal(arguments);
            }
            finally
            {
                bIEStartCommandUsing = false;
            }
            
        }

        /// <summary>
        /// Starts at most one agent whatever nProcess is, so 4 becomes 1, and 0 or less starts
        /// none. Each start is followed by a 1 s pause, and exceptions are logged rather than
        /// passed to Run.
        /// </summary>
        public void IEStart(int nProcess, String arguments)
        {
            try
            {
                if(nProcess >1)
                {
                    nProcess = 1;
                }
                for (int i = 0; i < nProcess; i++)
                {
                    IEStartOne(arguments);

                    Thread.Sleep(1000);
                }

            }
            catch (Exception e)
            {
                Logger.Error("IEStart : {0}", e.ToString());
            }
        }

        /// <summary>
        /// Pid of the process running the on-demand scenario. Run compares idle-killed processes
        /// against it and sets it to -1 once their failure has been reported.
        /// </summary>
        public static int ondemandScenarioPid = 0;
        /// <summary>
        /// Holds only the most recent start, so retry decisions apply to that process alone.
        /// </summary>
        private static LastRunScenarioInfo lastInfo = new LastRunScenarioInfo();
    }

    /// <summary>
    /// Remembers the site and pid of the latest agent start, and decides whether an idle kill of
    /// that pid may retry the site.
    /// </summary>
    public class LastRunScenarioInfo
    {
        public CollectSiteWithTransactionV2 siteInfo;
        public int pid;
        public Stopwatch sw;
        private int retry_count = 0;
        
        public void AddInfo(CollectSiteWithTransactionV2 site, int processId)
        {
            // Site codes are compared with null propagation, so two null sites count as the same
            // site and keep the retry count.
            if (siteInfo?.site?.site_code != site?.site?.site_code) retry_count = 0;
            siteInfo = site;
            pid = processId;
            // Restarting the stopwatch on each start sets the 60 s retry window; the retry count
            // starts again when another site is started.
            sw = Stopwatch.StartNew();
        }

        private int max_available_ms_to_retry = 60000;
        /// <summary>
        /// With the same pid, 40000 ms since start and one retry granted, this returns true. A
        /// second granted retry, 60000 ms or more elapsed, or a different pid returns false.
        /// </summary>
        public bool IsRetry(int processId) //이시간이 넘으면 너무 오래된 정보이니 retrun false
        {
            if (pid != processId)
            {
                Logger.Info("LastRunScenarioInfo IsRetry not equal pid : lastinfo({0}) / inputId({1})", pid, processId);
                return false;
            }

            long elapsedMilliseconds = sw.ElapsedMilliseconds;
            if ( retry_count >= max_retry_count)
            {
                return false;
            }

            if (max_available_ms_to_retry > elapsedMilliseconds)
            {
                return true;
            }

            return false;
        }

        private int max_retry_count = 2;
        public void IncreaseRetryCount()
        {
            retry_count++;
            Logger.Info("IncreaseRetryCount : {0}", retry_count);
        }
    }
}
