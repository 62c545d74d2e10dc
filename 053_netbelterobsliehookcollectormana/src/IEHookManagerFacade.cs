using System;
using System.Collections.Generic;
using System.Collections;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.utils;
using System.Threading;
using net.beltero.bsl.collector.webclient.Argos;

namespace net.beltero.bsl.iehookcollector.manager
{
    /// <summary>
    /// Remoting object used to pass on-demand site info and results between processes, keyed by an
    /// ID.
    /// </summary>
    public class IEHookManagerFacade : MarshalByRefObject
    {
        static SortedList<int, net.beltero.bsl.collector.webclient.Argos.CollectSiteWithTransactionV2> m_OndemandSiteKeyPair = new SortedList<int, net.beltero.bsl.collector.webclient.Argos.CollectSiteWithTransactionV2>(1024);
        static SortedList<int, CollectedResult> m_OndemandResultKeyPair = new SortedList<int, CollectedResult>(1024);

        public IEHookManagerFacade()
        {
        }

        public void HelloCall(String serverClientType)
        {
        }

        public void SetOndemandSiteInfo(int ID, net.beltero.bsl.collector.webclient.Argos.CollectSiteWithTransactionV2 SiteInfo)
        {
            lock (m_OndemandSiteKeyPair)
            {
                // Add throws if the ID is already present, so each ID must be read before it can
                // be set again.
                m_OndemandSiteKeyPair.Add(ID, SiteInfo);
            }

            Logger.Info ("Set SiteInfo {0}, {1}", ID, SiteInfo.site.site_code);
        }

        public net.beltero.bsl.collector.webclient.Argos.CollectSiteWithTransactionV2 GetOndemandSiteInfo(int ID, int WaintingInterval)
        {
            // Polls every 100 ms until the wait is used up, e.g. a wait of 250 checks three times.
            // A wait of zero or less returns null at once.
            while (WaintingInterval > 0)
            {
                if (!m_OndemandSiteKeyPair.ContainsKey(ID))
                {
                    System.Threading.Thread.Sleep(100);

                    WaintingInterval -= 100;
                }
                else
                {
                    net.beltero.bsl.collector.webclient.Argos.CollectSiteWithTransactionV2 Result = null;

                    lock (m_OndemandSiteKeyPair)
                    {
                        Result = m_OndemandSiteKeyPair[ID];
                        // The entry is removed once read, so each ID's value can be taken only
                        // once.
                        m_OndemandSiteKeyPair.Remove(ID);

                        Logger.Info ("Get SiteInfo {0}, {1}", ID, Result.site.site_code);
                    }

                    return Result;
                }
            }

            return null;
        }

        public void SetOndemandResult(int ID, CollectedResult Result)
        {
            lock (m_OndemandResultKeyPair)
            {
                m_OndemandResultKeyPair.Add(ID, Result);
            }

            Logger.Info ("Set Result {0}, {1}", ID, Result.site_url);
        }

        public CollectedResult GetOndemandResult(int ID, int WaintingInterval)
        {
            // Same polling and one-time read as GetOndemandSiteInfo, applied to results.
            while ( WaintingInterval > 0 )
            {
                if (!m_OndemandResultKeyPair.ContainsKey(ID))
                {
                    System.Threading.Thread.Sleep(100);

                    WaintingInterval -= 100; 
                }
                else
                {
                    CollectedResult Result = null;

                    lock (m_OndemandResultKeyPair)
                    {
                        Result = m_OndemandResultKeyPair[ID];
                        m_OndemandResultKeyPair.Remove(ID);

                        Logger.Info ("Get Result {0}, {1}", ID, Result.site_url);
                    }

                    return Result;
                }
            }

            return null;
        }

        public string SendTypeText(string message)
        {
            return "OK";
        }

        public string SendEnterKey()
        {
            return "OK";
        }
    }
}
