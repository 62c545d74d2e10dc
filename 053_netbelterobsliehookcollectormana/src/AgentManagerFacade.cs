using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using net.beltero.bsl.utils;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.measurelistmanager.v3;

namespace net.beltero.bsl.iehookcollector.manager
{
    /// <summary>
    /// The manager's side towards the agents: publishes the IEHookManagerFacade that FacadeClient
    /// connects to (ipc://WebSiteMonitorIPC2/WebSiteMonitorManagerSVC) and sends commands to agents
    /// over the measure-list service.
    /// </summary>
    public class AgentManagerFacade : MarshalByRefObject
    {
        private static AgentManagerFacade instance = new AgentManagerFacade();
        private static IpcServerChannel channel;
        private Queue<CommandItem> commandQueue = new Queue<CommandItem>();

        public static void RegisterFacade()
        {
            if (channel != null)
                return;
            try
            {
                BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
                provider.TypeFilterLevel = TypeFilterLevel.Full;
                IDictionary props = new Hashtable();
                props["name"] = "WebSiteMonitorIPC2";
                props["portName"] = "WebSiteMonitorIPC2";
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(IEHookManagerFacade), "WebSiteMonitorManagerSVC", WellKnownObjectMode.Singleton);
                channel = new IpcServerChannel(props, provider);
                ChannelServices.RegisterChannel(channel, false);
                Logger.Info("AgentManagerFacade Registered : {0}", channel.GetChannelUri());
            }
            catch (Exception e)
            {
                Logger.Error("RegisterFacade {0}", e.ToString());
            }
        }

        public static AgentManagerFacade ClientInstance()
        {
            return instance;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Publishes the command to the agents; the agent whose process id it names carries it out.
        /// </summary>
        public void SendAgentCommand(int processId, CommandItem command)
        {
            command.ProcessID = processId;
            lock (commandQueue)
            {
                commandQueue.Enqueue(command);
            }
            MeasureListClient.Getservice(false, false).PublishCommandMessage(command);
        }

        public void ClearQueue()
        {
            lock (commandQueue)
            {
                commandQueue.Clear();
            }
        }

        public string GetStateString()
        {
            return String.Format("AgentManagerFacade Sent Command : {0}", commandQueue.Count);
        }
    }
}
