using net.beltero.bsl.utils;
using System;
using net.beltero.bsl.collector.webclient;
using System.IO;
using net.beltero.bsl.measurelistmanager.v3;

namespace net.beltero.bsl.iehookcollector.manager
{
    /// <summary>
    /// Receives command messages from measurement processes and keeps IEProcessManager.dicProcess
    /// in step with the processes that are running.
    /// </summary>
    [Serializable]
    public class CommandManager
    {
        private const int KILL_SELF_COMMAND = 128;
        private const int MEASURE_COMPLETE_COMMAND = 512;

        public TimeSpan ts = new TimeSpan(0, 0, 15);

        /// <summary>
        /// Static, so one registered handler serves every instance; measure-complete commands have
        /// no effect until it is set.
        /// </summary>
        static CallbackMeasureComplete callback;

        public CommandManager()
        {
        }

        public void StartThread()
        {
            // The receiver is registered before the empty CommandItem is published, so any reply
            // to that publish can reach Processing.
            MeasureListClient.AddCommandMessageReceiver(new CommandItemArrivedEvent(Processing));

            MeasureListClient.Getservice(false, false).PublishCommandMessage(new net.beltero.bsl.collector.webclient.CommandItem());
        }

        public static void SetCallbackMeasureCompleteEvent(CallbackMeasureComplete callbackMethed)
        {
            callback = callbackMethed;
        }

        public static void SendKillSelf(int processid)
        {
            try
            {
                CommandItem command = new CommandItem();
                command.ProcessID = processid;
                command.CommandType = KILL_SELF_COMMAND;
                // Failures are only logged, so a caller cannot tell whether the kill command was
                // delivered.
                AgentManagerFacade.ClientInstance().SendAgentCommand(processid, command);
            }
            catch (Exception ex)
            {
                Logger.Warning ("SendKillSelf Fail : " + ex.ToString());
            }
        }

        private void AddManageProcessInfo(int pid)
        {
            ExtendProcessInfo p = new ExtendProcessInfo();

            // TickCount is an int in milliseconds that wraps after about 24.9 days; it is widened
            // into the long aliveTime here.
            p.aliveTime = Environment.TickCount;
            p.id = pid;            

            lock (IEProcessManager.dicProcess)
            {
                // A duplicate pid keeps its first entry and aliveTime, and the scenario count is
                // left as it was.
                if (!IEProcessManager.dicProcess.ContainsKey(p.id))
                {
                    IEProcessManager.dicProcess.Add(p.id, p);

                    Logger.Info("Add Process : {0}", p.id);

                    MeasureListClient.Getservice(false, false).GetCurrentScenarioCount = IEProcessManager.dicProcess.Count;
                }
            }
        }

        private void RemoveManageProcessInfo(int pid)
        {
            lock (IEProcessManager.dicProcess)
            {
                if (IEProcessManager.dicProcess.ContainsKey(pid))
                {
                    IEProcessManager.dicProcess.Remove(pid);

                    Logger.Info("Remove Process : {0}", pid);
                }

                // The count is republished even when the pid was absent, so the service always
                // sees the current size.
                MeasureListClient.Getservice(false, false).GetCurrentScenarioCount = IEProcessManager.dicProcess.Count;
            }
        }

        public void  Processing(CommandItem command)
        {
            try
            {
                int iCmdType = command.CommandType;

                // CommandType is a bit set, but only the first matching branch runs, so the order
                // of these tests decides priority when several bits are set.
                if ((iCmdType & (int)CommandItem.COMMAND_TYPE.IE_ALIVE) > 0)
                {
                    IEProcessManager.SetIEAliveTime(command.ProcessID);
                }
                else if ((iCmdType & (int)CommandItem.COMMAND_TYPE.DELETE_TEMP) > 0)
                {
                    Logger.Info("Command : DeleteTemp Internet Temp Files : Start");
                    IEProcessManager.SetIEAliveTime(command.ProcessID);
                }
                else if ((iCmdType & (int)CommandItem.COMMAND_TYPE.RESERVED) > 0)
                {
                    IEProcessManager.SetIEAliveTime(command.ProcessID);
                }
                else if ((iCmdType & (int)CommandItem.COMMAND_TYPE.SLEEP) > 0)
                {
                }
                else if ((iCmdType & (int)CommandItem.COMMAND_TYPE.SET_ALIVE) > 0)
                {
                    bool bIgnore = false;
                    // Matches "ignore" without regard to case; any other text leaves bIgnore
                    // false.
                    if (!string.IsNullOrWhiteSpace(command.strValue) && command.strValue.ToLower().Equals("ignore"))
                    {
                        bIgnore = true;
                    }
                    
                    IEProcessManager.SetIEAliveInterval(command.ProcessID, command.intValue, bIgnore);
                }
                else if ((iCmdType & (int)CommandItem.COMMAND_TYPE.KILLED_PROCESS_AND_START) > 0)
                {
                    IEProcessManager.DeleteKilledProcessAndStart(command.ProcessID, command.strValue);
                }
                else if ((iCmdType & (int)CommandItem.COMMAND_TYPE.DELETE_OLD_LOG) > 0)
                {
                    FileManager.DeleteOldestFolder(new DirectoryInfo(UserEnvironment.CAPTURE_BASE_FULL_PATH));
                    FileManager.DeleteOldestFolder(new DirectoryInfo(UserEnvironment.WEBSITEMONITOR_LOG_FULL_PATH));
                }
                else if ((iCmdType & MEASURE_COMPLETE_COMMAND) > 0)
                {
                    // With no callback registered, the test-run entry and the managed process
                    // entry are both kept.
                    if (callback != null)
                    {
                        callback(command.ProcessID, command.strValue);

                        TestRunList.instance.DeleteTestRunProcessID(command.ProcessID);
                        RemoveManageProcessInfo(command.ProcessID);
                    }
                }
                else if ((iCmdType & (int)CommandItem.COMMAND_TYPE.START_MEASURE_SITE) > 0)
                {
                    Logger.Info("START_MEASURE_SITE Command Receive : {0} // {1} // {2}", command.ProcessID, command.strValue, command.intValue);
                    
                    if (command.strValue == null)
                        return;

                    if (command.strValue.Contains("test_run") == true)
                    {
                        // A test run is tracked only while no other process is managed; otherwise
                        // it is logged and nothing is recorded.
                        if (IEProcessManager.dicProcess.Count > 0)
                        {
                            Logger.Info("CUrrent Schedule scenario ing..");
                        }
                        else
                        {
                            TestRunList.instance.AddTestRunProcessID(command.ProcessID);
                            AddManageProcessInfo(command.ProcessID);
                        }
                    }
                    else if (command.strValue.Contains("shortcut") == true)
                    {
                        Logger.Info("shortcut Scenario Run. Pid : {0}", command.ProcessID);
                        IEProcessManager.ondemandScenarioPid = command.ProcessID;
                        AddManageProcessInfo(command.ProcessID);
                    }
                    else if (command.strValue.Contains("--license_check") == true)
                    {
                        Logger.Info("Exe Scenario Run. : {0}", command.ProcessID);
                        AddManageProcessInfo(command.ProcessID);
                    }
                    else if (command.strValue.Contains("ebot") == true)
                    {
                        Logger.Info("ebot Scenario Run. : {0}", command.ProcessID);
                        AddManageProcessInfo(command.ProcessID);
                    }
                    else if(command.intValue != 0)
                    {
                        DateTime dt = DateTime.UtcNow;
                        if (string.IsNullOrWhiteSpace(command.strValue) == false &&
                            DateTime.TryParse(command.strValue, out dt) == false)
                        {
                            // TryParse sets dt to DateTime.MinValue on failure, so the current UTC
                            // time has to be restored here.
                            dt = DateTime.UtcNow;
                            Logger.Info("Input Time Convert Failed : {0}", command.strValue);
                        }

                        CollectStateManager.instance.AddCollectingInfo(command.ProcessID, new SiteListKey(command.intValue.ToString(), dt));
                    }
                }
            }catch (Exception ex)
            {
                // Every failure is logged rather than thrown, so one bad command does not stop
                // later commands from being handled.
                Logger.Error("{0}, Processing Exception({1})", ex.ToString(), command != null ? command.GetType().ToString() : "null");
            }
        }
    }
}
