/*
 * Hosts MeasureListService in the current process. RegServerChannel creates an IPC server channel
 * named "argos" on a per-user port with TypeFilterLevel.Full, so delegates and MarshalByRefObject
 * references can travel over it. It sets long default lease times and publishes the service as a
 * singleton well-known type. It then connects back to its own service through
 * MeasureListClient.Getservice(true, true), which binds the service events to the local proxies,
 * and logs an echo. StopChannel clears the client-side receivers and unregisters the channel.
 */
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;

namespace net.beltero.bsl.measurelistmanager.v3
{
    public class MeasureListServer
    {
        static IpcServerChannel serverChannel;

        /// <summary>
        /// Set only after the channel and service type have registered without an exception, so
        /// RegServerChannel runs its setup once per process.
        /// </summary>
        static bool ActiveChannel;

        public static void StopChannel()
        {
            if (!ActiveChannel)
                return;

            try
            {
                MeasureListClient.RemoveAllCommandMessageReceiver();
                MeasureListClient.RemoveAllResultMessageReceiver();

                Logger.Info("Unregister Channel IPC");
                ChannelServices.UnregisterChannel(serverChannel);
            }
            catch
            {

            }
        }

        public static void RegServerChannel()
        {
            if (ActiveChannel)
                return;

            MeasureListService service = null;

            try
            {
                BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
                BinaryClientFormatterSinkProvider client_provider = new BinaryClientFormatterSinkProvider();
                // Full filtering is set on both the provider and the channel properties; the lower
                // default level rejects the delegates and object references passed when
                // subscribing to events.
                provider.TypeFilterLevel = TypeFilterLevel.Full;
                IDictionary props = new Hashtable();
                props["TypeFilterLevel"] = TypeFilterLevel.Full;
                props["name"] = "argos";
                props["priority"] = "20";
                props["portName"] = "ArgosIPCPort_" + Environment.UserName;
                // authorizedGroup is the current Windows account name, so only processes running
                // as that account can open the pipe.
                props["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;

                // If the service type is already registered, the method returns here, before
                // ActiveChannel is set and without calling Getservice.
                WellKnownServiceTypeEntry[] entries = RemotingConfiguration.GetRegisteredWellKnownServiceTypes();
                if (entries != null)
                {
                    for (int i = 0; i < entries.Length; i++)
                    {
                        if (entries[i].ObjectUri == "MeasureListService")
                        {
                            // already reged
                            return;
                        }
                    }
                }

                serverChannel = new IpcServerChannel(props, provider);

                ChannelDataStore data = (ChannelDataStore)serverChannel.ChannelData;
                Logger.Info("IPC Channel Registered : {0}, {1}", serverChannel.ChannelName, serverChannel.ChannelPriority);
                ChannelServices.RegisterChannel(serverChannel, false);
                try
                {
                    // Sets both the lease time and the renew-on-call time to 3000 days, and only
                    // when the lease time differs from that value.
                    if (LifetimeServices.LeaseTime.Ticks != new TimeSpan(3000, 0, 0, 0).Ticks)
                    {
                        LifetimeServices.LeaseTime = new TimeSpan(3000, 0, 0, 0);
                        LifetimeServices.RenewOnCallTime = new TimeSpan(3000, 0, 0, 0);
                    }
                }
                catch
                {

                }
                // Singleton mode means one MeasureListService instance serves every client, so all
                // callers share its scenario lists and event subscribers.
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(MeasureListService), "MeasureListService", WellKnownObjectMode.Singleton);
                ActiveChannel = true;
            }
            catch (Exception e)
            {
                Logger.Error("GetOnDemandSiteTest {0}", e.ToString());
            }

            // Runs even when the registration above threw; force replaces the client proxies, and
            // true binds the service events to them.
            service = MeasureListClient.Getservice(true, true);

            Logger.Info("Remoting Service 가 정상적으로 시작 되었습니다. : {0}", service.Echo("Start Server"));
            // Every later Echo call returns "Registered Server" whatever text it is given.
            service.fixedEchoMessage = "Registered Server";
        }
    }
}
