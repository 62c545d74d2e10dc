/*
 * Turns per-request timing records reported from Chrome into ResultRecord rows attached to a
 * WebCollectedResult, and keeps document-complete and navigation-error state for the browser in
 * static fields. AddChromeComponent queues raw ChromeComponentST objects in a shared static list
 * until ConvertFromChromeComponent sets bEndMeasure and drains it. Each queued item is parsed by
 * ChromeComponentResult.parseChromeComponentST, given an offset from the first usable component
 * and a page number from CollectPageTime.pageList, then mapped to a ResultRecord. A second pass
 * marks the collection failed when the first non-redirect response is an error, fills missing host
 * IPs, drops failed server-error duplicates of successful requests on the same page, and hands the
 * rest to setAddSubDataV3. In the shown code bEndMeasure is never reset, so items added after a
 * conversion are ignored.
 */
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.utils;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace net.beltero.CollectorManager
{
    #region Data


    /// <summary>
    /// Normalized form of one request. Start, done and first-byte timestamps are the source values
    /// times 1000. Phase durations map the -1 sentinel to 0. lDownloadTime stays -1 when it can't
    /// be computed, and string fields are never null after parsing.
    /// </summary>
    public class ChromeComponentResult
    {
        public int nPageNo;
        public int nIdx;
        public bool bUniqItem;
        public string requestId;
        public string requestUrl;
        public string redirectUrl;
        public int contentInterval;
        public long lStartTimeStamp;
        public bool bCache;
        public bool bSockReuseYn;
        public bool bDnsReuseYn;
        public bool bRedirectYn;
        public bool bLoadCompleted;
        public bool bCanceled;
        public bool bHttpsYn;
        public string method;
        public long lDnsTime;
        public long lConnectTime;
        public long lRequestTime;
        public long lFirstByteTime;
        public long lBlockedTime;
        public long lDownloadTime;
        public long lProcessTime;
        public long lDoneTimeStamp;
        public int responseCode;
        public string contentHigh;
        public string contentLow;
        public int inBytes;
        public int outBytes;
        public int contentBytes;
        public string server;
        public string etag;
        public string cacheControl;
        public string age;
        public string via;
        public string expires;
        public short isGzip;
        public long lFirstByteTimestamp;
        public bool testConvertEnd = false;
        public string remoteIPAddress;
        public short remotePort;
        public string referer;
        public long globalStartTime;
        public string apmInterLockDatas;
        /// <summary>
        /// Builds the normalized record field by field. Any conversion exception is logged, bFail
        /// is set, and the partly filled object is still returned, so callers must check bFail
        /// before using it.
        /// </summary>
        public static ChromeComponentResult parseChromeComponentST(ChromeComponentST st, out bool bFail)
        {
            bFail = false;
            ChromeComponentResult cr = new ChromeComponentResult();

            try
            {
                cr.nPageNo = st.pageNo;
                // Timestamps arrive as numeric strings and are scaled by 1000. A null string
                // converts to 0, which the caller treats as an unusable start time.
                cr.lStartTimeStamp = Convert.ToInt64(Convert.ToDouble(st.startTime) * 1000);
                cr.lDoneTimeStamp = Convert.ToInt64(Convert.ToDouble(st.doneTime) * 1000);
                cr.lFirstByteTimestamp = Convert.ToInt64(Convert.ToDouble(st.firstByteTimestamp) * 1000);
                
                // Rounded rather than truncated. For example, start "10.0004" and done "10.2506"
                // give round(250.2) = 250.
                cr.lProcessTime      = ((long)Math.Round((Convert.ToDouble(st.doneTime) - Convert.ToDouble(st.startTime)) * 1000));

                // Phase durations are not scaled. The fractional part is truncated by the long
                // cast, and -1 means the phase did not happen, so it becomes 0.
                cr.lConnectTime      = cr.GetTimeValue((long)Convert.ToDouble(st.connectTime));
                cr.lBlockedTime      = cr.GetTimeValue((long)Convert.ToDouble(st.blockedTime));
                cr.lDnsTime          = cr.GetTimeValue((long)Convert.ToDouble(st.dnsTime));
                cr.lRequestTime      = cr.GetTimeValue((long)Convert.ToDouble(st.requestTime));
                cr.lFirstByteTime    = cr.GetTimeValue((long)Convert.ToDouble(st.firstByteTime));
                // -1 marks an unknown download time. It is replaced only when both the done time
                // and a first-byte time exist, for example done 12.5 and firstByteTimestamp 12.3
                // give 200.
                cr.lDownloadTime = -1;
                if (st.doneTime != null)
                {
                    if(!st.firstByteTime.Equals("-1"))
                    {
                        cr.lDownloadTime = (long)Math.Round((Convert.ToDouble(st.doneTime) - Convert.ToDouble(st.firstByteTimestamp)) * 1000);
                    }
                }

                cr.contentInterval = st.contentInterval;
                
                cr.server          = cr.GetStringValue(st.server);
                cr.etag            = cr.GetStringValue(st.etag);
                cr.cacheControl    = cr.GetStringValue(st.cacheControl);
                cr.age             = cr.GetStringValue(st.age);
                cr.via             = cr.GetStringValue(st.via);
                cr.expires         = cr.GetStringValue(st.expires);
                // Any non-empty header value counts as gzip, so only a missing or empty value
                // yields 0.
                cr.isGzip          = (short)((cr.GetStringValue(st.isGzip) == "")?0:1);

                cr.contentHigh     = cr.GetStringValue(st.contentHigh);
                cr.contentLow      = cr.GetStringValue(st.contentLow);

                // Must run after the timing fields and contentInterval are set, because
                // GetResultCode reads them to pick a synthetic code. A non-numeric code string
                // makes Convert.ToInt32 throw, which marks the parse as failed.
                cr.responseCode    = Convert.ToInt32(cr.GetResultCode(st));
                cr.apmInterLockDatas = cr.GetStringValue(st.apmInterLockDatas);

                cr.inBytes            = st.inBytes;
                cr.outBytes           = st.outBytes;
                cr.contentBytes       = st.contentBytes;

                cr.bCache             = st.isCache;
                cr.bCanceled          = st.isCanceled;
                cr.nIdx               = st.idx;
                cr.requestUrl         = cr.GetStringValue(st.requestUrl);
                cr.bRedirectYn        = st.redirectYn;
                cr.bSockReuseYn       = st.sockReuseYn;
                cr.bHttpsYn           = st.httpsYn;
                cr.method             = cr.GetStringValue(st.method);
                cr.bDnsReuseYn        = st.dnsReuseYn;
                cr.remoteIPAddress    = cr.GetStringValue(st.remoteIPAddress);
                cr.remotePort         = st.remotePort;
                cr.referer            = (cr.GetStringValue(st.referer));
                // A null string gives 0. Text that is not an integer throws, which also marks the
                // parse as failed.
                cr.globalStartTime    = Convert.ToInt64(st.globalStartTimeStamp);
                cr.bCanceled          = st.isCanceled;
                // Inline data images and favicon requests are always treated as canceled, whatever
                // the source flag says, so the caller skips them.
                if (cr.requestUrl.StartsWith("data:image") == true) cr.bCanceled = true;
                if (cr.requestUrl.EndsWith("favicon.ico")) cr.bCanceled = true;
            }
            catch (Exception ex)
            {
                // Both objects are serialized so the input that failed can be seen next to how far
                // the copy got.
                Logger.Info("devtrace debug parse Error : {0}", ex.ToString());
                Logger.Info("devtrace debug Find Error : {0} // {1}", JsonConvert.SerializeObject(cr), JsonConvert.SerializeObject(st));
                bFail = true;
            }

            return cr;
        }

        /// <summary>
        /// Maps the -1 "not measured" sentinel to defaultValue (0 unless given) and passes every
        /// other value through unchanged, including other negatives.
        /// </summary>
        private long GetTimeValue(long time, long defaultValue = 0)
        {
            if (time == -1)
                return defaultValue;
            return time;
        }

        /// <summary>
        /// Normalizes null and empty to "", so later StartsWith and ToUpper calls on these fields
        /// can't hit null.
        /// </summary>
        private string GetStringValue(string value)
        {
            if (string.IsNullOrEmpty(value) == true)
                return "";
            return value;
        }

        /// <summary>
        /// Chooses the response code as a string. Cache hits become "-300". A real non-200 code
        /// from the browser is kept as it is. Otherwise the code is 200 when loading completed, or
        /// a negative code for the last phase that recorded time.
        /// </summary>
        private string GetResultCode(ChromeComponentST st)
        {
            // Cache wins over any reported code.
            if (st.isCache == true)                                                return "-300";
            else if (st.responseCode != "undefined" && st.responseCode != "200" && string.IsNullOrWhiteSpace(st.responseCode) == false) return st.responseCode;
            else
            {
                // Codes run from the furthest phase reached down to the earliest. For example, not
                // completed with dns 12, connect 30 and zero request, first-byte and download
                // times gives "-402".
                if (st.isLoadCompleted)                                              return "200";
                else if (lDownloadTime != 0 && lDownloadTime != -1)                  return "-405";
                else if (lFirstByteTime != 0)                                        return "-404";
                else if (lRequestTime != 0)                                          return "-403";
                else if (lConnectTime != 0)                                          return "-402";
                else if (lDnsTime != 0)                                              return "-401";
                else if (contentInterval != 0)                                       return "-400";

                // No phase recorded any time and no content interval is set.
                return "0";
            }
             
        }

    }


    /// <summary>
    /// Raw shape of one request as deserialized. Times are numeric strings, and "-1" marks a phase
    /// that did not happen.
    /// </summary>
    public class ChromeComponentST
    {
        public int pageNo;
        public int idx;
        public bool uniqItem;
        public string requestId;
        public string requestUrl;
        public string redirectUrl;
        public int contentInterval;
        public string startTime;
        public bool isCache;
        public bool sockReuseYn;
        public bool dnsReuseYn;
        public bool redirectYn;
        public bool isLoadCompleted;
        public bool isCanceled;
        public bool httpsYn;
        public string method;
        public string dnsTime;
        public string connectTime;
        public string requestTime;
        public string firstByteTime;
        public string blockedTime;
        public string doneTime;
        public string responseCode;
        public string contentHigh;
        public string contentLow;
        public int inBytes;
        public int outBytes;
        public int contentBytes;
        public string remoteIPAddress;
        public short remotePort;
        public string referer;
        public string globalStartTimeStamp;
        public string server;
        public string etag;
        public string cacheControl;
        public string age;
        public string via;
        public string expires;
        public string isGzip;
        public string firstByteTimestamp;
        public bool testConvertEnd = false;

        public string apmInterLockDatas;
    }

    /// <summary>
    /// Raw browser navigation event, with kind, URL and timestamp kept as strings.
    /// </summary>
    public class ChromeBrowserEventST
    {
        public string eventKind;
        public string url;
        public string timeStamp;
    }

    /// <summary>
    /// JSON envelope whose single Component property carries the browser event.
    /// </summary>
    public class ChromeBrowserEventJson
    {
        public ChromeBrowserEventST Component;
    }


    /// <summary>
    /// JSON envelope whose single Component property carries the request record.
    /// </summary>
    public class ChromeComponentJson
    {
        public ChromeComponentST Component;
    }


    #endregion
    /// <summary>
    /// Static state shared by every caller: a list of URLs that reached document complete, plus
    /// flags for completion and navigation errors.
    /// </summary>
    public class CollectBrowserEvent
    {
        private static List<string> documentCompleteUrlList = new List<string>();
        private const int NOT_REGEX_EXPRESS = -1;
        private static bool bDocumentComplete = false;
        /// <summary>
        /// Appends without checking for duplicates, so the same URL can be matched more than once
        /// by CheckUrl.
        /// </summary>
        public static void AddDocumentCompleteUrl(string url)
        {
            documentCompleteUrlList.Add(url);
        }
        /// <summary>
        /// Does nothing when the list is null or already empty. Otherwise it clears the list and,
        /// when bCreate is true, swaps in a new instance.
        /// </summary>
        public static void InitBrowserEventList(bool bCreate = true)
        {
            if (documentCompleteUrlList != null && documentCompleteUrlList.Count != 0)
            {
                documentCompleteUrlList.Clear();
                if (bCreate)
                    documentCompleteUrlList = new List<string>();
            }
        }

        /// <summary>
        /// Returns 1 and consumes the first stored URL that contains url as plain text, 0 when none
        /// does, and -1 when url is not a valid regular expression.
        /// </summary>
        public static int CheckUrl(string url)
        {
            try
            {
                // The pattern is compiled only so an invalid pattern throws ArgumentException.
                // Matching below uses substring search, not the regex.
                Regex regex = new Regex(url);
                foreach (var doc in documentCompleteUrlList)
                {
                    if (doc.Contains(url))
                    {
                        // Returning right after Remove keeps the foreach from continuing over a
                        // modified list, which would throw.
                        documentCompleteUrlList.Remove(doc);
                        return 1;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                Logger.Error("Regex Expression is abnormality : {0}", ex.ToString());
                return NOT_REGEX_EXPRESS;
            }


            return 0;
        }

        public static bool IsDocumentComplete
        {
            get
            {
                return bDocumentComplete;
            }
            set
            {
                bDocumentComplete = value;
            }
        }
        public static bool IsNavigateError { get; set; }
        public static int NavigateErrorCode { get; set; }

        /// <summary>
        /// Returns the K_NavigateErrorCode member name for the code, or null when no member has
        /// that value.
        /// </summary>
        public static string getHttpErrorContent(int Errorcode)
        {
            string log_contents = "";
            
            log_contents = System.Enum.GetName(typeof(K_NavigateErrorCode), Errorcode);
            return log_contents;
        }


    }
    /// <summary>
    /// Collects Chrome request records during a measurement and converts them into result rows
    /// afterwards. Apart from bMinusValue, the state is static and shared.
    /// </summary>
    public class CollectChromeExtensionResult
    {
        /// <summary>
        /// Filled by AddChromeComponent and read under a lock by ConvertFromChromeComponent.
        /// </summary>
        public static List<ChromeComponentST> chromeComponentList = new List<ChromeComponentST>();
        private bool bMinusValue = false;

		/// <summary>
		/// Set when conversion starts. After that, AddChromeComponent drops new items.
		/// </summary>
		public static bool bEndMeasure = false;
        /// <summary>
        /// Keyed by page number. Each main page gets an empty entry at the start of each
        /// conversion.
        /// </summary>
        public static Dictionary<int, WebComponentInfo> webComponent = new Dictionary<int, WebComponentInfo>();
        /// <summary>
        /// Per-connection details: ports, page, IP, host, sub URL and result code.
        /// </summary>
        public struct S_ComponentInfo
        {
            public S_ComponentInfo( ushort srcPort, ushort dstPort, int pageNum, string ip, string host,string subUrl,int contentResultCode)
            {
                dstPortNum = dstPort;
                srcPortNum = srcPort;
                this.pageNum = pageNum;
                this.ip = ip;
                this.host = host;
                this.subUrl = subUrl;
                this.contentResultCode = contentResultCode;///200 이면 상관없으니깐, 200이 아니면 그걸 넣어준다. Error등이 들어갈 수 있으니 정해주기 힘듬
            }
            public ushort dstPortNum;
            public ushort srcPortNum;
            public int pageNum;
            public string ip;
            public string host;
            public string subUrl;
            public int contentResultCode;
        }
        public class WebComponentInfo
        {
            public Dictionary<string, S_ComponentInfo> dicHttp = new Dictionary<string, S_ComponentInfo>();
        }
        
        /// <summary>
        /// ChromeComponentST does not override Equals, so Contains only rejects the same instance
        /// added twice, not an equal copy. This check runs outside the lock.
        /// </summary>
        public static void AddChromeComponent(ChromeComponentST component)
        {
            if (chromeComponentList.Contains(component) == true) return;
            if (bEndMeasure == true) return;

            lock (chromeComponentList)
            {
                chromeComponentList.Add(component);
            }
        }


        /// <summary>
        /// Maps a time to a page key in CollectPageTime.pageList. A time inside a page's start to
        /// end range returns that page. A time in the gap after a page's end returns that earlier
        /// page. A time before every page, or one matching nothing, falls back to the first page.
        /// An empty pageList makes ElementAt throw.
        /// </summary>
        private int CalcChromeComponentPageNum(long componentStartTime)
        {
            int curPageNum = 1;
            int tempPageNum = 0;

            for(int i = 0 ; i < CollectPageTime.pageList.Count; i++)
            {
                long startTick = CollectPageTime.pageList.ElementAt(i).Value.startDateTimeTick;
                long endTick = CollectPageTime.pageList.ElementAt(i).Value.endDateTimeTick;
                long nextEndTick = 0;
                // The last page's gap runs to Int64.MaxValue, so anything after the final page
                // ends is assigned to it.
                if (i+1 < CollectPageTime.pageList.Count)
                {
                    nextEndTick = CollectPageTime.pageList.ElementAt(i+1).Value.startDateTimeTick;
                }
                else
                    nextEndTick = Int64.MaxValue;
                // Remembers the page whose trailing gap holds the time. For example, with pages 1
                // = [1000, 2000) and 2 = [3000, 4000), time 2500 gives index 0, so page 1.
                if (componentStartTime >= endTick && componentStartTime < nextEndTick)
                {
                    tempPageNum = i;
                }
                // An exact range match wins at once. With the pages above, 3500 returns 2. Time
                // 500 matches nothing and falls through to index 0.
                if (componentStartTime >= startTick && componentStartTime < endTick)
                {
                    curPageNum = CollectPageTime.pageList.ElementAt(i).Key;
                    return curPageNum;
                }
                
            }
            return CollectPageTime.pageList.ElementAt(tempPageNum).Key;
            
        }

        /// <summary>
        /// Drains the shared component list into ResultRecords on result. Pass one parses, assigns
        /// page and interval, and builds the rows. Pass two sets the status, fills IPs and removes
        /// duplicates before adding the rows to result.
        /// </summary>
        public void ConvertFromChromeComponent(WebCollectedResult result)
        {
            List<int> contentIdx = new List<int>();
            List<object> IdxEntry = new List<object>();

            if (chromeComponentList == null)
            {
                Logger.Info("ConvertFormChromeComponent chromeComponentList is Null!!!!!!!!!!");
                return;
            }

            int i = 0;
            // Page number to index in result.pageMainResult. Every page a record lands on must be
            // here, or the indexer lookups below throw.
            Dictionary<int, int> dicPageNoToMainIdx = new Dictionary<int, int>();
            int nCurPageNum = 0;
            int tempPageNum = 0;

            bool mainPage = true;
            long sndmTimeStamp = 0;
            List<ResultRecord> recordLst = new List<ResultRecord>();
            


            // Add throws when two main results share a page number. That exception is not caught
            // here.
            webComponent.Clear();
            for (int k = 0 ; k < result.pageMainResult.Length ; k++)
            {
                if (result.pageMainResult[k] != null)
                {
                    dicPageNoToMainIdx.Add(result.pageMainResult[k].page_num.Value, k);
                    webComponent.Add(result.pageMainResult[k].page_num.Value, new WebComponentInfo());
                }
            }

            Logger.Info("Chrome Component Count : {0}", chromeComponentList.Count);

            // Set before taking the lock, so AddChromeComponent calls that start from here on are
            // dropped.
            bEndMeasure = true;
            lock (chromeComponentList)
            {

                // Running content index. It increases only for records that are not canceled.
                int contentCheckSum = 0;
                foreach (var st in chromeComponentList)
                {
                    ChromeComponentResult ntResult = new ChromeComponentResult();
                    bool bFail = false;
                    ntResult = ChromeComponentResult.parseChromeComponentST(st, out bFail);
                    if (bFail == true)
                    {
                        Logger.Info("CalcChromeComponentPageNum :: parse Fail What Happen : {0}", JsonConvert.SerializeObject(ntResult));
                        continue;
                    }
                    // A zero start usually comes from a missing startTime. Such items can't be
                    // placed in time, so they are skipped.
                    if (ntResult.lStartTimeStamp == 0)
                    {
                        Logger.Info("CalcChromeComponentPageNum :: ntResult.lStartTimeStamp is 0 What Happen : {0}", JsonConvert.SerializeObject(ntResult));
                        continue;
                    }
                    // The first usable component sets the baseline. Every later offset is measured
                    // from its start time.
                    if (mainPage == true)
                    {
                        sndmTimeStamp = ntResult.lStartTimeStamp;
                        if (CollectPageTime.pageList.Count > 0)
                        {
                            Logger.Info("devtrace step start time debug!! : {0} // {1}", CollectPageTime.pageList.ElementAt(0).Value.startDateTimeTick, ntResult.globalStartTime);
                        }
                    }
                    
                    // Offset in milliseconds from the baseline, clamped at 0 for components that
                    // started earlier.
                    ntResult.contentInterval = (int)(Convert.ToDouble(st.startTime) * 1000) - (int)sndmTimeStamp;
                    if (ntResult.contentInterval < 0) ntResult.contentInterval = 0;

                    // The first record for an idx is kept as reported. A later one with the same
                    // idx takes its download time as its interval, and its download time becomes
                    // 0. For example, a repeat with download 150 gets interval 150 and download 0.
                    if (contentIdx.Contains(ntResult.nIdx) == false)
                    {
                        contentIdx.Add(ntResult.nIdx);
                        KeyValuePair<int, object> ld = new KeyValuePair<int, object>(ntResult.nIdx, ntResult);
                        IdxEntry.Add(ld);
                    }
                    else
                    {
                        foreach (var id in IdxEntry)
                        {
                            var tID = (KeyValuePair<int, object>)id;
                            if (tID.Key == ntResult.nIdx)
                            {
                                ntResult.contentInterval = (int)ntResult.lDownloadTime;
                                ntResult.lDownloadTime = 0;
                            }
                        }
                        
                    }
                    try
                    {
                        // The offset is added to the first page's start tick to place the
                        // component on a page.
                        long rsltTimeStamp = CollectPageTime.pageList.ElementAt(0).Value.startDateTimeTick + ntResult.contentInterval;
                        nCurPageNum = CalcChromeComponentPageNum(rsltTimeStamp);
                    }
                    catch (Exception ex)
                    {
                        Logger.Info("CalcChromeComponentPageNum :: {0}", ex.ToString());
                    }
                    // nCurPageNum carries over between iterations. It is still 0 only when no
                    // component has yet been placed, so only those are dropped here.
                    if (nCurPageNum == 0)
                    {
                        Logger.Warning("Page Number is zero !!!!!!!!!!!!!!!!!, : {0}", ntResult);
                        continue;
                    }
                    ntResult.nPageNo = nCurPageNum;
                    // For the first placed component, the baseline is reset to its own start. If
                    // its page is not the first main result, the main result's start time is used
                    // instead.
                    if (mainPage == true)
                    {
                        tempPageNum = nCurPageNum;
                        sndmTimeStamp = ntResult.lStartTimeStamp;
                        int mainIdx = dicPageNoToMainIdx[nCurPageNum];
                        if (mainIdx > 0)
                        {
                            sndmTimeStamp = result.mainResult.startTime.Value;
                        }
                        mainPage = false;
                    }

                    try
                    {

                        // A failed lookup leaves encoding null, and null is what is passed on.
                        System.Text.Encoding encoding = null;
                        try
                        {
                            encoding = System.Text.Encoding.GetEncoding(StringUtils.DEFAULT_ENCODING);
                        }
                        catch { }

                        ResultRecord rec = null;
                        // Canceled components are converted but never added, and they do not
                        // consume a content index.
                        if (ntResult.bCanceled == true)
                        {
                            rec = ChromeComponentResultToResultRecord(ntResult, -1, false, Convert.ToBoolean(result.has_http_response), encoding);
                            continue;
                        }
                        else
                        {
                            // The index is consumed here even when the filter below then drops the
                            // record, so content_idx values can have gaps.
                            rec = ChromeComponentResultToResultRecord(ntResult, contentCheckSum++, false, Convert.ToBoolean(result.has_http_response), encoding);
                        }

                        //other page의 component들이 add되었는데, main page의 column 정보가 비어있을 것을 고려 하여 exception 추가
                        if (rec.page_no > 1 && string.IsNullOrEmpty(rec.referer) && rec.response_code == 0 && rec.total_time == 0 && rec.first_byte_time == 0 && rec.in_bytes == 0)
                        {
                            // A later-page row with no referer, code, timings or bytes carries no
                            // data, so it is dropped.
                            Logger.Info("Comp. [Cancel : Other Page Component : {0}", rec.ToString());
                            continue;
                        }

                        recordLst.Add(rec);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warning("ConvertFromChromeComponent : {0}", ex.ToString());
                    }
                }
            }

            // Second pass over the built rows. Failures are logged and leave any rows already
            // added to result in place.
            try
            {
                bool bNormResult = false;//정상적으로 로딩이 안됐는지 Check, HTML content의 response code를 판별하여 처리
                int nSuccessContent = 0;
                int nTotalInterval = 0;
                Dictionary<string, ResultRecord> recordDic = new Dictionary<string, ResultRecord>();
                int nCurrentMainPage = -1;

                int endIndex = 0;
                // Only the first non-redirect row decides the status. When its code is an error,
                // the whole collection is marked "F".
                for(endIndex = 0; endIndex < recordLst.Count; endIndex++)
                {
                    ResultRecord rec = recordLst[endIndex];
                    if (rec.IsRedirect_YN())
                        continue;

                    if (HttpResponseErrorCode.isErrorStatus(rec.response_code) == true)
                    {
                        Logger.Info("FAIL[Status Code Fail");
                        result.mainResult.collect_status = "F";
                        bNormResult = true;
                    }
                    break;
                }

	        	Logger.Info("Add ResultRecord To WebCollectedResult.subResults : resultRecord.count({0})", recordLst.Count);

                // Host to IP map, taken from rows that have a resolved address. The first row for
                // a host wins.
                Hashtable htUrlHost = new Hashtable();
                int ip = 0;
                for (i = 0; i < recordLst.Count; i++)
                {
                    ResultRecord rec = recordLst[i];
                    if (rec.ipaddress != 0 && !htUrlHost.ContainsKey(rec.collect_url) )
                    {
                        htUrlHost.Add(rec.collect_url, rec.host_ip);
                    }
                }

                // Walks backwards so RemoveAt(i) below does not shift rows that have not been
                // visited yet.
                for (i = recordLst.Count-1; i >= 0; i--)
                {
                    ResultRecord rec = recordLst[i];
                    if (rec.ipaddress == 0 && !string.IsNullOrEmpty(rec.collect_url))
                    {
                        try
                        {
                            
                            if (htUrlHost.ContainsKey(rec.collect_url) )
                            {
                                rec.host_ip = (string)htUrlHost[rec.collect_url];
                            }
                            else
                            {
                                Uri u = new Uri("http://" + rec.collect_url);
                                if (Int32.TryParse(u.Host[0].ToString(), out ip))
                                {
                                    rec.host_ip = u.Host;
                                    if (!htUrlHost.ContainsKey(rec.collect_url))
                                        htUrlHost.Add(rec.collect_url, rec.host_ip);
                                }
                            }


                        }
                        catch (Exception ex)
                        {
                            Logger.Info("{0} /  {1} ", rec.collect_url, ex.ToString());
                        }
                    }


                    // Throws KeyNotFound when the row's page has no main result. The surrounding
                    // catch then ends the pass.
                    int mainPageIndex = dicPageNoToMainIdx[rec.page_no];


                    // Duplicate tracking is per page. Because of the backward walk, recordDic
                    // holds rows that come later in the list on the same page.
                    if (nCurrentMainPage != rec.page_no)
                    {
                        nCurrentMainPage = rec.page_no;
                        recordDic.Clear();
                    }

                    // Counts non-error atomic rows.
                    if(HttpResponseErrorCode.isErrorStatus(rec.response_code) == false && rec.isAtomic == true) nSuccessContent++;
                    if (rec.response_code > 0) // 주요 항목, Atomic이 false가 있고, 성공한 Component들
                    {
                        // Keyed by host plus path. The first key seen in the backward walk, which
                        // is the last row in list order, is kept.
                        if (recordDic.ContainsKey(rec.collect_url + rec.request_object) == false)
                        {
                            recordDic.Add(rec.collect_url + rec.request_object, rec);
                        }
                        if (nTotalInterval < rec.collect_interval + rec.total_time)
                        {
                            nTotalInterval = rec.collect_interval + rec.total_time;
                        }
                    }
                    else
                    {
                        // Codes at or below 0 include the synthetic cache and phase codes.
                        if (HttpResponseErrorCode.isServerError(rec.response_code))
                        {
                            // A server-error row with no bytes or at most 1 ms total is removed
                            // when a successful row with the same URL follows it on that page.
                            if ((rec.in_bytes == 0 || rec.total_time <= 1) &&
                                recordDic.ContainsKey(rec.collect_url + rec.request_object))    // in_bytes == 0 : 실패를 기록해 버림 // total_time <= 1 : 무시!
                            {
                                Logger.Info("Remove Component : Exist Success Component. [{0}] -- [{1}]", recordDic[rec.collect_url + rec.request_object].ToString(false), rec.ToString(false));
                                recordLst.RemoveAt(i);
                                continue;
                            }

                        }
                        // Failed rows extend the tracked span by their start offset only.
                        if (nTotalInterval < rec.collect_interval)
                        {
                            nTotalInterval = rec.collect_interval;
                        }
                    }
                }

                // Rows go in list order, each with the main-result index of its page.
                for (i = 0; i < recordLst.Count; i++)
                {
                    ResultRecord rec = recordLst[i];
                    int idx2 = dicPageNoToMainIdx[rec.page_no];

                    result.setAddSubDataV3(rec, idx2);
                }

                Logger.Info("End ResultRecord To WebCollectedResult.subResults : count {0}", result.lstSubResult.Count);

                // Known errors, or a status still at "P", force the final status to "F".
                if ((result.errors.returnValueError != null || result.errors.transactionV2 != null) || result.mainResult.collect_status == "P")
                {
                    result.mainResult.collect_status = "F";
                }
            }
            catch (Exception ex)
            {
                Logger.Info("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!EndResult Exception : {0}", ex.ToString());
            }
        }

        private uint IpToUInt32(string ipAddress)
        {
            return BitConverter.ToUInt32(
                IPAddress.Parse(ipAddress).GetAddressBytes().ToArray(), 0);
        }


        /// <summary>
        /// Maps one normalized request to a ResultRecord. It writes a default IP back into r and
        /// recomputes bMinusValue for this call.
        /// </summary>
        public ResultRecord ChromeComponentResultToResultRecord(ChromeComponentResult r, int content_idx, bool isAnchorEnable, bool hasResponseHeader, System.Text.Encoding encoding)
        {
            bMinusValue = false;
            ResultRecord rec = new ResultRecord();

            if (string.IsNullOrEmpty(r.remoteIPAddress)) r.remoteIPAddress = "0.0.0.0";
            rec.ipaddress = IpToUInt32(r.remoteIPAddress);
            rec.page_no = Convert.ToInt32(r.nPageNo);
            rec.content_idx = content_idx;
            rec.collect_interval = Convert.ToInt32(r.contentInterval);
            rec.referer = r.referer;
            rec.blocked_time = (int)r.lBlockedTime;
            rec.process_time          = (int)r.lProcessTime;
            rec.dns_time              = (int)r.lDnsTime;
            rec.socket_connect_time   = (int)r.lConnectTime;
            rec.request_time          = (int)r.lRequestTime;
            rec.first_byte_time       = (int)r.lFirstByteTime;
            rec.content_download_time = (int)r.lDownloadTime;
            // total_time sums only the positive phase times. For example, dns 5, connect -1,
            // request 2, first byte 40 and download 10 give 57, and connect is stored as 0.
            // Blocked and process times are not included.
            rec.total_time = 0;
            if (CheckMinusValue(ref rec.dns_time, "rec.dns_time")) rec.total_time += rec.dns_time;
            if (CheckMinusValue(ref rec.socket_connect_time, "rec.socket_connect_time")) rec.total_time += rec.socket_connect_time;
            if (CheckMinusValue(ref rec.request_time, "rec.request_time")) rec.total_time += rec.request_time;
            if (CheckMinusValue(ref rec.first_byte_time, "rec.first_byte_time")) rec.total_time += rec.first_byte_time;
            if (CheckMinusValue(ref rec.content_download_time, "rec.content_download_time")) rec.total_time += rec.content_download_time;
            rec.host_ip = r.remoteIPAddress;

            if (string.IsNullOrWhiteSpace(rec.host_ip)) rec.host_ip = "0.0.0.0";

            // Logged only when some value was below -1. The plain -1 sentinel is not reported.
            if (bMinusValue == true)
            {
                Logger.Warning("Value is Minus !!! ,What Happen {0}", r);
            }

            // Byte counts go through the same clamp, so zero or negative counts are stored as 0.
            rec.in_bytes = r.inBytes;
            rec.out_bytes = r.outBytes;
            rec.content_bytes = r.contentBytes;
            CheckMinusValue(ref rec.in_bytes, "rec.in_bytes");
            CheckMinusValue(ref rec.out_bytes, "rec.out_bytes");
            CheckMinusValue(ref rec.content_bytes, "rec.content_bytes");
            rec.response_code         = r.responseCode;
            rec.redirect_yn           = r.bRedirectYn    ? "Y" : "N";
            rec.https_yn              = r.bHttpsYn       ? "Y" : "N";
            rec.method_type           = r.method.ToUpper();
            rec.sock_reuse_yn         = r.bSockReuseYn   ? "Y" : "N";
            rec.dns_reuse_yn          = r.bDnsReuseYn    ? "Y" : "N";
            // collect_url is the host part of the URL, and request_object is the rest.
            rec.collect_url = StringUtils.GetUTF8String(encoding, GetRequestUrl(r.requestUrl, true));
            rec.request_object        = StringUtils.GetFixedSizeString(StringUtils.GetUTF8String(encoding, GetRequestUrl(r.requestUrl, false)), 122, 256); // Atomic Check에 사용되어 수정이 불가
            rec.content_type = StringUtils.GetUTF8String(encoding, r.contentHigh);
            rec.content_type2         = StringUtils.GetUTF8String(encoding, r.contentLow);

            // An HTTPS request that reported no content type is labelled "https".
            if (string.IsNullOrWhiteSpace(rec.content_type))
            {
                if (r.bHttpsYn) rec.content_type = "https";
            }

            // Header fields are copied only when the collection captured response headers.
            // Otherwise they keep the record's defaults.
            if (hasResponseHeader)
            {
                rec.server = r.server;
                rec.etag = r.etag;
                rec.cache_control = r.cacheControl;
                rec.age = r.age;
                rec.via = r.via;
                rec.expires = r.expires;
                rec.isGzip = r.isGzip;
            }
            rec.JNFKey = string.IsNullOrWhiteSpace(r.apmInterLockDatas) ? "" : r.apmInterLockDatas;
            return rec;
        }

        /// <summary>
        /// Returns true only for positive values. Zero and negative values are set to 0, and values
        /// below -1 also flag bMinusValue and log a warning.
        /// </summary>
        private bool CheckMinusValue(ref int value, string variableName)
        {
            if (value > 0) return true;
            if (value < -1)
            {
                bMinusValue = true;
                Logger.Warning("{0} Value is Problem. {1}", variableName, value  );
            }
            value = 0;
            return false;
        }

        /// <summary>
        /// Strips the scheme and returns either the host part or the remaining path. Schemes other
        /// than http, https and data give an empty string, as does an empty URL.
        /// </summary>
        private string GetRequestUrl(string requestUrl, bool bHostTrueOrSubFalse)
        {
            string url = string.Empty;
            if (requestUrl.StartsWith("http://")) url = requestUrl.Replace("http://", "");
            else if (requestUrl.StartsWith("https://")) url = requestUrl.Replace("https://", "");
            else if(requestUrl.StartsWith("data:"))
            {
                // Data URLs keep only the part before the first comma, without colons. For
                // example, "data:image/png;base64,..." becomes "dataimage/png;base64".
                url = requestUrl.Split(',')[0];
                url = url.Replace(":", "");//들어가면 DB에 에러가 생김
            }

            if(string.IsNullOrEmpty(url))
            {
                Logger.Info("devtrace debug GetRequestUrl :: What Happened RequestUrl : {0}", requestUrl);
                return string.Empty;
            }

            // The host is everything before the first '/'. For example, "example.com/img/a.png"
            // gives "example.com".
            if (bHostTrueOrSubFalse)
                return url.Split('/')[0];
            
            // Every occurrence of the host text is removed, leaving "/img/a.png" for the example
            // above.
            url = url.Replace(url.Split('/')[0], "");
            return url;
        }
    }
}
