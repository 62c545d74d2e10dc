/*
 * Tests whether a TCP connection to a host and port can be opened within five seconds, then
 * reports the outcome through the checkFinished event together with the caller's dialog row.
 * Either constructor sets the endpoint, and startCheck blocks the calling thread while it waits.
 */
namespace BeldeTix
{
    using net.beltero.bsl.utils;
    using System;
    using System.Net.Sockets;
    using System.Threading;

    public class HostPortConnect
    {
        public String host;
        public Int32 port;
        public String reason;

        private Boolean bResult;

        public delegate void CheckFinished(ServerConnectionCheckDialogRow row, Boolean result, String reason);
        public event CheckFinished checkFinished;

        public HostPortConnect(String host, Int32 port)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>
        /// For a URI without an explicit port, Uri.Port gives the scheme's default, for example 443
        /// for https.
        /// </summary>
        public HostPortConnect(Uri uri)
        {
            host = uri.Host;
            port = uri.Port;
        }

        public void startCheck(ServerConnectionCheckDialogRow row)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult asyncResult = client.BeginConnect(host, port, null, null);
                    WaitHandle wait = asyncResult.AsyncWaitHandle;
                    // Returns false if the attempt has not completed within 5000 ms, and the using
                    // block then disposes the client.
                    Boolean connected = wait.WaitOne(5000);
                    if(connected)
                    {
                        // EndConnect throws if the attempt ended in a refused or failed
                        // connection, so that case goes to the catch and is still reported as
                        // false.
                        client.EndConnect(asyncResult);
                    }
                    bResult = connected;
                    if(!bResult)
                    {
                        Logger.Info("connection fail => {0}:{1}", host, port);
                        reason = $"{host}:{port} - {Resource.TextLib.ConnectionFailed}";
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Info("Error when check connection => {0}", ex.ToString());
                bResult = false;
                reason = $"{host}:{port} - {Resource.TextLib.ConnectionFailed}";
            }
            // Runs after both the success and the failure paths, so each startCheck notifies the
            // subscribers once.
            if(checkFinished != null)
            {
                checkFinished(row, bResult, reason);
            }
        }
    }
}
