using System;
using System.Collections.Generic;
using System.Threading;
using net.beltero.bsl.utils;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.iehookcollector.manager;
using net.beltero.bsl.measurelistmanager.v3;

namespace WebSiteMonitorManager
{
    /// <summary>
    /// Takes the results published on the measure-list service, counts them for the machine state
    /// report and, on the SOAP center (not IsLastConnected), informs the center of each one.
    /// </summary>
    public class ResultSendToCenter
    {
        private Queue<CollectedResult> results = new Queue<CollectedResult>();
        private Thread thread;

        public void StartThread()
        {
            MeasureListClient.AddResultMessageReceiver(new ResultArrivedEvent(OnResult));
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private void OnResult(CollectedResult result)
        {
            lock (results)
            {
                results.Enqueue(result);
            }
        }

        private void Run()
        {
            while (true)
            {
                CollectedResult result = null;
                lock (results)
                {
                    if (results.Count > 0)
                        result = results.Dequeue();
                }
                if (result == null)
                {
                    Thread.Sleep(1000);
                    continue;
                }
                try
                {
                    SiteCountState.setResultCount(result.startDateTime);
                    if (!ManagerAPIConverter.GetInstance.IsLastConnected)
                        QMSService.GetQmsMainClient().informCollectResult(new WebCollectedResult(result));
                }
                catch (Exception e)
                {
                    Logger.Warning("ResultSendToCenter Exception : {0}", e.ToString());
                }
            }
        }
    }
}
