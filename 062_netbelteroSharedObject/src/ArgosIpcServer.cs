using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Text;
using net.beltero.bsl.utils;
using net.beltero.SharedObject;

namespace net.beltero.SharedObject
{
        public class ArgosIpcServer
        {
            BrowserEventRecord actionRecord;

            IpcChannel serverChannel;


            public ArgosIpcServer()
            {
                // Logger Init
                Logger.SetLog4Net(true, true, true);

                BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();
                BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
                serverProvider.TypeFilterLevel = TypeFilterLevel.Low;

                IDictionary props = new System.Collections.Hashtable();
                props["name"] = "argosbho";
                props["priority"] = "10";
                props["portName"] = "ArgosBrowserEventPort";
                props["authorizedGroup"] = "Users";

                WellKnownServiceTypeEntry[] entries = RemotingConfiguration.GetRegisteredWellKnownServiceTypes();
                if (entries != null)
                    for (int i = 0; i < entries.Length; i++)
                        if (entries[i].ObjectUri == "BrowserEventValue")
                        {
                            actionRecord = (BrowserEventRecord)Activator.GetObject(typeof(BrowserEventRecord),
                                                           "ipc://ArgosBrowserEventPort/BrowserEventValue");
                            return;
                        }

                try
                {
                    serverChannel = new IpcChannel(props, (IClientChannelSinkProvider)clientProvider, (IServerChannelSinkProvider)serverProvider);
                    ChannelServices.RegisterChannel(serverChannel, false);
                    RemotingConfiguration.RegisterWellKnownServiceType(typeof(BrowserEventRecord),
                            "BrowserEventValue",
                            WellKnownObjectMode.Singleton);

                    Logger.Info("Listening on " + serverChannel.ChannelName);

                }
                catch (Exception re)
                {
                    Logger.Error("RegisterWellKnownServiceType Failed   : " + re);
                }

                try
                {
                    actionRecord = (BrowserEventRecord)Activator.GetObject(typeof(BrowserEventRecord),
                                                   "ipc://ArgosBrowserEventPort/BrowserEventValue");
                }
                catch (Exception ex)
                {
                    Logger.Error("IPC server error " + ex);
                }
            }

            public void UnregisterChannel()
            {
            }

            public List<BrowserEventValue> getEventList()
            {
                try
                {
                    if (actionRecord.getEventListCount() == 0)
                        return null;
                    else
                        return actionRecord.getEventList();
                }
                catch (Exception ex)
                {
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter("C:\\ArgosProbe\\Log\\PcProbeV2_BrowserEvent.log", true, Encoding.Unicode))
                    {
                        file.WriteLine(ex.ToString());
                        file.Close();
                    }
                }

                return null;
            }
    }
}
