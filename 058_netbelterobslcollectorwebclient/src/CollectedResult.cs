/*
 * Holds the outcome of one site collection run: per-component records, per-page timing, anchors,
 * errors and a final status code. The site constructor fills it from a
 * CollectSiteWithTransactionV2, through Init for Argos versions 1 and 2 or InitV3 for version 3,
 * which build the page list and copy time-out and content thresholds. During collection, callers
 * drive the private stopwatch, mark page start, completion and end, add records and dummy
 * components, and report failed navigation URIs. EndResult or EndResultV3 then fills missing host
 * IPs, drops duplicate server-error records, derives processTime and settles collectedStatus. The
 * object can also be written to, and read from, JSON.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using System.Text;
using net.beltero.bsl.utils;
using System.Diagnostics;
using Newtonsoft.Json;
using System.IO;
using net.beltero.bsl.collector.webclient.Argos;

namespace net.beltero.bsl.collector.webclient
{
    /// <summary>
    /// Fields marked NonSerialized and XmlIgnore hold working state for one run and are left out of
    /// binary and XML serialization; the other public fields form the stored result.
    /// </summary>
    [Serializable()]
    public class CollectedResult
    {
        /// <summary>
        /// Sequence number taken from the static counter when the object is built, so the first
        /// result in a process gets 1.
        /// </summary>
        public int ID = 0;

        /// <summary>
        /// Shared by every instance and incremented by both constructors, so IDs only grow for the
        /// life of the process.
        /// </summary>
        private static int collectResultID = 0;
        /// <summary>
        /// Id of the operating-system process that built this result.
        /// </summary>
        public int ProcessID = 0;

        public result_base_key baseKey = null;

        /// <summary>
        /// Both init paths copy this from siteInfo.retry_count.
        /// </summary>
        public int retry_count = 0;        // 수집 재시도 수 , ( 첫 번째 수집(0))

        /// <summary>
        /// Init copies siteInfo.real_time_out, while InitV3 scales the site time-out by
        /// time_out_rate with integer division (1250 / 100 * 80 = 960).
        /// </summary>
        public int collect_time_out;
        /// <summary>
        /// The site's own time-out. EndResult uses it as processTime for failed runs when
        /// is_error_set_max_time is set, to decide whether to trim trailing records, and in the "M"
        /// sanity check.
        /// </summary>
        public int real_collect_time_out;

        /// <summary>
        /// Expected component count. It is multiplied by min_content_ratio / 100 to give the
        /// smallest successful-record count that passes the content check.
        /// </summary>
        public int min_content_count;


        public int collect_period;

        public string site_url;   // Page URL

        /// <summary>
        /// Filled by the site constructor after Init or InitV3 has run.
        /// </summary>
        public site_additional_api_host[] additional_api_hosts;

        public string CenterServerInfo;

        /// <summary>
        /// Source configuration, kept for EndResult's is_error_set_max_time check and for
        /// SetModifyProcessTime's jobs and h_avg_resource reads.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public CollectSiteWithTransactionV2 siteInfo;

        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public int beforeTick;

        /// <summary>
        /// Page number that the Set*Page methods update. It starts at 1, and Init replaces it with
        /// the first job's page index.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public int currentPage = 1;

        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public string nextStartPageUrl = null;
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public int nextPageIdx = 0;
        /// <summary>
        /// Set by Init when the first job's page index is zero or negative. StartFirstPageSet reads
        /// it once and then clears it.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public bool isStartZeroPage = false;

        /// <summary>
        /// Stopwatch reading that marks the run's start. Init stores the watch's current value, and
        /// StartFirstPageSet may move it later.
        /// </summary>
        public int startTime = 0;
        /// <summary>
        /// Wall-clock construction time, shown in the process-time warnings.
        /// </summary>
        public DateTime startDateTime = System.DateTime.Now;

        /// <summary>
        /// Set by SetEnd. EndResult computes totalTime as endTime - startTime, so SetEnd must run
        /// first.
        /// </summary>
        public int endTime = 0;

        /// <summary>
        /// Final measured duration in milliseconds. EndResult rebuilds it from record timings
        /// rather than taking the raw stopwatch span.
        /// </summary>
        public int processTime = 0;
        /// <summary>
        /// Raw endTime - startTime span, stored by EndResult and EndResultV3.
        /// </summary>
        public int processTime2 = 0;
        public int processTime3 = 0;

        /// <summary>
        /// Set by SetCompleted. A zero here means the run never completed, which makes EndResult
        /// re-run the content and transaction checks and lets SetModifyProcessTime act.
        /// </summary>
        public int completedTime = 0;       
        public int completedTime2 = 0;

        /// <summary>
        /// Besides "S" and "F", EndResult can set "C" (success with a min-content error) and "M"
        /// (process time over twice the time-out), and it treats "P" as pending.
        /// </summary>
        public string collectedStatus = "S";        // Result Status ("S", "F")        
        public string naviStatus = "S";             // Navigator Result Status ("S", "F")        

        public bool isCacheEnabled = false;        // Argos 수집 설정 Cache Enabled 값    ( Argos 전체 수집 대상 설정에 따라서 변경됨. )
        public bool isAnchorEnabled = false;        // Argos 수집 설정 앵커 Enabled 값
        /// <summary>
        /// When true, ToString appends exceptionString.
        /// </summary>
        public bool isOccurException = false;
        /// <summary>
        /// Gates the minimum-content check in EndResult and the later change from "S" to "C".
        /// </summary>
        public bool isAutoCheckResult = true;
        public bool hasResponseHeader = false;

        /// <summary>
        /// Init sets isTran to true when the first job supplies a page index.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude

        public bool isTran = false;
        public string exceptionString = null;

        /// <summary>
        /// Copied unchanged from siteInfo.is_filter_error.
        /// </summary>
        public int isFilteringError = 0;
        /// <summary>
        /// Page numbers kept in the same order as pages, so pageIdx[i] names pages[i]. GetPage and
        /// EndResult depend on this pairing.
        /// </summary>
        public List<int> pageIdx = null;
        public List<PageInfo> pages = null;
        /// <summary>
        /// Synthetic records queued by AddDumyComponent. Only EndResult moves them into records;
        /// EndResultV3 does not.
        /// </summary>
        public List<ResultRecord> addDumyComponentList = null;
        /// <summary>
        /// AddResultRecord locks on this list while adding.
        /// </summary>
        public List<ResultRecord> records = null;// Result Item(Component) Collection

        public List<anchor_result_ws> anchors = null;
        
        /// <summary>
        /// URIs reported through AddNavigateError. The End methods use them to give -301 to records
        /// that got no response.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public List<Uri> errorUris = null;
        public CollectErrors errors = null;

        /// <summary>
        /// A synchronized queue created only by Init; InitV3 leaves it null.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public Queue eventQueue = null;

        /// <summary>
        /// Clock for all the stopwatch-based time fields. It is not started at construction, so it
        /// reads 0 until StartStopWatch first runs.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]
        private Stopwatch sw = new Stopwatch();

        /// <summary>
        /// When true, EndResult re-evaluates the status even if completedTime was set.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public bool isTimeout = false;

        /// <summary>
        /// Set when site_url starts with "file".
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public bool is_download_url = false;

        /// <summary>
        /// Count of atomic records without an error status, added up by EndResult or EndResultV3.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        private int success_records = 0;

        /// <summary>
        /// Percentage of min_content_count that must succeed; the default of 90 means 90 percent.
        /// The site's min_content_ratio replaces it when present.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public float min_content_ratio = 90f;
        /// <summary>
        /// Upper percentage passed on to CollectErrors.SetMinContentFail.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public float max_content_ratio = 120f;

        public bool sendForce = false;

        /// <summary>
        /// Default of 3, replaced by siteInfo.count_continuous_alarm in both init paths.
        /// </summary>
        public int count_countinuous_alarm = 3;
        public bool send_sms_one_probe_alarm = false;

        /// <summary>
        /// Encoding name that PageEncoding resolves; SetDocumentEncoding replaces it.
        /// </summary>
        public string strEncoding = StringUtils.DEFAULT_ENCODING;

        public DateTime insert_time = System.DateTime.Now;

        /// <summary>
        /// Baseline interval for modifyCollectInterval. The first call sets it, and
        /// StartFirstPageSet may raise it.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public long modifyTMInterval_firstValue = 0;
        
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public long modifyTMCreate_firstValue = 0;


        /// <summary>
        /// A value of -1 means not yet captured. The first modifyCollectInterval call that finds
        /// records copies the last record's collect_interval here, and later calls leave it
        /// unchanged.
        /// </summary>
        [NonSerialized()]
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        private long modifyTMInterval_Previous = -1;

        /// <summary>
        /// Parameterless path, also used by JSON deserialization. It only assigns IDs, so the lists
        /// and siteInfo stay null until set.
        /// </summary>
        public CollectedResult()
        {
            collectResultID++;
            ProcessID = Process.GetCurrentProcess().Id;
            ID = collectResultID;
        }

         /// <summary>
         /// An argosVersion outside 1 to 3 runs neither init method, yet additional_api_hosts is
         /// still read from the siteInfo argument.
         /// </summary>
         public CollectedResult(CollectSiteWithTransactionV2 siteInfo, int argosVersion = 1)
        {
            collectResultID++;
            ProcessID = Process.GetCurrentProcess().Id;
            ID = collectResultID;

            if (argosVersion == 1 || argosVersion == 2)
                this.Init(siteInfo);
            else if (argosVersion == 3)
                this.InitV3(siteInfo);

            this.additional_api_hosts = siteInfo.additional_api_hosts;
        }

        /// <summary>
        /// Finalizer that stops the stopwatch and drops the reference to it.
        /// </summary>
        ~CollectedResult()
        {
            if (sw != null)
            {
                sw.Stop();
                sw = null;
            }
                
        }

        /// <summary>
        /// Resolves strEncoding, falling back to Encoding.Default when the name is null or
        /// GetEncoding throws for an unknown name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]  // For Xml Serializer Exclude
        public Encoding PageEncoding
        {
            get
            {
                Encoding encoding = null;
                try
                {
                    if (strEncoding != null)
                    {
                        encoding = Encoding.GetEncoding(strEncoding);
                    }
                    else
                    {
                        encoding = Encoding.Default;
                    }
                }
                catch
                {
                    encoding = Encoding.Default;
                }
                return encoding;
            }
        }

        /// <summary>
        /// Replaces the stored name. Passing null makes PageEncoding return Encoding.Default.
        /// </summary>
        public void SetDocumentEncoding(string docEncoding)
        {
            if (strEncoding != docEncoding)
                strEncoding = docEncoding;
        }

        /// <summary>
        /// Stores the current stopwatch reading in processTime3.
        /// </summary>
        public void SetTotalTime2()
        {
            processTime3 = (int)sw.ElapsedMilliseconds;
        }

        public void SetEnd()
        {
            endTime = (int)sw.ElapsedMilliseconds;
        }

        public void SetCompleted()
        {
            completedTime = (int)sw.ElapsedMilliseconds;
        }

        public void SetCompleted2()
        {
            completedTime2 = (int)sw.ElapsedMilliseconds;
        }

        /// <summary>
        /// Current stopwatch milliseconds; SetPageCompletedTime uses it.
        /// </summary>
        public int GetElapsed()
        {
            return (int)sw.ElapsedMilliseconds;
        }

        /// <summary>
        /// Setup for Argos versions 1 and 2. It builds pages from the transaction jobs and copies
        /// thresholds from siteInfo.site. Any failure is logged and rethrown, which fails the
        /// constructor.
        /// </summary>
        private void Init(CollectSiteWithTransactionV2 siteInfo)
        {
            this.siteInfo = siteInfo;

            CenterServerInfo = siteInfo.CenterServerInfo;

            eventQueue = Queue.Synchronized(new Queue());
            try
            {
                // Casting the nullable input_time throws if it is missing; the catch below logs
                // that and rethrows it.
                baseKey = new result_base_key(siteInfo.site.site_code, siteInfo.equip_code, (DateTime)siteInfo.input_time);

                // The two time-outs come from different sources: real_collect_time_out from
                // site.time_out, and collect_time_out from siteInfo.real_time_out.
                real_collect_time_out = siteInfo.site.time_out;
                collect_time_out = siteInfo.real_time_out;

                min_content_count = siteInfo.site.min_avg_total_resource;

                if (siteInfo.site.min_content_ratio != null)
                    min_content_ratio = (float)siteInfo.site.min_content_ratio;

                if (siteInfo.site.max_content_ratio != null)
                    max_content_ratio = (float)siteInfo.site.max_content_ratio;

                site_url = siteInfo.site.site_url;

                if (site_url != null && site_url.StartsWith("file"))
                {
                    is_download_url = true;
                }

                collect_period = siteInfo.site.collect_period;

                isCacheEnabled = (siteInfo.cache_enabled == 1);
                isAnchorEnabled = (siteInfo.site.anchor_enabled == 1);
                hasResponseHeader = (siteInfo.site.has_http_response == 1);


                count_countinuous_alarm = siteInfo.count_continuous_alarm;
                send_sms_one_probe_alarm = siteInfo.send_sms_one_probe_alarm;


                // The watch has usually not started yet, so this is normally 0.
                startTime = (int)sw.ElapsedMilliseconds;
                pageIdx = new List<int>();
                pages = new List<PageInfo>();


                // Page indices are deduplicated, and only positive ones get a PageInfo. The first
                // job alone sets currentPage. For example, jobs with page_idx 0,1,1,2 give pageIdx
                // [1,2], currentPage 0 and isStartZeroPage true.
                if (siteInfo.jobs != null && siteInfo.jobs.Length > 0 && siteInfo.jobs[0] != null)
                {
                    for (int i = 0; i < siteInfo.jobs.Length; i++)
                    {
                        site_transaction_info job = siteInfo.jobs[i];
                        if (job.page_idx != null && !pageIdx.Contains(job.page_idx.Value))
                        {
                            int page_num = job.page_idx.Value;
                            if (page_num > 0)
                            {
                                pageIdx.Add(page_num);
                                PageInfo page = new PageInfo(page_num);
                                pages.Add(page);
                            }
                            // The list is empty when i is 0, so this block runs for the first job
                            // whenever its page_idx is present.
                            if (i == 0)
                            {
                                currentPage = page_num;
                                isTran = true;

                                if (!(currentPage > 0))
                                    isStartZeroPage = true;
                            }
                        }
                    }
                }
                else
                {
                    // With no usable jobs, the run is treated as a single page numbered 1.
                    PageInfo page = new PageInfo(1);
                    pageIdx.Add(1);
                    pages.Add(page);
                }

                isOccurException = false;
                exceptionString = null;
                isFilteringError = siteInfo.is_filter_error;
                retry_count = siteInfo.retry_count;

                collectedStatus = "S";
                errors = new CollectErrors();

                records = new List<ResultRecord>(64);

                anchors = new List<anchor_result_ws>();

                addDumyComponentList = new List<ResultRecord>();

            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
                throw ex;
            }

        }

        /// <summary>
        /// Setup for Argos version 3. Unlike Init, it creates no eventQueue, computes
        /// collect_time_out from time_out_rate, and builds a fixed page range instead of reading
        /// jobs.
        /// </summary>
        private void InitV3(CollectSiteWithTransactionV2 siteInfo)
        {
            this.siteInfo = siteInfo;

            CenterServerInfo = siteInfo.CenterServerInfo;
            try
            {
                baseKey = new result_base_key(siteInfo.site.site_code, siteInfo.equip_code, (DateTime)siteInfo.input_time);

                real_collect_time_out = siteInfo.site.time_out;
                // Integer division runs first: a time_out of 30000 with a rate of 80 gives 300 *
                // 80 = 24000.
                collect_time_out = siteInfo.site.time_out / 100 * siteInfo.time_out_rate;

                min_content_count = siteInfo.site.min_avg_total_resource;

                if (siteInfo.site.min_content_ratio != null)
                    min_content_ratio = (float)siteInfo.site.min_content_ratio;

                if (siteInfo.site.max_content_ratio != null)
                    max_content_ratio = (float)siteInfo.site.max_content_ratio;

                site_url = siteInfo.site.site_url;
                if (site_url.StartsWith("file"))
                {
                    is_download_url = true;
                }

                collect_period = siteInfo.site.collect_period;

                isCacheEnabled = (siteInfo.cache_enabled == 1);
                isAnchorEnabled = (siteInfo.site.anchor_enabled == 1);
                hasResponseHeader = (siteInfo.site.has_http_response == 1);


                count_countinuous_alarm = siteInfo.count_continuous_alarm;
                send_sms_one_probe_alarm = siteInfo.send_sms_one_probe_alarm;


                startTime = (int)sw.ElapsedMilliseconds;
                pageIdx = new List<int>();
                pages = new List<PageInfo>();

                // Pages are numbered 1 through ArgosRegistry.GetPageNum. A value below 1 leaves
                // both lists empty.
                for (int i = 1; i <= ArgosRegistry.GetPageNum; i++)
                {
                    pageIdx.Add(i);
                    pages.Add(new PageInfo(i));
                }


                isOccurException = false;
                exceptionString = null;
                isFilteringError = siteInfo.is_filter_error;
                retry_count = siteInfo.retry_count;

                collectedStatus = "S";
                errors = new CollectErrors();

                records = new List<ResultRecord>(64);

                anchors = new List<anchor_result_ws>();

                addDumyComponentList = new List<ResultRecord>();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
                throw ex;
            }
            
        }

        /// <summary>
        /// Creates the list on first use, so errorUris stays null until a navigation error is
        /// reported.
        /// </summary>
        public void AddNavigateError(Uri uri)
        {
            if (errorUris == null)
                errorUris = new List<Uri>();

            errorUris.Add(uri);
        }

        /// <summary>
        /// Acts only on the first call, and only when the first job started at page zero or below
        /// and TMInterval is larger than the stored baseline. It then records the baseline values
        /// and resets startTime. The flag is cleared in every case.
        /// </summary>
        public void StartFirstPageSet(int TMCreate, int TMInterval)
        {
            Logger.Info(" devuser test ::::: StartFirstPageSet()   :::: {0} , {1}, {2}",
                isStartZeroPage, modifyTMInterval_firstValue, TMInterval);

        	if( isStartZeroPage && (modifyTMInterval_firstValue < TMInterval) )
            {
                modifyTMInterval_firstValue = TMInterval;

                modifyTMCreate_firstValue = TMCreate;

                startTime = StartStopWatch();
            }
            isStartZeroPage = false;

        }

        /// <summary>
        /// Stop followed by Start resumes the Stopwatch without resetting it, so the value returned
        /// is the time counted so far, which is 0 on the first call.
        /// </summary>
        public int StartStopWatch()
        {
            if (sw.IsRunning)
                sw.Stop();
            sw.Start();
            return (int)sw.ElapsedMilliseconds;
        }

        /// <summary>
        /// Returns -1 when the page number is not tracked.
        /// </summary>
        private int GetPagePosition(int pageNum)
        {
            return pageIdx.IndexOf(pageNum);
        }

        /// <summary>
        /// Looks up PageInfo through the parallel pageIdx list and returns null for an unknown page
        /// number. Exceptions are logged with list sizes and rethrown.
        /// </summary>
        private PageInfo GetPage(int pageNum)
        {
            try
            {
                int pageIdx = GetPagePosition(pageNum);

                if (pageIdx == -1)
                    return null;

                PageInfo page = pages[pageIdx];

                return page;
            }
            catch (Exception ex)
            {
                Logger.Warning("GetCurrentPage Exception : {0} =========== {1}, {2}, {3}", ex.ToString(), currentPage, pageIdx.Count, pages.Count);
                throw ex;
            }
        }

        /// <summary>
        /// Uses the number one below currentPage, so it returns null when that number is not in
        /// pageIdx.
        /// </summary>
        private PageInfo GetPrevioustPage()
        {
            return GetPage(currentPage - 1);
        }

        /// <summary>
        /// Returns null both when the page is missing and when the lookup throws, because the
        /// exception is only logged.
        /// </summary>
        public string GetCurrentPageProperties()
        {
            try
            {
                PageInfo page = GetPage(currentPage);

                if (page != null)
                {
                    return page.page_properties;
                }
            }
            catch (Exception ex)
            {
                Logger.Warning("GetCurrentPage Exception : {0} =========== {1}, {2}, {3}", ex.ToString(), currentPage, pageIdx.Count, pages.Count);
            }
            return null;
        }


        /// <summary>
        /// Unlike GetCurrentPageProperties, this logs the exception and then rethrows it.
        /// </summary>
        public PageInfo GetCurrentPage()
        {
            try
            {
                PageInfo page = GetPage(currentPage);

                return page;
            }
            catch (Exception ex)
            {
                Logger.Warning("GetCurrentPage Exception : {0} =========== {1}, {2}, {3}", ex.ToString(), currentPage, pageIdx.Count, pages.Count);
                throw ex;
            }
        }

        /// <summary>
        /// processTime is set only when SetPageStartTime marked the page started, because otherwise
        /// there is no start to subtract. Unknown pages are ignored.
        /// </summary>
        public void SetPageEndTime(string collectStatus, int endTime)
        {
            PageInfo page = GetCurrentPage();

            if (page == null)
                return;

            page.endTime = endTime;

            if (page.isStart)
                page.processTime = page.endTime - page.startTime;

            page.collectStatus = collectStatus;

            Logger.Info("Page Summary : Start({0}), End({1}), Status({2})",
               page.startTime, page.endTime, page.collectStatus);
        }

        public void SetPageResultStatus(string collectStatus)
        {
            PageInfo page = GetCurrentPage();

            if (page == null)
                return;

            page.collectStatus = collectStatus;
        }


        /// <summary>
        /// Stores completion as milliseconds after the page's start, and does so only for started
        /// pages; the status is written either way.
        /// </summary>
        public void SetPageCompletedTime(string collectStatus = "S")
        {
            PageInfo page = GetCurrentPage();

            if (page == null)
                return;

            if (page.isStart)
                page.completedTime = GetElapsed() - page.startTime;

            page.collectStatus = collectStatus;
        }

        /// <summary>
        /// If the previous page never got a processTime, it is filled in from the gap between the
        /// two starts. For example, starts at 1000 and 4500 give 3500.
        /// </summary>
        public void SetPageStartTime(int startTime)
        {
            PageInfo page = GetCurrentPage();

            if (page == null)
                return;

            PageInfo previousPage = GetPrevioustPage();
            
            if (previousPage != null && previousPage.processTime == 0)
            {
                Logger.Info("What's up?,  Previous Page Process Time is 0 : {0}", page.pageNum);
                previousPage.processTime = startTime - previousPage.startTime;
            }

            page.startTime = startTime;

            page.isStart = true;
        }

        /// <summary>
        /// Final pass for versions 1 and 2. It appends dummy components, checks the first real
        /// response, fills host IPs, drops duplicate server errors, derives processTime and settles
        /// collectedStatus, then writes the current page's end time. Call SetEnd first, because
        /// totalTime depends on endTime.
        /// </summary>
        public void EndResult()
        {
            int totalTime = endTime - startTime;

            processTime2 = totalTime;

            bool isModify = false;

            // Dummies continue the content_idx sequence: if the last record has index 7, the
            // dummies become 8, 9 and so on.
            if (pages.Count > 0)
            {
                for (int i = 0; i < addDumyComponentList.Count; i++)
                {
                    int content_idx = 0;
                    if (records.Count > 0)
                        content_idx = records[records.Count - 1].content_idx + 1;

                    addDumyComponentList[i].content_idx = content_idx;
                    records.Add(addDumyComponentList[i]);
                }
            }

            // A run with no records at all fails, and isModify carries that into the status
            // decision below.
            if (records == null || records.Count == 0 )
            {
                Logger.Info("FAIL[Component Count Fail");
                collectedStatus = "F";
                isModify = true;
            }
            else 
            {
                // Only the first record that is not a redirect is checked; the break ends the loop
                // after it.
                for (int i = 0; i < records.Count; i++)
                {
                    if (records[i].IsRedirect_YN())
                            continue;

                    if (HttpResponseErrorCode.isErrorStatus(records[i].response_code))
                    {
                        Logger.Info("FAIL[Status Code Fail");
                        collectedStatus = "F";
                        isModify = true;
                    }

                    break;
                }

                // Completed, Timeout 처리 및 Modify Time
                Dictionary<string, ResultRecord> completeDic = new Dictionary<string, ResultRecord>();
                // completeDic, declared above, holds the first successful record per URL plus
                // object within the page being scanned; currentPageNum tracks that page so the map
                // can be cleared when the page changes.
                int currentPageNum = -1;

                processTime = 0;

                int hostIP = 0;
                Hashtable referHostIPMap = new Hashtable();
                Hashtable refer_host_ip_map = new Hashtable();

                // First pass maps each collect_url to the host_ip of the first record that has a
                // nonzero ipaddress.
                for (int i = 0; i < records.Count; i++)
                {
                    ResultRecord rec = records[i];
                    if(rec.ipaddress != 0)
                    {
                        if (!referHostIPMap.ContainsKey(rec.collect_url))
                        {
                            referHostIPMap.Add(rec.collect_url, rec.host_ip);
                        }
                    }
                }

                // Walks backward so that RemoveAt(i) does not shift records still to be visited.
                // As a result, later records in a page are seen before earlier ones.
                for (int i = records.Count - 1; i >= 0; i--)
                {
                    ResultRecord rec = records[i];

                    if (rec.ipaddress == 0 && !string.IsNullOrEmpty(rec.collect_url))
                    {
                        if (referHostIPMap.ContainsKey(rec.collect_url))
                        {
                            rec.host_ip = (string)referHostIPMap[rec.collect_url];
                        }
                        else
                        {
                            try
                            {
                                Uri uri = new Uri("http://" + rec.collect_url);

                                if (int.TryParse(uri.Host[0].ToString(), out hostIP))
                                {
                                    rec.host_ip = uri.Host;
                                    if(!referHostIPMap.ContainsKey(rec.collect_url))
                                        referHostIPMap.Add(rec.collect_url, rec.host_ip);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Info("{0} /  {1} ", rec.collect_url, ex.ToString());
                            }
                        }
                    }


                    int pageIdxPosition = pageIdx.IndexOf(rec.page_no);

                    // Records are grouped by page, so clearing on a page change keeps duplicate
                    // detection within one page.
                    if (currentPageNum != rec.page_no)
                    {
                        currentPageNum = rec.page_no;
                        completeDic.Clear();
                    }

                    if (pageIdxPosition >= 0)
                    {
                        // The first record met for each URL plus object in a page, which in this
                        // backward walk is the last one in the list, is marked atomic.
                        if (!pages[pageIdxPosition].atomicUrlList.Contains(rec.collect_url + rec.request_object))
                        {
                            rec.isAtomic = true;
                            pages[pageIdxPosition].atomicUrlList.Add(rec.collect_url + rec.request_object);
                        }
                    }

                    if (!HttpResponseErrorCode.isErrorStatus(rec.response_code) && rec.isAtomic)
                    {
                        success_records++;
                    }


                    // For a positive response, the record's end is collect_interval + total_time.
                    // processTime keeps the largest end, so an interval of 1200 with a total of
                    // 300 gives 1500.
                    if (rec.response_code > 0)
                    {

                        if (!completeDic.ContainsKey(rec.collect_url + rec.request_object))
                        {
                            completeDic.Add(rec.collect_url + rec.request_object, rec);
                        }

                        if (processTime < rec.collect_interval + rec.total_time)
                            processTime = rec.collect_interval + rec.total_time;
                    }
                    else
                    {
                        // A server-error record with no bytes or a total of at most 1 ms is
                        // dropped when a success for the same URL and object appears later in the
                        // same page.
                        if (HttpResponseErrorCode.isServerError(rec.response_code))
                        {
                            if ((rec.in_bytes == 0 || rec.total_time <= 1) && completeDic.ContainsKey(rec.collect_url + rec.request_object))
                            {
                                Logger.Info("Remove Component : it has Another Success Components [{0}] -- [{1}]", completeDic[rec.collect_url + rec.request_object].ToString(false), rec.ToString(false));
                                records.RemoveAt(i);
                                continue;
                            }
                        }

                        // Records without a positive code only push processTime to their start
                        // interval.
                        if (processTime < rec.collect_interval)
                            processTime = rec.collect_interval;


                    }
                }

                // Runs when the collection never completed or timed out, unless the status is "P".
                // For example, 40 expected components at 90 percent needs 36 successes, so 35
                // fails.
                if (collectedStatus != "P" && (completedTime == 0 || isTimeout))
                {
                    if (isAutoCheckResult && success_records < min_content_count * min_content_ratio / 100)
                    {
                        Logger.Info("FAIL[Min Content Fail {0}/{1}, {2}, {3}",
                            success_records, records.Count, min_content_count, min_content_ratio);
                        collectedStatus = "F";
                    }
                    else if (errors.transactionV2 != null)
                    {
                        Logger.Info("FAIL[Transaction Fail {0}/{1}, {2}, {3}, {4}",
                            success_records, records.Count,  min_content_count, min_content_ratio, errors.transactionV2.ToString());
                        collectedStatus = "F";
                    }
                    else if (isModify)
                    {
                        collectedStatus = "F";
                    }
                    else
                    {
                        collectedStatus = "S";
                    }

                }
                else if (collectedStatus != "F")
                {
                    collectedStatus = "S";
                }

                // This version passes the full record count, whereas EndResultV3 passes
                // success_records.
                errors.SetMinContentFail(min_content_count, min_content_ratio, max_content_ratio, records.Count);
                
                if (isAutoCheckResult && errors.minContent != null && collectedStatus == "S")
                    collectedStatus = "C";
            }

            // Records that got no response (code 0 or -1) and whose full URI is in errorUris get
            // code -301.
            if (errorUris != null)
            {
                for (int j = 0; j < records.Count; j++)
                {
                    ResultRecord rec = records[j];
                    try
                    {
                        if (rec.response_code == 0 || rec.response_code == -1)
                        {
                            Uri uri = new Uri("http://" + rec.collect_url + rec.request_object);

                            if (errorUris.Contains(uri))
                            {
                                rec.response_code = -301;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warning("Exception Uri : {0}, {1}, {2}, {3}",
                            rec.https_yn, rec.collect_url, rec.request_object, ex.ToString());
                    }
                        
                }
            }

            if (errors.returnValueError != null || errors.transactionV2 != null || collectedStatus == "P")
            {
                collectedStatus = "F";
            }

            // When the site asks for it, a failed run reports the full site time-out as its
            // process time.
            if (collectedStatus == "F" && siteInfo.is_error_set_max_time != null && (bool)siteInfo.is_error_set_max_time) 
            {
                processTime = real_collect_time_out;
            }

            // If no record timing produced a value, the raw stopwatch span is used.
            if (processTime == 0)
            {
                processTime = endTime - startTime;
            }


            // On a successful run that finished within the time-out, trailing server-error records
            // that started within 200 ms of the end are dropped. The trim never goes below index
            // min_content_count. For example, with processTime 5000, a record at 4900 is removed
            // and one at 4700 stops the trim.
            if (collectedStatus.Equals("S"))
            {
                if (real_collect_time_out > totalTime)
                {
                    for (int i = records.Count - 1; i >= min_content_count; i--)
                    {
                        ResultRecord rec = records[i];
                        if (HttpResponseErrorCode.isServerError(rec.response_code) && processTime < rec.collect_interval + 200)
                        {
                            records.RemoveAt(i);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }


            // SetModifyProcessTime only acts when completedTime is 0.
            if (collectedStatus != "F")
                SetModifyProcessTime();

            // Snapshot probes always report the raw stopwatch span.
            if (UserEnvironment.IS_SNAPSHOT_PROBE)
            {
                processTime = endTime - startTime;
            }

            // With a time-out above 2 seconds, a processTime over twice that sets status "M": a
            // 3000 ms time-out flags anything above 6000.
            if (real_collect_time_out > 2000 && real_collect_time_out * 2 < processTime )
            {
                string msg = string.Format("Process Time is Error : {0} , ProcessTime({1} < {2}) StartTime({3})",
                    this.ToString(), real_collect_time_out, processTime, startDateTime);
                
                Logger.Warning(msg);
                collectedStatus = "M";
                errors.exception = new ExceptionError();
                errors.exception.errorMessage = msg;
                errors.exception.errorTime = DateTime.Now; errors.exception.errorTimeSpecified = true;
            }

            // endTime - (totalTime - processTime) equals startTime + processTime, so a start of 0
            // and a processTime of 4200 gives a page end of 4200.
            SetPageEndTime(collectedStatus, endTime - (totalTime - processTime) );

        }

        /// <summary>
        /// Final pass for version 3. Compared with EndResult, it adds no dummies, has no
        /// empty-records check, rebases intervals on the first record, marks every record atomic,
        /// and skips the trailing trim, the "M" check and the page end time.
        /// </summary>
        public void EndResultV3()
        {
            int totalTime = endTime - startTime;

            processTime2 = totalTime;


            bool isModify = false;

            // As in EndResult, only the first record that is not a redirect is checked.
            for (int i = 0; i < records.Count; i++)
            {
                if (records[i].IsRedirect_YN())
                {
                    Logger.Info("IsRedirect_YN True-------------");
                    continue;
                }

                if (HttpResponseErrorCode.isErrorStatus(records[i].response_code))
                {
                    Logger.Info("FAIL[Status Code Fail");
                    collectedStatus = "F";
                    isModify = true;
                }

                break;
            }

            // Completed, Timeout 처리 및 Modify Time
            Dictionary<string, ResultRecord> completeDic = new Dictionary<string, ResultRecord>();
            int currentPageNum = -1;

            processTime = 0;

            int hostIP = 0;
            Hashtable referHostIPMap = new Hashtable();
            Hashtable refer_host_ip_map = new Hashtable();

            for (int i = 0; i < records.Count; i++)
            {
                ResultRecord rec = records[i];
                if (rec.ipaddress != 0)
                {
                    if (!referHostIPMap.ContainsKey(rec.collect_url))
                    {
                        referHostIPMap.Add(rec.collect_url, rec.host_ip);
                    }
                }
            }

            for (int i = records.Count - 1; i >= 0; i--)
            {
                ResultRecord rec = records[i];
                // Makes each interval relative to the first record. Because the loop runs
                // backward, records[0] keeps its original value until the last step; a first
                // record at 1500 turns a 2300 record into 800.
                rec.collect_interval = rec.collect_interval - records[0].collect_interval;

                if (rec.ipaddress == 0 && !string.IsNullOrEmpty(rec.collect_url))
                {
                    if (referHostIPMap.ContainsKey(rec.collect_url))
                    {
                        rec.host_ip = (string)referHostIPMap[rec.collect_url];
                    }
                    else
                    {
                        try
                        {
                            Uri uri = new Uri("http://" + rec.collect_url);

                            if (int.TryParse(uri.Host[0].ToString(), out hostIP))
                            {
                                rec.host_ip = uri.Host;
                                if (!referHostIPMap.ContainsKey(rec.collect_url))
                                    referHostIPMap.Add(rec.collect_url, rec.host_ip);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Info("{0} /  {1} ", rec.collect_url, ex.ToString());
                        }
                    }
                }


                int pageIdxPosition = pageIdx.IndexOf(rec.page_no);

                if (currentPageNum != rec.page_no)
                {
                    currentPageNum = rec.page_no;
                    completeDic.Clear();
                }

                if (pageIdxPosition >= 0)
                {
                    if (!pages[pageIdxPosition].atomicUrlList.Contains(rec.collect_url + rec.request_object))
                    {
                        rec.isAtomic = true;
                        pages[pageIdxPosition].atomicUrlList.Add(rec.collect_url + rec.request_object);
                    }
                }
                // This overrides the atomic test above, so every record counts toward
                // success_records unless its status is an error.
                rec.isAtomic = true;
                if (!HttpResponseErrorCode.isErrorStatus(rec.response_code) && rec.isAtomic)
                {
                    success_records++;
                }


                if (rec.response_code > 0)
                {

                    if (!completeDic.ContainsKey(rec.collect_url + rec.request_object))
                    {
                        completeDic.Add(rec.collect_url + rec.request_object, rec);
                    }

                    if (processTime < rec.collect_interval + rec.total_time)
                        processTime = rec.collect_interval + rec.total_time;
                }
                else
                {
                    if (HttpResponseErrorCode.isServerError(rec.response_code))
                    {
                        if ((rec.in_bytes == 0 || rec.total_time <= 1) && completeDic.ContainsKey(rec.collect_url + rec.request_object))
                        {
                            Logger.Info("Remove Component : it has Another Success Component [{0}] -- [{1}]", completeDic[rec.collect_url + rec.request_object].ToString(false), rec.ToString(false));
                            records.RemoveAt(i);
                            continue;
                        }
                    }

                    if (processTime < rec.collect_interval)
                        processTime = rec.collect_interval;
                }
            }

            if (collectedStatus != "P" && (completedTime == 0 || isTimeout))
            {
                if (isAutoCheckResult && success_records < min_content_count * min_content_ratio / 100)
                {
                    Logger.Info("FAIL[Min Content Fail {0}/{1}, {2}, {3}", success_records, records.Count, min_content_count, min_content_ratio);
                    collectedStatus = "F";
                }
                else if (errors.transactionV2 != null)
                {
                    Logger.Info("FAIL[Transaction Fail {0}/{1}, {2}, {3}, {4}",
                        success_records, records.Count,  min_content_count, min_content_ratio, errors.transactionV2.ToString());
                    collectedStatus = "F";
                }
                else if (isModify)
                {
                    collectedStatus = "F";
                }
                else
                {
                    collectedStatus = "S";
                }

            }
            else if (collectedStatus != "F")
            {
                collectedStatus = "S";
            }

            // success_records is passed here instead of records.Count.
            errors.SetMinContentFail(min_content_count, min_content_ratio, max_content_ratio, success_records);

            if (isAutoCheckResult && errors.minContent != null && collectedStatus == "S")
                collectedStatus = "C";

            Logger.Info("Test !!!!!!!!!!!!!!!!!!!!!!!!!!!!! component Count  --  {0} : {1} : record:{2}", success_records, min_content_count, records.Count);
            if (errorUris != null)
            {
                for (int j = 0; j < records.Count; j++)
                {
                    ResultRecord rec = records[j];
                    try
                    {
                        if (rec.response_code == 0 || rec.response_code == -1)
                        {
                            Uri uri = new Uri("http://" + rec.collect_url + rec.request_object);

                            if (errorUris.Contains(uri))
                            {
                                rec.response_code = -301;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warning("Exception Uri : {0}, {1}, {2}, {3}",
                            rec.https_yn, rec.collect_url, rec.request_object, ex.ToString());
                    }

                }
            }

            if (errors.returnValueError != null || errors.transactionV2 != null || collectedStatus == "P")
            {
                collectedStatus = "F";
            }

            if (collectedStatus == "F" && siteInfo.is_error_set_max_time != null && (bool)siteInfo.is_error_set_max_time)
            {
                processTime = real_collect_time_out;
            }

            if (processTime == 0)
            {
                processTime = endTime - startTime;
            }


            if (collectedStatus != "F")
                SetModifyProcessTime();

            if (UserEnvironment.IS_SNAPSHOT_PROBE)
            {
                processTime = endTime - startTime;
            }

        }
        /// <summary>
        /// The page number must be in pageIdx and pages must be non-empty; otherwise the index -1
        /// or 0 throws.
        /// </summary>
        public void AddDumyComponent(int pagenum, string dumyName, int packetSize = 0)
        {
            PageInfo firstPage = pages[0];
            PageInfo curPage = pages[GetPagePosition(pagenum)];

            AddDumyPageComponent(firstPage, curPage, dumyName, packetSize);
        }

        /// <summary>
        /// Builds a synthetic 200 POST record whose timing comes from the page. Its
        /// collect_interval is the page start minus the first page's start, so a page starting at
        /// 3000 after a first page at 0 gives 3000.
        /// </summary>
        private void AddDumyPageComponent(PageInfo firstPage, PageInfo curPage, string dumyName, int packetSize = 0)
        {
            if (curPage != null)
            {
                ResultRecord rec = new ResultRecord();
                rec.page_no = curPage.pageNum;

                rec.collect_interval = curPage.startTime - firstPage.startTime;
                rec.process_time = curPage.completedTime;
                rec.total_time = curPage.completedTime;

                rec.blocked_time = 0;
                rec.dns_time = 0;
                rec.socket_connect_time = 0;
                rec.request_time = 0;
                rec.first_byte_time = 0;
                rec.content_download_time = curPage.completedTime;

                rec.collect_url = "dumy."+dumyName;
                rec.referer = "dumy."+dumyName;
                rec.request_object = "";
                rec.redirect_yn = "N";
                rec.dns_reuse_yn = "Y";
                rec.sock_reuse_yn = "Y";
                rec.https_yn = "N";
                rec.method_type = "POST";
                rec.response_code = 200;
                rec.content_type = "application";
                rec.content_type2 = "file";
                rec.in_bytes = packetSize;
                rec.out_bytes = 0;
                rec.content_bytes = 0;
                rec.ipaddress = 0;

                addDumyComponentList.Add(rec);
            }
        }
        
        /// <summary>
        /// Runs only when the collection never completed. It recomputes the latest record end from
        /// index 1 up to lastidx, skipping index 0 and server errors. processTime can only go down,
        /// and each reduction is logged and stored as an exception note.
        /// </summary>
        private void SetModifyProcessTime()
        {
            if (completedTime == 0)
            {
                int lastidx = records.Count - 1;

                // Ref Count 가 최소 컨텐츠 이하일때 Ref count 까지로 제한한다.
                if ((siteInfo.jobs == null || siteInfo.jobs.Length == 0) && siteInfo.site.h_avg_resource != null &&  (int)siteInfo.site.h_avg_resource < (records.Count - 1))
                {
                    
                    lastidx = (int)siteInfo.site.h_avg_resource;
                }
                // This local processTime hides the field, which is reached as this.processTime
                // below.
                int processTime = -1;

                for (int i = lastidx; i >= 1; i--)
                {
                    ResultRecord rec = records[i];

                    if (rec.response_code > 0)
                    {
                        if (processTime < rec.collect_interval + rec.total_time)
                            processTime = rec.collect_interval + rec.total_time;
                    }
                    else
                    {
                        if (!HttpResponseErrorCode.isServerError(rec.response_code))
                        {
                            if (processTime < rec.collect_interval)
                                processTime = rec.collect_interval;
                        }
                            
                    }
                }

                if (processTime != -1 && (processTime < this.processTime))
                {
                    string msg = string.Format("Modify Process Time Warining  : {0} , ProcessTime({1}), modify({2}) StartTime({3})",
                        this.ToString(),this.processTime, processTime, startDateTime);

                    Logger.Warning(msg);
                    this.processTime = (int)processTime;

                    errors.exception = new ExceptionError();
                    errors.exception.errorMessage = msg;
                    errors.exception.errorTime = DateTime.Now;
                    errors.exception.errorTimeSpecified = true;
                }
            }
        }

        /// <summary>
        /// Replaces the list reference outright.
        /// </summary>
        public void SetRecords(List<ResultRecord> arResultRecords)
        {
            records = arResultRecords;
        }

        public List<ResultRecord> getRecords()
        {
            return records;
        }

        /// <summary>
        /// Ignores null records and creates the list on first use. The add is done under a lock on
        /// the list, and any exception is swallowed.
        /// </summary>
        public void AddResultRecord(ResultRecord record)
        {
            if (record != null)
            {
                if (records == null)
                {
                    records = new List<ResultRecord>(32);
                }
                try
                {
                    lock (records)
                    {
                        records.Add(record);
                    }
                }
                catch (Exception)
                {
                    // Do nothing.
                }
            }
        }

        /// <summary>
        /// Rewrites rec.collect_interval as the stored previous interval plus this record's
        /// distance from the first interval. For example, a first value of 1000, a previous of 5000
        /// and an interval of 1300 give 5300. Negative results become 0, and false is returned only
        /// when the result does not fit in an int.
        /// </summary>
        public bool modifyCollectInterval(ResultRecord rec)
        {
            long interval = rec.collect_interval;
            if (interval < 0)
            {
                interval = System.Math.Abs(rec.collect_interval);
            }

            if (modifyTMInterval_firstValue == 0)
            {
                modifyTMInterval_firstValue = interval;
            }

            long result = 0;

            if (modifyTMInterval_Previous == -1 && records.Count > 0)
            {
                modifyTMInterval_Previous = records[records.Count - 1].collect_interval;
            }

            result = modifyTMInterval_Previous + (interval - modifyTMInterval_firstValue);

            result = result > 0 ? result : 0;

            Logger.Info("modifyCollectInterval -- [Modify, Invalid CollectInterval Time {0} --> {1} : {2}, {3} : {4} ",
                rec.collect_interval, result, site_url, rec.response_code, rec.ToString());

            if (result >= 0 && result < int.MaxValue)
            {
                rec.collect_interval = (int)result;
            }
            else
            {
                Logger.Info("modifyCollectInterval -- [Modify, Modify Fault {0} --> {1} : {2}, {3} : {4} ",
                    rec.collect_interval, result, site_url, rec.response_code, rec.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when there is no base key or it has no collect_time.
        /// </summary>
        public string GetImageResultDir(string baseDir)
        {
            if (baseKey != null)
            {
                if (baseKey.collect_time != null)
                    return ArgosUtil.GetCollectTimeResultDir(baseDir, (DateTime)baseKey.collect_time);
            }

            return null;
        }
        public string GetFullImageResultDir(string baseDir)
        {
            if (baseKey != null)
            {
                if (baseKey.collect_time != null)
                    return ArgosUtil.GetCollectDayResultDir(baseDir, (DateTime)baseKey.collect_time);
            }

            return null;
        }

        /// <summary>
        /// Writes the records as JSON to a file named after site_code inside the collect-time
        /// directory, joined with a backslash. Any failure is silently ignored.
        /// </summary>
        public void SaveResultRecord( string baseDir)
        {
            try
            {
                
                string dirpath = GetImageResultDir( baseDir);

                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(GetImageResultDir(baseDir));
                }

                File.WriteAllText(String.Format(@"{0}\{1}.json",GetImageResultDir(baseDir) ,baseKey.site_code), JsonConvert.SerializeObject(records));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The summary includes the first page's height and width, read from pages[0].
        /// </summary>
        public override string ToString()
        {
            String str = "Result : ";

            str += string.Format("{0} Code[{1}] Contents[{2}/{3}] Time[{4}] |  SCR[{5},{6}]  ",
                                       baseKey,
                                       collectedStatus,
                                       success_records,
                                       records != null ? records.Count.ToString() : "-",
                                       endTime - startTime,
                                       (pages != null && pages[0] != null) ? pages[0].height : -1,
                                       (pages != null && pages[0] != null) ? pages[0].width : -1);

            if (isOccurException)
            {
                str += "\r\nIsOccurException[" + isOccurException.ToString() + "]";
                str += "\r\nException[" + exceptionString + "]";
                
            }

            if (errors != null)
            {
                str += errors.ToString();
            }

            return str;
        }

        /// <summary>
        /// With detail on, it logs each page, record and anchor. It also resets mr.t_content_bytes
        /// to the sum of the records' content_bytes, creating mr when none is passed.
        /// </summary>
        public void PrintResult(bool detail, bool itemDetail, collect_main_result mr = null)
        {
            Logger.Info(ToString());

            if (detail)
            {
                if (mr == null)
                    mr = new collect_main_result();

                mr.t_content_bytesSpecified = true;
                mr.t_content_bytes = 0;

                foreach (PageInfo page in pages)
                    Logger.Info(page.ToString());

                for (int i = 0; i < records.Count; i++)
                {

                    Logger.Info("{0}\t{1}", i, records[i].ToString(itemDetail));
                    mr.t_content_bytes = mr.t_content_bytes + records[i].content_bytes;
                }

                for (int i = 0; i < anchors.Count; i++)
                {

                    Logger.Info("{0}\t{1}", i, anchors[i].ToString());
                }

                Logger.Info("Main {0}", mr.ToString());
            }
        }

        /// <summary>
        /// Logs the first three and last three records; 10 records give 0,1,2 and then 7,8,9. The
        /// second block never starts below index 2, so 4 records give 0,1,2 and then 2,3.
        /// </summary>
        public void PrintDebugResult()
        {
            Logger.Info(ToString());


            for (int i = 0; i < records.Count && i < 3; i++)
            {

                Logger.Info("{0}\t{1}", i, records[i].ToString());
            }

            Logger.Info("...... ......");

            if (records.Count > 3) {
                for (int i = (records.Count - 3 < 2) ? 2 : records.Count - 3; i < records.Count; i++)
                {

                    Logger.Info("{0}\t{1}", i, records[i].ToString());
                }
            }
        }

        /// <summary>
        /// Prefers the site code and falls back to site_url when siteInfo or its site is absent.
        /// </summary>
        public string GetResultInfo()
        {
            if(siteInfo != null && siteInfo.site != null)
                return string.Format("{0}[", siteInfo.site.site_code);
            else
                return string.Format("{0}[", site_url);
        }

        public String toJsonSerialized()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Deserialization goes through the parameterless constructor, which advances the static
        /// counter; the stored ID then replaces the new one.
        /// </summary>
        public static CollectedResult toJsonObject(String jsonStr, Encoding encoding)
        {
            return (CollectedResult)JsonConvert.DeserializeObject(jsonStr, typeof(CollectedResult));
        }
    }
}
