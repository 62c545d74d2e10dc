/*
 * Adapts the collector's older service-shaped calls to a REST manager API reached through the
 * ManagerApi singleton. Each public method reads the device account from the registry and a PAM
 * key or MAC address, obtains an OAuth token from ManagerApi, makes one request, and maps the
 * reply onto the older result types. GetScheduleScenario, GetScenario and ResultReport each take
 * this path, and ResultReport stores the returned report id in TaskReportId, which UploadImage
 * uses later. Token refresh is shared: GetOauthToken forces a new token, IsRefreshToken compares
 * tokens before and after, and several methods call GetOauthToken first. Most failures are logged
 * and rethrown; UploadImage and GetOauthToken log them and do not rethrow.
 */
using RestApiClient;
using static RestApiClient.ManagerRequestData;
using static RestApiClient.ManagerResponseData;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.utils;
using MirelorRegistry = net.beltero.bsl.utils.MirelorRegistry;
using bundle_info = AppScenarioInfoClientService.ScenarioEditorService.bundle_info;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace net.beltero.bsl.collector.webclient
{
    /// <summary>
    /// 태스크매니저 관련 USTO처리를 Rest API로 변경 하기 위한 Converter
    /// </summary>
    public class ManagerAPIConverter
    {
        private bool bNewApiConnect = true;
        public bool IsConnected
        {
            get
            {
                return bNewApiConnect;
            }
        }
        public bool IsLastConnected = true;

        public const string QUERY_REG_STATUS_ALREADY_EXISTS_USERS = "P_I_00001";
        public const string QUERY_REG_STATUS_ALREADY_EXISTS_ANOTHER_USER = "P_W_00001";
        public const string QUERY_REG_STATUS_AVAILABLE_REGISTER_PAM_ID = "P_I_00000";

        /// <summary>
        /// Backing field for the lazily created shared converter; TaskReportId lives on this one
        /// instance, so every caller sees the same report id.
        /// </summary>
        private static ManagerAPIConverter instance = null;

        public static ManagerAPIConverter GetInstance
        {
            get
            {
                // The instance is created on the first read of GetInstance and the same object is
                // returned on every later read.
                if (instance == null)
                {
                    instance = new ManagerAPIConverter();
                }
                return instance;
            }
        }

        /// <summary>
        /// Set by ResultReport from the manager's reply and read by UploadImage when no report id
        /// is passed, so a report must be sent before its images for them to share an id.
        /// </summary>
        public string TaskReportId { get; set; }

        /// <summary>
        /// 태스크매니저 시간 구하기 Rest API화
        /// </summary>
        /// <param name="qmsClient"></param>
        /// <returns></returns>
        public getServerTimeResponse getServerTime(QMSService qmsClient)
        {
            try
            {
                var serverTime = ManagerApi.GetInstance.GetServerTime();
                // Marks the value as present through returnSpecified so the older response type
                // carries the server time the manager returned.
                return new getServerTimeResponse()
                {
                    returnSpecified = true,
                    @return = serverTime
                };
            }
            catch (Exception ex)
            {
                Logger.Info("getServerTime Exception : {0}", ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Asks the manager for the device's real IP address; on any exception it logs and returns
        /// the caller's value, so a PAM state is still built when that lookup fails.
        /// </summary>
        private string GetIpAddress(string oldVersionValue)
        {
            try
            {
                return ManagerApi.GetInstance.GetRealIpAddress();
            }
            catch (Exception ex)
            {
                Logger.Info("GetIpAddress Exception : {0}", ex.Message);
            }
            return oldVersionValue;
        }

        /// <summary>
        /// Pamc State 구하기
        /// </summary>
        /// <param name="es"></param>
        /// <returns></returns>
        public TaskListRequest.PamState GetPamState(equip_state es)
        {
            TaskListRequest.PamState pamState = new TaskListRequest.PamState();
            // Nullable fields are read with .Value, so agentTime and every counter below must be
            // set on the equip_state or an InvalidOperationException is thrown. Unix seconds are
            // multiplied by 1000 to give milliseconds, e.g. 1,000 seconds becomes 1,000,000.
            pamState.agentTime = ManagerApi.GetUnixTimeStamp(es.agentTime.Value.ToUniversalTime()) * 1000;
            pamState.ipAddress = GetIpAddress(es.ipAddress);
            pamState.freeMemory = es.free_memory.Value;
            pamState.freeDisk = es.free_disk.Value;
            pamState.processes = es.processes.Value;
            pamState.sites = es.sites.Value;
            pamState.completedSites = es.completed_sites.Value;
            pamState.cpuUsage = es.cpu_usage.Value;
            // Environment.TickCount counts milliseconds since the system started; dividing by 1000
            // gives whole seconds, e.g. 93,500 ms becomes 93.
            pamState.bootUpTime = Environment.TickCount / 1000;
            // Both DateTime.Now and Process.StartTime are local times, so their difference is the
            // process uptime; it is truncated to whole seconds.
            pamState.serviceStartTime = (int)(DateTime.Now.Subtract(Process.GetCurrentProcess().StartTime).TotalSeconds);
            pamState.bundleName = es.bundle_name;
            pamState.bundleVersion = es.bundle_version;
            return pamState;
        }

        public delegate equip_state GetEquipStateDelegate(DateTime curDate);

        /// <summary>
        /// 스케줄 정보가져오기
        /// </summary>
        /// <param name="qmsClient"></param>
        /// <param name="curDate"></param>
        /// <param name="site_data_versions">List<site_data_version></param>
        /// <param name="filter_list">out site_scenario_schedule_filter[]</param>
        /// <returns>CollectSiteWithTransactionV2[]</returns>
        public CollectSiteWithTransactionV2[] GetScheduleScenario(QMSService qmsClient, GetEquipStateDelegate equipStateDelegate,
            DateTime curDate, List<site_data_version> site_data_versions
            , out site_scenario_schedule_filter[] filter_list)
        {
            // Device state is taken from the caller's delegate for curDate; its MAC address is
            // used both for the token and for the schedule request.
            var es = equipStateDelegate(curDate);

            TaskListResponse.TaskListData taskList = null;
            try
            {
                // The stored device account comes from the registry; if none is stored it reads as
                // an empty string.
                var deviceAccount = ReadScheduleInfo();
                var authKey = ManagerApi.GetInstance.GetOauthToken(deviceAccount, es.macAddress, false, false);

                List<TaskRequest.BotVersion> newVersionlist = new List<TaskRequest.BotVersion>();
                site_data_versions.ForEach(o =>
                {
                    // Only entries with both a site code and a timestamp version are sent; the
                    // rest are skipped, so an all-partial list sends no versions.
                    if (o.site_code.HasValue && o.timestamp_version.HasValue)
                    {
                        newVersionlist.Add(new TaskRequest.BotVersion() { botId = o.site_code.Value, timestampVersion = o.timestamp_version.Value });
                    }
                });

                // One request returns the schedules, the filter entries and the bot scripts
                // together; both conversions below read from this reply.
                taskList = ManagerApi.GetInstance.GetScenarioList(GetPamState(es), authKey, newVersionlist, es.macAddress);

                // The out parameter is assigned before the scenario conversion, and an exception
                // in either conversion is rethrown to the caller.
                filter_list = ConvertFilterList(taskList);

                return ConvertScenarioList(taskList);

            }
            catch (Exception ex)
            {
                Logger.Info("GetScheduleScenario Exception : {0}", ex.Message);
                throw ex;
            }

        }
        
        /// <summary>
        /// Returns the stored device account as a string; other methods use a blank result to
        /// decide whether to force a new token.
        /// </summary>
        private string ReadScheduleInfo()
        {
            return (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", "Software\\MIRELOR LABS\\UxRobotForRPA");
        }

        /// <summary>
        /// 시나리오 정보 가져오기
        /// </summary>
        /// <param name="taskList"></param>
        /// <returns></returns>
        private CollectSiteWithTransactionV2[] ConvertScenarioList(TaskListResponse.TaskListData taskList)
        {
            List<CollectSiteWithTransactionV2> retList = new List<CollectSiteWithTransactionV2>();

            // Each task schedule becomes one CollectSiteWithTransactionV2 holding exactly one
            // schedule entry.
            foreach (var task in taskList.taskScheduleList)
            {
                // Find returns null when no bot matches, and the next reads would then throw, so
                // every scheduled botId must appear in botInfoList.
                var botInfo = taskList.botInfoList.Find(o => o.botId == task.botId);

                CollectSiteWithTransactionV2 item = new CollectSiteWithTransactionV2();
                item.site = new site_info();
                item.site.scenario_text = botInfo.text;
                item.site.site_code = task.botId.ToString();
                item.site.timestamp_version = botInfo.modifyTime;
                // Fixed timeout values and the "V3" version tag are set on every item; none of
                // them comes from the reply.
                item.real_time_out = 10000;
                item.site.time_out = 7000;
                item.site.scenario_version = "V3";

                List<site_scenario_schedule_for_board> site_schedule_list = new List<site_scenario_schedule_for_board>();

                // Start, end and update times are sent in milliseconds and divided by 1000 before
                // conversion, e.g. 1,500 ms becomes 1 second.
                var dtStart = ManagerApi.GetInstance.GetDateTimeFromUnixTimestamp(task.startTime / 1000);
                var dtEnd = ManagerApi.GetInstance.GetDateTimeFromUnixTimestamp(task.endTime / 1000);
                var dtUpdateTs = ManagerApi.GetInstance.GetDateTimeFromUnixTimestamp(task.updateTs / 1000);

                var schedule = new site_scenario_schedule_for_board()
                {
                    cron_text = task.cronText,
                    start_time = dtStart,
                    start_timeSpecified = true,
                    end_time = dtEnd,
                    end_timeSpecified = true,
                    site_code = task.botId,
                    site_codeSpecified = true,
                    updatets = dtUpdateTs,
                    updatetsSpecified = true
                };
                site_schedule_list.Add(schedule);


                item.schedule = site_schedule_list.Count > 0 ? site_schedule_list.ToArray() : null;

                retList.Add(item);
            }
            // An empty task list yields null rather than an empty array, so callers must check for
            // null.
            return retList.Count > 0 ? retList.ToArray() : null;
        }

        /// <summary>
        /// 스케줄 리스트 조회
        /// </summary>
        /// <param name="taskList"></param>
        /// <returns></returns>
        private site_scenario_schedule_filter[] ConvertFilterList(TaskListResponse.TaskListData taskList)
        {
            List<site_scenario_schedule_filter> retList = new List<site_scenario_schedule_filter>();

            // Filter entries are copied one for one, and their times get the same
            // millisecond-to-second conversion as the schedules.
            foreach (var t in taskList.taskScheduleFilterList)
            {
                var filter = new site_scenario_schedule_filter();
                filter.site_code = t.botId;
                filter.start_time = ManagerApi.GetInstance.GetDateTimeFromUnixTimestamp(t.startTime / 1000);
                filter.end_time = ManagerApi.GetInstance.GetDateTimeFromUnixTimestamp(t.endTime / 1000);
                filter.cron_text = t.cronText;
                retList.Add(filter);
            }

            // As with the scenarios, no filters gives null instead of an empty array.
            return retList.Count > 0 ? retList.ToArray() : null;
        }

        /// <summary>
        /// 단일 시나리오 가져오기
        /// </summary>
        /// <param name="qmsClient"></param>
        /// <param name="sitecode"></param>
        /// <param name="macAddress"></param>
        /// <param name="timestamp_version"></param>
        /// <param name="timestampVersionSpecified"></param>
        /// <returns></returns>
        public CollectSiteWithTransactionV2 GetScenario(QMSService qmsClient, int sitecode,
            string macAddress, long timestamp_version, bool timestampVersionSpecified, bool bRetryTokenError = true)
        {
            try
            {
                // This token is requested with the PAM key from PamKeyManager rather than the
                // macAddress parameter.
                var deviceAccount = (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", "Software\\MIRELOR LABS\\UxRobotForRPA");
                var pamKey = PamKeyManager.GetPamKey;
                var authKey = ManagerApi.GetInstance.GetOauthToken(deviceAccount, pamKey, false, false);
                var botInfo = ManagerApi.GetInstance.GetScenario(sitecode, authKey, timestamp_version);
                return ConvertScenario(botInfo);
            }
            catch (Exception ex)
            {
                Logger.Info("GetScenario Exception : {0}", ex.Message);
                // Retry happens only when the flag is set and the message contains
                // "invalid_token"; any other failure is rethrown at once.
                if (bRetryTokenError)
                {
                    if (ex.Message.Contains("invalid_token"))
                    {
                        Logger.Info("GetScenario Exception To Retry....");
                        // A fresh token is requested when a deviceAccount is stored.
                        if (!string.IsNullOrWhiteSpace(ReadScheduleInfo()))
                            GetOauthToken();
                        // The recursive call passes false, so there is at most one retry and a
                        // second token failure is rethrown.
                        return GetScenario(qmsClient, sitecode, macAddress, timestamp_version, timestampVersionSpecified, false);
                    }
                }
                throw ex;
            }
        }

        /// <summary>
        /// Builds a single scenario from one bot, or returns null when the manager sent none;
        /// equip_code is fixed to "0" and input_time is stamped with the current UTC time.
        /// </summary>
        private CollectSiteWithTransactionV2 ConvertScenario(TaskResponse.BotInfo botInfo)
        {
            if (botInfo == null)
                return null;

            CollectSiteWithTransactionV2 ret = new CollectSiteWithTransactionV2();
            ret.site = new site_info();
            ret.site.scenario_text = botInfo.text;
            ret.site.site_code = botInfo.botId.ToString();
            ret.site.timestamp_version = botInfo.modifyTime;
            ret.site.scenario_version = "V3";
            ret.equip_code = "0";
            ret.input_time = DateTime.UtcNow;
            return ret;
        }

        /// <summary>
        /// PAM 등록하기
        /// </summary>
        /// <param name="qmsService"></param>
        /// <param name="accountName"></param>
        /// <param name="uxRobot"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public UXRobotRegisterResult RegisterPAM(QMSService qmsService, String accountName, UXRobotDevice uxRobot, out string publicKey)
        {
            // The out value starts empty so it is set even if the call below throws.
            publicKey = string.Empty;
            try
            {
                var deviceAccount = accountName;
                var macAddress = uxRobot.macAddress;

                // Registration requests its token with true in the position other methods fill
                // from their bForceNewOauth parameter, then calls RegistPam with true, where
                // GetRegisteredPamInfo passes false.
                var authKey = ManagerApi.GetInstance.GetOauthToken(deviceAccount, macAddress, true, false);
                var regResult = ManagerApi.GetInstance.RegistPam(uxRobot.macAddress, uxRobot.nickname, authKey, true);
                publicKey = regResult.encPublicKeyBase64;
                return ConvertRegistPamResult(regResult);
            }
            catch (Exception ex)
            {
                Logger.Info("RegisterPAM Exception : {0}", ex.Message);
                throw ex;
            }
        }

        private UXRobotRegisterResult ConvertRegistPamResult(RegistPamResponse.RegistPamData resultData)
        {
            var uxRobotRegisterResult = new UXRobotRegisterResult();
            uxRobotRegisterResult.authKey = resultData.pamAuthKey;
            // Status is always "Success" here; a failed registration shows up as an exception from
            // RegistPam, never as a different status.
            uxRobotRegisterResult.status = "Success";

            return uxRobotRegisterResult;
        }

        /// <summary>
        /// PAM 정보 가져오기
        /// </summary>
        /// <param name="qmsService"></param>
        /// <param name="accountName"></param>
        /// <param name="uxRobot"></param>
        /// <returns></returns>
        public string GetRegisteredPamInfo(QMSService qmsService, UXRobotDevice uxRobot, string userId, out string authKey, bool bForceNewOauth = false)
        {
            // The out key starts as an empty string and is replaced by the manager's pamAuthKey
            // only after a successful call.
            authKey = "";
            try
            {
                var authKeyManager = ManagerApi.GetInstance.GetOauthToken(userId, uxRobot.macAddress, bForceNewOauth, false);

                var sw = Stopwatch.StartNew();

                // The same RegistPam endpoint is called with false, and the reply supplies both
                // the public key and the PAM auth key.
                var regResult = ManagerApi.GetInstance.RegistPam(uxRobot.macAddress, uxRobot.nickname, authKeyManager, false);

                // The public key is saved to the registry only when it is non-blank and not the
                // literal text "null"; the method still returns whatever text came back, which may
                // be "null".
                if (!string.IsNullOrWhiteSpace(regResult.encPublicKeyBase64) && !regResult.encPublicKeyBase64.Equals("null"))
                    MirelorRegistry.WriteMirelorReg("pamPublicKey", regResult.encPublicKeyBase64, Microsoft.Win32.RegistryValueKind.String, "Software\\MIRELOR LABS\\UxRobotForRPA");
                authKey = regResult.pamAuthKey;

                sw.Stop();

                // Only the RegistPam call and the registry write are timed, because the stopwatch
                // starts after the token has been obtained.
                Logger.Info("GetRegisteredPamInfo Elapsed : {0} ms", sw.ElapsedMilliseconds);

                return regResult.encPublicKeyBase64;
            }
            catch (Exception ex)
            {
                Logger.Info("GetRegisteredPamInfo Exception : {0}", ex.Message);
                throw ex;
            }
        }

        public string CheckRegistAccount(QMSService qmsService, UXRobotDevice uxRobot, string userId, bool bForceNewOauth = false, bool bNotUsing = true)
        {
            try
            {
                var authKey = ManagerApi.GetInstance.GetOauthToken(userId, uxRobot.macAddress, bForceNewOauth, false);

                var sw = Stopwatch.StartNew();

                // Returns the manager's answer for which user holds this MAC address as raw text;
                // it is not interpreted here.
                var result = ManagerApi.GetInstance.QueryUserByPam(uxRobot.macAddress, authKey);

                sw.Stop();

                Logger.Info("CheckRegistAccount Elapsed : {0} ms", sw.ElapsedMilliseconds);

                return result;
            }
            catch (Exception ex)
            {
                Logger.Info("CheckRegistAccount Exception : {0}", ex.Message);
                throw ex;
            }
        }

        public bool ValidateAuthKey(string userId, string pamId, string authKey, bool bForceNewOauth = false)
        {
            try
            {
                var oauthKey = ManagerApi.GetInstance.GetOauthToken(userId, pamId, bForceNewOauth, false);

                var sw = Stopwatch.StartNew();

                var result = ManagerApi.GetInstance.AuthkeyValidate(authKey, oauthKey);

                sw.Stop();

                Logger.Info("ValidateAuthKey Elapsed : {0} ms", sw.ElapsedMilliseconds);

                // The key counts as valid only when the reply equals "true" ignoring case, e.g.
                // "TRUE" gives true while "yes", "" or null give false.
                return (!string.IsNullOrWhiteSpace(result) && result.ToLower().Equals("true"));
            }
            catch (Exception ex)
            {
                Logger.Info("ValidateAuthKey Exception : {0}", ex.Message);
                throw ex;
            }
        }

        public bool CheckPamAuth(string accountName, string password, string pamId)
        {
            try
            {
                // Success is proven only by obtaining a token with the given credentials; a
                // rejected login surfaces as an exception, so the method never returns false.
                var authKey = ManagerApi.GetInstance.GetOauthTokenForCheck(accountName, password, pamId);

                return true;
            }
            catch (Exception ex)
            {
                Logger.Info("CheckPamAuth Exception : {0}", ex.Message);
                throw ex;
            }
        }

        public void ResultReport(QMSService qmsService, WebCollectedResult result, List<ReportRequest.PluginStats> pluginStats = null, string pamId = "")
        {
            try
            {
                var deviceAccount = (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", "Software\\MIRELOR LABS\\UxRobotForRPA");

                // A blank pamId falls back to the stored PAM key.
                if (string.IsNullOrWhiteSpace(pamId))
                    pamId = PamKeyManager.GetPamKey;
                // When a device account is stored, a fresh token is forced before the report token
                // is requested below.
                if (!string.IsNullOrWhiteSpace(ReadScheduleInfo()))
                    GetOauthToken();

                var authKey = ManagerApi.GetInstance.GetOauthToken(deviceAccount, pamId, false, false);
                var reportData = MakeResultData(result);
                if (pluginStats != null)
                    reportData.pluginStatsList = pluginStats;

                // The id returned for this report is kept for later image uploads.
                TaskReportId = ManagerApi.GetInstance.ResultReport(authKey, reportData);
            }
            catch (Exception ex)
            {
                Logger.Info("ResultReport Exception : {0}", ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Maps a collected result onto a report request: the main result fills the header, and
        /// every step becomes one sub-result. A missing main or step start or done time is sent as
        /// 0, while a missing collect_time or step_num throws, and site_code must parse as an int
        /// or int.Parse throws.
        /// </summary>
        private ReportRequest MakeResultData(WebCollectedResult result)
        {
            ReportRequest report = new ReportRequest();
            report.taskId = "";
            report.result = new ReportRequest.Result();

            // Unix seconds times 1000 gives the task time in milliseconds.
            report.result.taskTs = TimeUtil.GetUnixTimeStamp(result.mainResult.collect_time.Value.ToUniversalTime()) * 1000;
            report.result.botId = int.Parse(result.mainResult.site_code);
            report.result.status = result.mainResult.collect_status;
            report.result.taskType = result.site_type;
            report.result.botStartTs = result.mainResult.startTime != null ? result.mainResult.startTime.Value : 0;
            report.result.botDoneTs = result.mainResult.doneTime != null ? result.mainResult.doneTime.Value : 0;

            // 가장 늦게 수행된 스텝 num
            var maxStartTime = (long)0;
            var maxStepNum = 0;
            var fileName = "";
            // Picks the step with the latest start time; the comparison is strict, so on a tie the
            // earlier step in the list wins. Example: steps 1, 2 and 3 starting at 100, 250 and
            // 250 give step 2, and step 2's verifyResult becomes the text result.
            foreach (var stepResult in result.stepResults)
            {
                // Steps with no start time, or a start time not above 0, are never chosen; if all
                // are skipped maxStepNum stays 0 and fileName stays empty.
                if (stepResult.startTime != null && stepResult.startTime > maxStartTime)
                {
                    maxStartTime = stepResult.startTime.Value;
                    maxStepNum = stepResult.step_num.Value;
                    fileName = stepResult.verifyResult;
                }
            }

            report.subResultList = new List<ReportRequest.SubResult>();
            foreach (var stepResult in result.stepResults)
            {
                ReportRequest.SubResult subResult;
                subResult = new ReportRequest.SubResult();
                subResult.callOrder = 1;
                subResult.stepNum = stepResult.step_num.Value;
                subResult.stepStatus = stepResult.collect_status;
                subResult.stepStartTs = stepResult.startTime != null ? stepResult.startTime.Value : 0;
                subResult.stepDoneTs = stepResult.doneTime != null ? stepResult.doneTime.Value : 0;
                subResult.verifyResult = stepResult.verifyResult;
                subResult.operationOrder = stepResult.operationOrder;
                subResult.returnCode = stepResult.returnCode;
                // Every sub-result whose step number equals the chosen one is flagged, so
                // duplicate step numbers are all marked latest, and with no chosen step any step
                // numbered 0 is marked.
                if (maxStepNum == subResult.stepNum)
                    subResult.latestStep = true;

                report.subResultList.Add(subResult);
            }
            // The empty list is replaced by ResultReport when the caller supplies plugin stats.
            report.pluginStatsList = new List<ReportRequest.PluginStats>(); // 기존로직에서 pluginStat 미사용으로 일단 비워놓음

            report.textResult = fileName;
            return report;
        }

        /// 이미지 업로드
        /// 실패 시 "failure" 반환
        /// oldImageUploader :
        ///     old image upload delegate
        /// equipMac ,collectDate(yyyyMMddHHmm), siteCode, fileName(png), imageData :
        ///     parameters to read a file in a old image upload delegate
        /// fileFullPath :
        ///     path to file stored with full file name in new image upload
        public delegate string OldImageUploadDelegate(string equipMac, string collectDate, string siteCode, string fileName, byte[] imageData);
        /// <summary>
        /// Returns the manager's upload reply, or "failure" after logging when any step throws,
        /// including a collectDate too short or holding non-digits.
        /// </summary>
        public string UploadImage(OldImageUploadDelegate oldImageUploader, string equipMac, string collectDate, string siteCode, string fileName, byte[] imageData, string fileFullPath, string taskReportId = "")
        {
            try
            {
                var deviceAccount = (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", "Software\\MIRELOR LABS\\UxRobotForRPA");
                var pamKey = PamKeyManager.GetPamKey;
                var authKey = ManagerApi.GetInstance.GetOauthToken(deviceAccount, pamKey, false, false);

                FileUploadRequest newUploadRequestData = new FileUploadRequest();
                // An explicit taskReportId wins; otherwise the id kept from the last ResultReport
                // is used.
                newUploadRequestData.taskReportId = string.IsNullOrWhiteSpace(taskReportId) ? TaskReportId : taskReportId;
                newUploadRequestData.fileType = "image";
                // When neither id is set, a fixed placeholder id is sent so the request still has
                // a report id.
                if (string.IsNullOrWhiteSpace(newUploadRequestData.taskReportId))
                {
                    newUploadRequestData.taskReportId = "9999999999";
                }

                // collectDate is read as yyyyMMddHHmm; month, day, hour and minute go through
                // int.Parse so leading zeros are dropped, e.g. "05" becomes "5" and "00" becomes
                // "0".
                string yyyy = collectDate.Substring(0, 4);
                string mm = (int.Parse(collectDate.Substring(4, 2))).ToString();
                string dd = (int.Parse(collectDate.Substring(6, 2))).ToString();
                string hh = (int.Parse(collectDate.Substring(8, 2))).ToString();
                string min = (int.Parse(collectDate.Substring(10, 2))).ToString();
                // The upload name follows the pattern
                // /mac/year/month/day/hour/minute/siteCode.fileName.jpg, so a fileName ending in
                // .png still gets .jpg appended.
                var entryPath = string.Format("/{0}/{1}/{2}/{3}/{4}/{5}/{6}.{7}.jpg", equipMac, yyyy, mm, dd, hh, min, siteCode, fileName);

                newUploadRequestData.fileName = entryPath;

                // The name above is only the stored path; the image bytes are read from
                // fileFullPath.
                var newImageUploadResult = ManagerApi.GetInstance.UploadFile(authKey, newUploadRequestData, fileFullPath);

                return newImageUploadResult;
            }
            catch (Exception ex)
            {
                Logger.Info("UploadImage Exception : {0}", ex.ToString());
            }

            return "failure";
        }

        /// <summary>
        /// Returns true only when a new token was issued that differs from the one held before; it
        /// returns false when the account or PAM key is missing, or when the token did not change.
        /// </summary>
        public bool IsRefreshToken(bool retry = true)
        {
            try
            {
                var deviceAccount = (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", "Software\\MIRELOR LABS\\UxRobotForRPA");
                var pamKey = PamKeyManager.GetPamKey;
                if (string.IsNullOrWhiteSpace(deviceAccount) || string.IsNullOrWhiteSpace(pamKey))
                {
                    return false;
                }
                // The current token is captured before the forced refresh so the two can be
                // compared.
                var previousAccessToken = ManagerApi.GetInstance.CurrentAccessToken;
                // GetOauthToken logs and swallows its own errors, so any exception reaching the
                // catch below comes from the token request that follows.
                GetOauthToken();
                var authKey = ManagerApi.GetInstance.GetOauthToken(deviceAccount, pamKey, false, true);

                // A blank previous token also returns false, so the first token ever obtained is
                // not counted as a refresh.
                if (!string.IsNullOrWhiteSpace(previousAccessToken) && !string.IsNullOrWhiteSpace(authKey)
                    && !previousAccessToken.Equals(authKey))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Info("CheckToken Exception : {0}", ex.Message);
                if (retry)
                {
                    // Only an "invalid_request" failure is retried, once, by passing false; every
                    // other failure is rethrown.
                    if (ex.Message.Contains("invalid_request"))
                    {
                        Logger.Info("token refresh failed : retry...");
                        return IsRefreshToken(false);
                    }
                }
                throw ex;
            }

            return false;
        }

        /// <summary>
        /// Forces a new token for the stored account and PAM key, doing nothing when either is
        /// blank. The token is not returned, and failures are only logged, so callers cannot tell
        /// whether it worked.
        /// </summary>
        public void GetOauthToken()
        {
            try
            {
                var deviceAccount = (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", "Software\\MIRELOR LABS\\UxRobotForRPA");
                var pamKey = PamKeyManager.GetPamKey;
                if (string.IsNullOrWhiteSpace(deviceAccount) || string.IsNullOrWhiteSpace(pamKey))
                {
                    return;
                }

                var authKey = ManagerApi.GetInstance.GetOauthToken(deviceAccount, pamKey, true, false);
            }
            catch (Exception ex)
            {
                Logger.Info("CheckToken Exception : {0}", ex.Message);
            }
        }

        public bundle_info GetUpdateBundleInfo(QMSService qmsClient, string appVersion, string bundleName)
        {
            return null;
        }

        /// <summary>
        /// Converts a DateTime to Unix seconds without going through ManagerApi.
        /// </summary>
        internal class TimeUtil
        {
            /// <summary>
            /// The number of 100-nanosecond .NET ticks at 1970-01-01 00:00 UTC, the Unix epoch.
            /// </summary>
            public const Int64 lUnixStandardTimeUtc = 621355968000000000;
            public static Int64 GetUnixTimeStamp(DateTime utcTime)
            {
                // Subtracting the epoch ticks and dividing by 10,000,000 ticks per second gives
                // whole seconds, and the integer division drops any fraction.
                return (utcTime.ToUniversalTime().Ticks - lUnixStandardTimeUtc) / 10000000;
            }
        }
    }

    /// <summary>
    /// One-letter collection status codes; MakeResultData copies status strings into the report
    /// unchanged.
    /// </summary>
    public class COLLECT_STATUS
    {
        public const string SUCCESS = "S";
        public const string FAIL = "F";
        public const string MISSING = "M";
        public const string TIMEOUT = "T";
        public const string TRANSACTION_FAIL = "P";
        public const string MIN_CONTENT_FAIL = "C";
    }

    /// <summary>
    /// One-letter codes marking the start and end of a navigation.
    /// </summary>
    public class NAVI_STATUS
    {
        public const string START = "S";
        public const string END = "E";
    }

    /// <summary>
    /// Integer flag values for whether an error was filtered: 1 for filtered, 0 for not.
    /// </summary>
    public class IS_FILTER_ERROR
    {
        public const int FILTERED = 1;
        public const int NOT_FILTER = 0;
    }
}
