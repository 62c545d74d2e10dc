using System;
using System.Collections.Generic;
using System.Diagnostics;
using net.beltero.bsl.utils;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.measurelistmanager.v3;

namespace net.beltero.bsl.iehookcollector.manager
{
    /// <summary>
    /// A scheduled run of one site: its site code and the time it was queued for.
    /// </summary>
    public class SiteListKey
    {
        public string siteCode;
        public DateTime inputTime;

        public SiteListKey(string siteCode, DateTime inputTime)
        {
            this.siteCode = siteCode;
            this.inputTime = inputTime;
        }

        public override bool Equals(object obj)
        {
            SiteListKey other = obj as SiteListKey;
            return other != null && other.siteCode == siteCode && other.inputTime.Ticks == inputTime.Ticks;
        }

        public override int GetHashCode()
        {
            return (siteCode ?? "").GetHashCode() ^ inputTime.Ticks.GetHashCode();
        }
    }

    /// <summary>
    /// Keeps the scheduled sites and which agent process is measuring which of them, so the site
    /// of an agent that ends without finishing goes back to the retry queue.
    /// </summary>
    public class CollectStateManager
    {
        public static CollectStateManager instance = new CollectStateManager();

        private Dictionary<SiteListKey, CollectSiteWithTransactionV2> siteList = new Dictionary<SiteListKey, CollectSiteWithTransactionV2>();
        private Dictionary<int, SiteListKey> collectingList = new Dictionary<int, SiteListKey>();

        public void AddSiteInfo(CollectSiteWithTransactionV2 site)
        {
            lock (this)
            {
                siteList[new SiteListKey(site.site.site_code, site.input_time.Value)] = site;
            }
        }

        public void AddCollectingInfo(int pid, SiteListKey key)
        {
            lock (this)
            {
                collectingList[pid] = key;
            }
            Logger.Info("AddCollectingInfo : pid({0}) site({1}) time({2})", pid, key.siteCode, key.inputTime);
        }

        public string GetSiteCode(int pid)
        {
            lock (this)
            {
                return collectingList.ContainsKey(pid) ? collectingList[pid].siteCode : "";
            }
        }

        /// <summary>
        /// The measurement of the process has finished: its site is done and is not retried.
        /// </summary>
        public void MeasureComplete(int pid, string siteCode)
        {
            lock (this)
            {
                if (collectingList.ContainsKey(pid))
                {
                    siteList.Remove(collectingList[pid]);
                    collectingList.Remove(pid);
                }
            }
        }

        /// <summary>
        /// Puts the site the process was measuring back on the retry queue while it has retries left.
        /// </summary>
        public void SendRetryNewQueue(int pid)
        {
            CollectSiteWithTransactionV2 site = null;
            lock (this)
            {
                if (!collectingList.ContainsKey(pid))
                    return;
                SiteListKey key = collectingList[pid];
                collectingList.Remove(pid);
                if (siteList.TryGetValue(key, out site))
                    siteList.Remove(key);
            }

            if (site == null || site.retry_count >= site.max_retry_count)
                return;

            site.retry_count++;
            Logger.Info("SendRetryNewQueue : pid({0}) site({1}) retry({2})", pid, site.site.site_code, site.retry_count);
            MeasureListClient.Getservice().SetRetryScenario(site);
        }

        public void ClearCollectingList()
        {
            lock (this)
            {
                collectingList.Clear();
            }
        }

        /// <summary>
        /// Retries the sites of the processes that ended while measuring.
        /// </summary>
        public void CheckRemainSiteAndRetry()
        {
            List<int> pids;
            lock (this)
            {
                pids = new List<int>(collectingList.Keys);
            }
            foreach (int pid in pids)
            {
                try
                {
                    using (Process p = Process.GetProcessById(pid))
                    {
                        if (!p.HasExited)
                            continue;
                    }
                }
                catch (ArgumentException) { }
                SendRetryNewQueue(pid);
            }
        }

        public string GetStateString()
        {
            lock (this)
            {
                return String.Format("CollectStateManager Site({0}), Collecting({1})", siteList.Count, collectingList.Count);
            }
        }
    }
}
