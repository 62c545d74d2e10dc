/*
 * Gives a recorder process access to the shared ActionRecord that the server publishes over IPC.
 * The constructor makes sure an IPC channel is registered in this process and obtains a proxy.
 * Each method forwards to the matching ActionRecord call, which runs in the server.
 */
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;

namespace RemoteObject
{
    public class ArgosIpcClient
    {
        ActionRecord actionRecord;
        IChannel[] channels;
        IpcChannel channel;
        /// <summary>
        /// Reuses a channel named ipc if one is already registered in this process, such as the
        /// server's; otherwise it registers a default IpcChannel. Failures are logged, and the
        /// proxy is still requested.
        /// </summary>
        public ArgosIpcClient()
        {
            try
            {
                if (channel == null)
                {
                    channel = (IpcChannel)ChannelServices.GetChannel("ipc");
                }
                if (channel == null)
                {
                    channel = new IpcChannel();

                    ChannelServices.RegisterChannel(channel, false);
                }
            }
            catch (Exception e)
            {
                Logger.Error("ipc client ChannelServices ===========> " + e.ToString());
            }

            // GetObject only builds a proxy, so a missing server shows up on the first method call
            // rather than here.
            actionRecord = (ActionRecord)Activator.GetObject(typeof(ActionRecord), "ipc://CommunicationBrowser/ActionValue");
        }

        /// <summary>
        /// isFocusOut defaults to false, so a plain web action becomes the held action.
        /// </summary>
        public void addActionList(ActionValue item, bool isFocusOut = false)
        {
            this.actionRecord.addActionList(item, isFocusOut);
        }
        public void addHTMLActionData(ActionValue item)
        {
            this.actionRecord.addHTMLActionData(item);
        }

        public List<ActionValue> getActionList()
        {
            return actionRecord.getActionList();
        }

        public int imageIndex()
        {
            return actionRecord.getImageIndex();
        }

        public void addProcess(int processid)
        {
            actionRecord.addProcess(processid);
        }

        public List<long> getProcessList()
        {
            return actionRecord.getProcessList();
        }

        public void clearList()
        {
            // Skips the call when no proxy is held.
            if (actionRecord != null)
            {
                actionRecord.clearList();
            }
        }

        public void setMainBrowserHandle(long handle)
        {
            actionRecord.setMainBrowserHandle(handle);
        }
    }
}
