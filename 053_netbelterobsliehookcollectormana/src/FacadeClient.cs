using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace net.beltero.bsl.iehookcollector.manager
{
    public class FacadeClient
    {
        private static IEHookManagerFacade webSiteMonitorManagerClient = null;
        private static IpcChannel channel = null;

        #region 3.4. WebSiteMonitorManagerClient Static Method

        /// <summary>  
        /// get the remoting client singleton instance.
        /// </summary>
        /// <returns>IEHookManagerFacade</returns>
        public static IEHookManagerFacade GetWebSiteMonitorManagerClient()
        {
            return GetWebSiteMonitorManagerClient(false);
        }

        /// <summary>
        /// get the remoting client singleton instance with force option.
        /// </summary>
        /// <param name="force">if true intended to using new instance</param>
        /// <returns>IEHookManagerFacade</returns>
        public static IEHookManagerFacade GetWebSiteMonitorManagerClient(bool force)
        {
            // The proxy is cached; force makes a new one even when a proxy already exists.
            if (force || webSiteMonitorManagerClient == null)
            {
                if (channel == null)
                {
                    // Reuses a channel named "ipc" that is already registered; registering a
                    // second channel with that name would fail.
                    channel = (IpcChannel)ChannelServices.GetChannel("ipc");
                }

                if (channel == null)
                {
                    channel = new IpcChannel();
                    ChannelServices.RegisterChannel(channel, false);
                }

                // GetObject only builds a proxy; an unreachable server shows up on the first call,
                // not here.
                webSiteMonitorManagerClient = (IEHookManagerFacade)Activator.GetObject
                (
                    typeof(IEHookManagerFacade),
                    "ipc://WebSiteMonitorIPC2/WebSiteMonitorManagerSVC"
                );
            }

            return webSiteMonitorManagerClient;
        }
        #endregion 
    }
}
