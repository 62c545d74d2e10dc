using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using net.beltero.bsl.utils;

namespace net.beltero.SharedObject
{
    public class ArgosIpcClient
    {
        BrowserEventRecord recordItem;
        IpcChannel channel;

        public ArgosIpcClient()
        {
            // Logger Init
            Logger.SetLog4Net(true, true, true);

            foreach (IChannel ch in ChannelServices.RegisteredChannels)
            {
                Logger.Info("Registered Channels : {0} / {1}, ", ch.ChannelName, ch.ChannelPriority);
            }

            if (channel == null)
                channel = (IpcChannel)ChannelServices.GetChannel("argosbho");

            try
            {
                if (Array.Find(RemotingConfiguration.GetRegisteredWellKnownServiceTypes(), e => e.ObjectUri == "BrowserEventValue") == null) // not in the server's own process: Mono then hangs on the first call
                RemotingConfiguration.RegisterWellKnownClientType(typeof(BrowserEventRecord)
                    , "ipc://ArgosBrowserEventPort/BrowserEventValue");
            }
            catch (Exception ex)
            {
                Console.WriteLine("IPC Error " + "==========================" + ex);
            }
            
            // get a reference to the object
            recordItem = (BrowserEventRecord)Activator.GetObject(typeof(BrowserEventRecord)
                            , "ipc://ArgosBrowserEventPort/BrowserEventValue");
        }

        public int getEventListCount()
        {
            return recordItem.getEventListCount();
        }
        
        public void AddEventList(BrowserEventValue item)
        {
            recordItem.AddEventList(item);
        }

        public List<BrowserEventValue> getEventList()
        {
            return recordItem.getEventList();
        }
    }
}
