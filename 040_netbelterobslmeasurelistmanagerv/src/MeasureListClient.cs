/*
 * Gives each process static access to the remoting MeasureListService over IPC, and tracks
 * test-run process IDs. Getservice builds fresh command and result proxies and registers a client
 * IPC channel and well-known client type when needed. It then gets a transparent proxy for
 * serverUri and, on request, binds the service's events to the local proxies. The Add and Remove
 * receiver methods forward to those proxies, so Getservice must have run first. Receivers added
 * before a forced call stay on the earlier proxy objects, not on the new ones. TestRunList counts
 * live test-run processes and prunes dead PIDs before each count.
 */
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace net.beltero.bsl.measurelistmanager.v3
{
    public class MeasureListClient
    {
        static MeasureListService service = null;
        static IpcChannel channel = null;
        static CommandProxy commandProxy = null;
        static ResultProxy resultProxy = null;
        /// <summary>
        /// The port part matches the portName that MeasureListServer builds from "ArgosIPCPort_"
        /// and the user name, so a client and server under the same Windows user meet on one pipe.
        /// "MeasureListService" is the object URI the server registers.
        /// </summary>
        static string serverUri = "ipc://ArgosIPCPort_"+Environment.UserName + "/MeasureListService";

        /// <summary>
        /// commandProxy is null until Getservice has run, so calling this earlier throws a
        /// NullReferenceException.
        /// </summary>
        public static void AddCommandMessageReceiver(CommandItemArrivedEvent callback)
        {
            commandProxy.addEvent(callback);
            Logger.Info("AddCommandMessageReceiver : {0}", callback.GetHashCode());
        }

        public static void AddResultMessageReceiver(ResultArrivedEvent callback)
        {
            resultProxy.addEvent(callback);
            Logger.Info("AddResultMessageReceiver : {0}", callback.GetHashCode());
        }

        public static void RemoveCommandMessageReceiver(CommandItemArrivedEvent callback)
        {
            commandProxy.removeEvent(callback);
        }

        public static void RemoveResultMessageReceiver(ResultArrivedEvent callback)
        {
            resultProxy.removeEvent(callback);
        }

        public static void RemoveAllCommandMessageReceiver()
        {
            commandProxy.RemoveAllEvents();
        }

        public static void RemoveAllResultMessageReceiver()
        {
            resultProxy.RemoveAllEvents();
        }

        /// <summary>
        /// Returns the cached service unless force is set. On any exception it logs the error and
        /// returns whatever service already holds, which may be null or the previous proxy.
        /// </summary>
        public static MeasureListService Getservice(bool force = false, bool registerArrivedEvent= false)
        {
            try
            {
                if (force || service == null)
                {
                    commandProxy = new CommandProxy();
                    resultProxy = new ResultProxy();

                    // Client channel setup is skipped when this process already has the server's
                    // "argos" IpcServerChannel or a client channel from an earlier call, unless
                    // force is set.
                    if ((ChannelServices.GetChannel("argos") is IpcServerChannel == false && channel == null) || force)
                    {
                        // Registration failures are swallowed, so execution still reaches the sink
                        // creation and Activator.GetObject below.
                        try
                        {
                            channel = new IpcChannel();
                            ChannelServices.RegisterChannel(channel, false);
                            if (Array.Find(RemotingConfiguration.GetRegisteredWellKnownServiceTypes(), e => e.ObjectUri == "MeasureListService") == null) // not in the server's own process: Mono then hangs on the first call
                            RemotingConfiguration.RegisterWellKnownClientType(
                                new System.Runtime.Remoting.WellKnownClientTypeEntry(typeof(MeasureListService), serverUri));
                        }
                        catch
                        {

                        }

                        if(channel != null)
                        { 
                            String mySinkUri;
                            // The sink URI is only written to the log.
                            channel.CreateMessageSink(serverUri, null, out mySinkUri);
                            Logger.Info("The URI of the message sink is {0}.", mySinkUri);
                        }
                    }
                    
                    // Activator.GetObject returns a transparent proxy without contacting the
                    // server; a failure to connect shows up on the first method call.
                    service = (MeasureListService)Activator.GetObject(typeof(MeasureListService), serverUri);

                    // Passing MarshalByRefObject proxies lets the service call back into this
                    // process. Each forced call with this flag adds another binding on the service
                    // side.
                    if (registerArrivedEvent)
                    { 
                        service.CommandReceived += new CommandItemArrivedEvent(commandProxy.LocallyHandleMessageArrived);
                        service.ResultReceived += new ResultArrivedEvent(resultProxy.LocallyHandleMessageArrived);
                    }
                }
            }
            catch(Exception e)
            {
                Logger.Info("GetService Exceptino : {0}", e.ToString());
            }

            return service;
        }
    }

    public class TestRunList
    {
        /// <summary>
        /// Process-wide shared instance; GetScenario consults it before handing out main-list
        /// scenarios.
        /// </summary>
        public static TestRunList instance = new TestRunList();
        
        private List<int> testRunPidList = new List<int>();

        /// <summary>
        /// A PID already in the list is logged and ignored, so each PID is counted once.
        /// </summary>
        public void AddTestRunProcessID(int pid)
        {
            if (testRunPidList.Contains(pid))
            {
                Logger.Info("TestRun pid is dupplicate : {0}", pid);
                return;
            }

            Logger.Info("ADD TestRun Pid : {0}", pid);
            testRunPidList.Add(pid);
        }

        public void DeleteTestRunProcessID(int pid)
        {
            if (testRunPidList.Contains(pid))
            {
                lock (testRunPidList)
                {
                    Logger.Info("TestRun pid is delete : {0}", pid);
                    try
                    {
                        testRunPidList.Remove(pid);
                    }
                    catch (Exception e)
                    {
                        Logger.Info("DeleteTestRunProcessID Exception : {0}", e.ToString());
                    }
                }
            }
        }

        public int GetTestRunCount()
        {
            CheckAlivePid();
            Logger.Info("Current GetTestRunCount : {0}", testRunPidList.Count);
            return testRunPidList.Count;
        }

        /// <summary>
        /// Process.GetProcessById throws ArgumentException when no process has that ID, and such
        /// PIDs are deleted. The loop walks a ToArray copy because deletion changes the list.
        /// Example: with {100, 200} where 200 has exited, 200 is removed and GetTestRunCount
        /// returns 1.
        /// </summary>
        private void CheckAlivePid()
        {
            if (testRunPidList.Count == 0)
                return;

            try
            {
                foreach (int item in testRunPidList.ToArray())
                {
                    try
                    {
                        System.Diagnostics.Process.GetProcessById(item);
                    }
                    catch (ArgumentException)
                    {
                        Logger.Info("Not Alive TestRun Pid : {0} to remove", item);
                        DeleteTestRunProcessID(item);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Info("CheckAlivePid Exception : {0}", e.ToString());
            }
        }
    }
}
