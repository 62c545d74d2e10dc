/*
 * Keeps per-page timing for a collection run in a static dictionary keyed by page or step number,
 * and turns it into durations for web-service result objects. Every setter first calls CheckPage,
 * so it creates the entry on demand and never fails on an unknown index. The readers (GetPageTime,
 * GetStepTime, GetMainPageTime) check that the key exists before they touch it. All stored times
 * are Unix-epoch milliseconds in UTC, and each duration is measured from the page's own startTime,
 * so the start time should be set before the others are read. Because the dictionary is static,
 * every CollectPageTime instance shares it until InitializeData clears it.
 */
using System;
using System.Collections.Generic;
using net.beltero.bsl.utils;
using Webservice = net.beltero.bsl.collector.webclient;

namespace net.beltero.CollectorManager
{
    /// <summary>
    /// Mutable timing record for one page or step; fields that were never set stay 0, and the Calc
    /// methods then return large negative differences.
    /// </summary>
    public class S_PageTime
    {
        /// <summary>
        /// Defaults to "S"; GetStepTime and GetMainPageTime copy it as collect_status.
        /// </summary>
        public string status = "S";
        /// <summary>
        /// Defaults to "F" until SetVerifyResult replaces it; GetStepTime sends at most its last
        /// 512 characters.
        /// </summary>
        public string verifyResult = "F";

        /// <summary>
        /// Both SetStartTime overloads write the same value here as into startTime; GetStepTime
        /// treats a value of 0 or less here as "page never started".
        /// </summary>
        public long startDateTimeTick;
        public long endDateTimeTick;

        /// <summary>
        /// Baseline for every duration: end, completed and process times are all reported minus
        /// this value.
        /// </summary>
        public long   startTime;
        public long   endTime;
        public long   completedTime;
        public long   processTime;
        public int    operationOrder;
        public string pluginReturnCode;
    }

    public class CollectPageTime
    {
        /// <summary>
        /// Static, so all instances and callers share one set of pages; InitializeData empties it
        /// between runs.
        /// </summary>
        public static Dictionary<int, S_PageTime> pageList =
            new Dictionary<int, S_PageTime>();

        public static DateTime UnixStandardStartTime =
            new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Zero means "not yet recorded"; SetScenarioStartTime relies on that sentinel.
        /// </summary>
        static long scenarioStartTime = 0;
        static public long ScenarioStartTime { get { return scenarioStartTime; } }

        public void SetScenarioStartTime()
        {
            // Only the call made while the value is still 0 records a time; later calls leave the
            // first timestamp in place.
            if (scenarioStartTime == 0)
                scenarioStartTime = (long)(DateTime.UtcNow.Subtract(UnixStandardStartTime)).TotalMilliseconds;
        }

        /// <summary>
        /// Captures "now" in epoch milliseconds and stores it in both start fields so the relative
        /// and absolute readers agree.
        /// </summary>
        public void SetStartTime(int pageIdx)
        {
            CheckPage(pageIdx);
            var currStartTime = (long)(DateTime.UtcNow.Subtract(UnixStandardStartTime)).TotalMilliseconds;

            pageList[pageIdx].startTime = currStartTime;
            pageList[pageIdx].startDateTimeTick = currStartTime;

            Logger.Info("--------------------SetStartTime : {0} / {1}", pageIdx, currStartTime);
        }

        /// <summary>
        /// Overload that takes an externally measured epoch-millisecond value instead of reading
        /// the clock.
        /// </summary>
        public void SetStartTime(int pageIdx, long startTime)
        {
            CheckPage(pageIdx);
            pageList[pageIdx].startTime = startTime;
            pageList[pageIdx].startDateTimeTick = startTime;

            Logger.Info("--------------------SetStartTime by re setting: {0} / {1}", pageIdx, startTime);
        }

        /// <summary>
        /// Stamps the current time as the page end; CalcEndTIme later reports it minus startTime.
        /// </summary>
        public void SetEndTime(int pageIdx)
        {
            CheckPage(pageIdx);

            var currEndTime = (long)(DateTime.UtcNow.Subtract(UnixStandardStartTime)).TotalMilliseconds;

            pageList[pageIdx].endTime = currEndTime;
            pageList[pageIdx].endDateTimeTick = currEndTime;

            Logger.Info("--------------------SetEndTime : {0} / {1}", pageIdx, currEndTime);
        }

        public void SetEndTime(int pageIdx, long endTime)
        {
            CheckPage(pageIdx);
            pageList[pageIdx].endTime = endTime;
            pageList[pageIdx].endDateTimeTick = endTime;

            Logger.Info("--------------------SetEndTime is re setting: {0} / {1}", pageIdx, endTime);
        }

        /// <summary>
        /// The completed timestamp feeds CalcCompletedTIme, which GetPageTime and GetMainPageTime
        /// turn into an elapsed duration.
        /// </summary>
        public void SetCompletedTime(int pageIdx)
        {
            CheckPage(pageIdx);
            pageList[pageIdx].completedTime = (long)(DateTime.UtcNow.Subtract(UnixStandardStartTime)).TotalMilliseconds;

            Logger.Info("--------------------SetCompletedTime : {0} / {1}", pageIdx, pageList[pageIdx].completedTime);
        }

        public void SetCompletedTime(int pageIdx, long unixTime)
        {
            CheckPage(pageIdx);
            pageList[pageIdx].completedTime = unixTime;

            Logger.Info("--------------------SetCompletedTime : {0} / {1}", pageIdx, pageList[pageIdx].completedTime);
        }

        /// <summary>
        /// Despite being stored as a timestamp, this becomes a duration only when CalcProcessTIme
        /// subtracts startTime.
        /// </summary>
        public void SetProcessTime(int pageIdx)
        {
            CheckPage(pageIdx);
            pageList[pageIdx].processTime = (long)(DateTime.UtcNow.Subtract(UnixStandardStartTime)).TotalMilliseconds;

            Logger.Info("--------------------SetProcessTime : {0} / {1}", pageIdx, pageList[pageIdx].processTime);
        }
        public void SetProcessTime(int pageIdx, long procTime)
        {
            CheckPage(pageIdx);
            pageList[pageIdx].processTime = procTime;

            Logger.Info("--------------------SetProcessTime is re setting: {0} / {1}", pageIdx, procTime);
        }
        /// <summary>
        /// Stores the verification text with the operation order and plugin return code;
        /// GetStepTime copies all three into the step result.
        /// </summary>
        public void SetVerifyResult(int pageIdx, string value, int operationOrder, string pluginReturnCode)
        {
            CheckPage(pageIdx);
            pageList[pageIdx].verifyResult = value;
            pageList[pageIdx].operationOrder = operationOrder;
            pageList[pageIdx].pluginReturnCode = pluginReturnCode;
        }

        /// <summary>
        /// Returns null when the page is unknown; otherwise every field is an int offset in
        /// milliseconds, with the start offset counted from page 1.
        /// </summary>
        public Webservice.PageInfo GetPageTime(int pageNo)
        {
            Webservice.PageInfo retPageTime = null;
            if (pageList.ContainsKey(pageNo))
            {
                retPageTime = new Webservice.PageInfo();
                try
                {
                    // For example, page 1 started at 1,000,000 and this page at 1,003,500 gives
                    // 3500. An offset outside the int range throws OverflowException, which leaves
                    // this field unassigned and is only logged.
                    retPageTime.startTime = Convert.ToInt32(CalcStartTIme(pageNo));
                }
                catch (OverflowException)
                {
                    // The catch calls the Calc method again just to log the long value that did
                    // not fit.
                    Logger.Error("Overflow Error - CalcStartTIme : {0} ", CalcStartTIme(pageNo));
                }

                try
                {
                    retPageTime.endTime = Convert.ToInt32(CalcEndTIme(pageNo));
                }
                catch (OverflowException)
                {
                    Logger.Error("Overflow Error - CalcEndTIme : {0} ", CalcEndTIme(pageNo));
                }

                try
                {
                    retPageTime.processTime = Convert.ToInt32(CalcProcessTIme(pageNo));
                }
                catch (OverflowException)
                {
                    Logger.Error("Overflow Error - CalcProcessTIme : {0} ", CalcProcessTIme(pageNo));
                }

                try
                {
                    // If completedTime was never set it is 0, so 0 minus a current epoch timestamp
                    // is far below int.MinValue and falls into the catch below.
                    retPageTime.completedTime = Convert.ToInt32(CalcCompletedTIme(pageNo));
                }
                catch (OverflowException)
                {
                    // The fallback reuses the processTime already placed in retPageTime, so it
                    // reflects whatever that earlier conversion produced.
                    Logger.Error("Overflow Error - CalcCompletedTIme : {0} / complt {1} /start {2}", CalcCompletedTIme(pageNo), pageList[pageNo].completedTime, pageList[pageNo].startTime);

                    // 왜인지 completedTime < startTime 인 경우가 있으니 그런 경우 process time 으로 대체 해서 넣어줌.
                    retPageTime.completedTime = retPageTime.processTime;
                }
            }
            else
            {
                Logger.Warning("PageTime Calc Failed!! Page Number is Not Exist  , pageNo({0})", pageNo);
            }

            return retPageTime;
        }

        /// <summary>
        /// Fills the step result in place and returns the same object. step_num must have a value,
        /// because reading .Value on an empty nullable throws.
        /// </summary>
        public Webservice.Argos.collect_step_result GetStepTime(Webservice.Argos.collect_step_result stepResult)
        {
            var stepIdx = stepResult.step_num.Value;

            if (pageList.ContainsKey(stepIdx))
            {
                var sPageTime = pageList[stepIdx];

                stepResult.startTimeSpecified = true;
                stepResult.doneTimeSpecified = true;
                stepResult.t_process_timeSpecified = true;

                // A start tick above 0 means a start time was recorded; otherwise the step is
                // reported as failed with zero times.
                if (sPageTime.startDateTimeTick > 0)
                {
                    stepResult.startTime = sPageTime.startDateTimeTick;
                    stepResult.doneTime = sPageTime.endDateTimeTick;
                    // Casting the long duration to int? keeps negative values as they are, unlike
                    // GetMainPageTime, which clamps them.
                    stepResult.t_process_time = (int?)CalcProcessTIme(stepIdx);
                    stepResult.collect_status = sPageTime.status;
                    stepResult.verifyResult = sPageTime.verifyResult;

                    // Keeps the tail, not the head: a 600-character result becomes Substring(88),
                    // which is the last 512 characters.
                    if (sPageTime.verifyResult.Length > 512)
                    {
                        stepResult.verifyResult = sPageTime.verifyResult.Substring(sPageTime.verifyResult.Length - 512);
                    }

                    stepResult.operationOrder = sPageTime.operationOrder;
                    stepResult.returnCode = sPageTime.pluginReturnCode;
                }
                else
                {
                    // Only the timing fields and the status are overwritten here; verifyResult,
                    // operationOrder and returnCode keep whatever the caller passed in.
                    stepResult.startTime = 0;
                    stepResult.doneTime = 0;
                    stepResult.t_process_time = 0;
                    stepResult.collect_status = "F";
                }
            }
            else
            {
                Logger.Warning("GetStepTime Calc Failed!! Step Number is Not Exist  , stepIdx({0})", stepIdx);
            }

            return stepResult;
        }

        public void GetMainPageTime(Webservice.Argos.collect_main_page_result pageResult)
        {
            // Like GetStepTime, this requires page_num to have a value and mutates pageResult
            // rather than returning it.
            var pageNo = pageResult.page_num.Value;

            if (pageList.ContainsKey(pageNo))
            {
                pageResult.startTick = GetStartTImeTick(pageNo);
                var calcTime = CalcProcessTIme(pageNo);
                // Negative durations, such as a process stamp earlier than the start, are reported
                // as 0; for example -250 becomes 0.
                pageResult.t_process_time = (int?)((calcTime < 0) ? 0 : calcTime);
                pageResult.t_process_timeSpecified = true;

                pageResult.completed_timeSpecified = true;

                // 여기도 completed time 이 start time 보다 작을 수 있음. 방어로직 추가함.
                calcTime = CalcCompletedTIme(pageNo);
                // Same clamp for the completed offset: completedTime 5,000 before startTime is
                // sent as 0 rather than -5000.
                pageResult.completed_time = (int?)((calcTime < 0) ? 0 : calcTime);
                pageResult.collect_status = pageList[pageNo].status;
            }
            else
            {
                pageResult.t_process_time = 0;
                pageResult.t_process_timeSpecified = true;

                pageResult.completed_time = 0;
                pageResult.completed_timeSpecified = true;

                Logger.Warning("PageTime Calc Failed!! Page Number is Not Exist  , pageNo({0})", pageNo);
            }
        }

        /// <summary>
        /// Returns the absolute epoch-millisecond start; it throws KeyNotFoundException for an
        /// unknown page, so callers check first as GetMainPageTime does.
        /// </summary>
        public long GetStartTImeTick(int pageNo)
        {
            return pageList[pageNo].startTime;
        }

        /// <summary>
        /// Page 1 is the reference: it always yields 0, and any other page needs page 1 to exist or
        /// the dictionary lookup throws.
        /// </summary>
        private long CalcStartTIme(int pageNo)
        {
            long startTime = 0;
            if (pageNo != 1)
                startTime = (pageList[pageNo].startTime - pageList[1].startTime) ;

            return startTime;
        }

        private long CalcEndTIme(int pageNo)
        {
            long endTime = 0;

            // Elapsed milliseconds from this page's start to its end; the value is negative if the
            // end was never set.
            endTime = (pageList[pageNo].endTime - pageList[pageNo].startTime) ;

            return endTime;
        }

        private long CalcCompletedTIme(int pageNo)
        {
            long completedTime = 0;

            // Elapsed milliseconds from start to completion of the same page.
            completedTime = (pageList[pageNo].completedTime - pageList[pageNo].startTime) ;

            return completedTime;
        }

        private long CalcProcessTIme(int pageNo)
        {
            long processTime = 0;

            // Elapsed milliseconds from start to the process stamp of the same page.
            processTime = (pageList[pageNo].processTime - pageList[pageNo].startTime) ;

            return processTime;
        }

        /// <summary>
        /// Creates a default record for an unseen index, which is why the setters can be called in
        /// any order without a prior registration step.
        /// </summary>
        private void CheckPage(int pageIdx)
        {
            if (!pageList.ContainsKey(pageIdx))
            {
                var sPageTime = new S_PageTime();
                pageList.Add(pageIdx, sPageTime);
            }
        }

        /// <summary>
        /// Clears the shared page records but leaves scenarioStartTime as it is.
        /// </summary>
        public static void InitializeData()
        {
            if (pageList != null)
                pageList.Clear();
        }

        /// <summary>
        /// Returns the raw epoch-millisecond end, or -1 as a "no such page" marker so that callers
        /// can tell it apart from an unset end time of 0.
        /// </summary>
        public long GetEndTimeStamp(int pageIdx)
        {
            var tick = -1L;

            if (pageList.ContainsKey(pageIdx))
            {
                tick = pageList[pageIdx].endTime;
            }

            return tick;
        }

        /// <summary>
        /// Raw process timestamp, not a duration; -1 means the page index is unknown.
        /// </summary>
        public long GetProcessTimeStamp(int pageIdx)
        {
            var retTick = -1L;

            if (pageList.ContainsKey(pageIdx))
            {
                retTick = pageList[pageIdx].processTime;
            }

            return retTick;
        }
    }
}
