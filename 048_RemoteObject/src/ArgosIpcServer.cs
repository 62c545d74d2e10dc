/*
 * Publishes one ActionRecord over a named IPC channel so that recorder processes can add actions
 * to it, and keeps a proxy to it for reading the finished list.
 */
using net.beltero.bsl.utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;

namespace RemoteObject
{
    public class ArgosIpcServer
    {
        ActionRecord actionRecord;
        IpcChannel serverChannel;
        public ArgosIpcServer()
        {
            // Channel setup: the name ipc lets clients in this process reuse the channel, and
            // portName is the endpoint the client's object URL names. authorizedGroup is set to
            // the current user's account, which limits connections to that account, and
            // TypeFilterLevel.Low limits which types the server deserializes.
            BinaryClientFormatterSinkProvider cspLegacy = new BinaryClientFormatterSinkProvider();
            BinaryServerFormatterSinkProvider sspLegacy = new BinaryServerFormatterSinkProvider();
            sspLegacy.TypeFilterLevel = TypeFilterLevel.Low;

            IDictionary properties = new Hashtable();
            properties["name"] = "ipc";
            properties["priority"] = "20";
            properties["portName"] = "CommunicationBrowser";
            using (WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent())
            {
                properties["authorizedGroup"] = currentIdentity.User.Translate(typeof(NTAccount)).Value;
            }

            // If ActionValue is already registered in this process, only a proxy is taken and no
            // further channel is created.
            WellKnownServiceTypeEntry[] entries = RemotingConfiguration.GetRegisteredWellKnownServiceTypes();
            if (entries != null && entries.Length > 0)
            {
                for (int i = 0; i < entries.Length; i++)
                {
                    if (entries[i] != null && entries[i].ObjectUri == "ActionValue")
                    {
                        actionRecord = (ActionRecord)Activator.GetObject(typeof(ActionRecord), "ipc://CommunicationBrowser/ActionValue");
                        return;
                    }
                }
            }

            // Each registration step has its own try block, so a failure is logged and the next
            // step still runs.
            try
            {
                serverChannel = new IpcChannel(properties, cspLegacy, sspLegacy);
            }
            catch (Exception e)
            {
                Logger.Error("ipc server IpcChannel ===========> " + e.ToString());
            }

            try
            {
                ChannelServices.RegisterChannel(serverChannel, false);
            }
            catch (Exception e)
            {
                Logger.Error("ipc server RegisterChannel ===========> " + e.ToString());
            }

            try
            {
                // Singleton mode means every client call reaches the same ActionRecord instance,
                // whose null lease keeps it alive.
                RemotingConfiguration.RegisterWellKnownServiceType(
                typeof(ActionRecord),
                "ActionValue",
                WellKnownObjectMode.Singleton);
            }
            catch (Exception e)
            {
                Logger.Error("ipc server RegisterWellKnownServiceType ===========> " + e.ToString());
            }

            try
            {
                actionRecord = (ActionRecord)Activator.GetObject(typeof(ActionRecord), "ipc://CommunicationBrowser/ActionValue");
            }
            catch (Exception e)
            {
                Logger.Error("ipc client GetObject ===========> " + e.ToString());
            }
        }

        public void UnregisterChannel()
        {
            // Stops listening and unregisters only when this instance's channel is registered,
            // then clears the field so a repeated call does nothing.
            if (serverChannel != null && ChannelServices.RegisteredChannels.Contains(serverChannel))
            {
                serverChannel.StopListening(typeof(ActionRecord));
                ChannelServices.UnregisterChannel(serverChannel);
                serverChannel = null;
            }
        }

        /// <summary>
        /// Runs the finishing passes on the shared record and returns its list.
        /// </summary>
        public List<ActionValue> getActionList()
        {
            return actionRecord.getActionList();
        }
    }
}
