/*
 * Turns one scenario run into a measurement report: it fills in step, page and main timings, saves
 * the run's captures locally, sends the result to a center server with retries, and uploads
 * screenshots to file servers. All of this works on the static result. InitWebCollectedResult must
 * create it first; failure marks from SetScenarioFailReason are added to it as the run goes.
 * RunReport then computes step timings, copies them into the page results and saves files, in that
 * order. SendPageResultToCenter sends the report, resends reports kept in FailReport once the
 * center answers, and sends to any extra hosts. When every send attempt fails, the report is
 * written to a file that SendFailReports picks up later.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.utils;
using net.beltero.bsl.collector.webclient.Argos;
using Newtonsoft.Json;
using static RestApiClient.ManagerRequestData.ReportRequest;
using FileServerService = net.beltero.bsl.collector.webclient.FileServer;

namespace net.beltero.CollectorManager
{

    /// <summary>
    /// Instance methods read and write the static result. RunReport makes a new instance on each
    /// call, so its instance fields begin at their initial values. AdditionalFileServer, set while
    /// sending, is seen only by uploads later made on that same instance.
    /// </summary>
    public class ResultReport
    {

        /// <summary>
        /// Null until InitWebCollectedResult runs. SetScenarioFailReason and the upload methods
        /// return early on null. RunReport, ReportStepResult and SendPageResultToCenter use it
        /// without a check, so they need it initialised first.
        /// </summary>
        public static WebCollectedResult result = null;

        /// <summary>
        /// QMS clients are cached by the server string they were built with, each with a 30 second
        /// timeout. SendPageResultToCenter stores its final server string in
        /// result.centerServerInfo, so SendMeasureResult finds the same client under that key.
        /// </summary>
        public static Dictionary<string, QMSService> qmsClientList = new Dictionary<string, QMSService>();
        /// <summary>
        /// Hour of the day in which jpg captures are also copied into the day folder.
        /// SaveSubResultData overwrites it from UserEnvironment before it is read.
        /// </summary>
        private int hourSaveFullImg = 9;
        /// <summary>
        /// Length of the window, in minutes from the top of that hour, for the day-folder copy. It
        /// is reloaded from the registry value of the same name, default 20.
        /// </summary>
        private int DailyImageRemainMinute = 20;
        /// <summary>
        /// Empty until AdditionalResultReport meets a FILE host. When it is set, the three-argument
        /// UploadImageToServer also uploads the per-step screenshots there.
        /// </summary>
        private string AdditionalFileServer = string.Empty;
        #region " Initialize "

        /// <summary>
        /// Replaces any earlier result, so data gathered for a previous run is dropped. The PAM key
        /// is stored as the report's mac_address.
        /// </summary>
        public static void InitWebCollectedResult(CollectSiteWithTransactionV2 siteV3)
        {
            result = new WebCollectedResult(siteV3);
            result.mac_address = PamKeyManager.GetPamKey;
        }

        /// <summary>
        /// Adds a failure to result.errors through a transaction built only from the indexes. For
        /// example, stepIdx 2 and itemIdx 5 give frame_name "StepIdx(2)" and form_name
        /// "ItemIdx(5)"; both default to -1. The other text fields are set to empty strings.
        /// </summary>
        public static void SetScenarioFailReason(string message, int stepIdx = -1, int itemIdx = -1)
        {
            if (result == null) return;

            // When the main result is already flagged as a filter error, no transaction failure is
            // added on top of it.
            if (result.mainResult.is_filter_error == 1) return;

            var transaction = new site_transaction_info();
            transaction.page_idx = stepIdx;
            // The ...Specified companions mark the optional fields as present, so the serializer
            // includes them.
            transaction.page_idxSpecified = true;
            transaction.job_idx = itemIdx;
            transaction.job_idxSpecified = true;
            transaction.frame_name = string.Format("StepIdx({0})", stepIdx);
            transaction.form_name = string.Format("ItemIdx({0})", itemIdx);
            transaction.attr = "";
            transaction.tag = "";
            transaction.value = "";
            transaction.page_name = "";

            result.errors.SetTransactionFail(transaction, message);

            // The current page's timing entry, found by ArgosRegistry.GetPageNum, is marked "F".
            // This happens only when the page list is non-empty and has that key.
            if (CollectPageTime.pageList.Count != 0)
                if (CollectPageTime.pageList.ContainsKey(ArgosRegistry.GetPageNum)) CollectPageTime.pageList[ArgosRegistry.GetPageNum].status = "F";
        }

        /// <summary>
        /// Errors from the three steps are logged and stop the rest of them. The final count log
        /// sits outside the try, so it still needs result and subResults to be set.
        /// </summary>
        public static void RunReport(int responseTimeLimit)
        {
            Logger.Info("RunReport ()");
            // A fresh instance per report, so hourSaveFullImg, DailyImageRemainMinute and
            // AdditionalFileServer start from their field initialisers.
            var t = new ResultReport();

            try
            {
                // 리이므를 돌리는 곳은 두군데임. 메인에서 RunReport 로 돌림.
                t.ReportStepResult(false);
                // Must follow ReportStepResult, which fills the step times and statuses copied
                // here.
                t.CalcStepElapsedTime();
                t.SaveSubResultData(responseTimeLimit);
            }
            catch (Exception ex)
            {
                Logger.Info("page Write : {0}", ex.ToString());
            }

            Logger.Info("!!!!!!!!!!!result.subResults  Count : {0}", result.subResults.Length);
        }

        /// <summary>
        /// Copies each step's timing and status into the page result at the same index.
        /// pageMainResult must have at least as many entries as stepResults, and each step entry
        /// must be non-null.
        /// </summary>
        public void CalcStepElapsedTime()
        {
            for (int i = 0; i < result.stepResults.Length; i++)
            {
                // Chained assignment: both t_process_time and completed_time get the step's
                // processing time.
                result.pageMainResult[i].t_process_time = result.pageMainResult[i].completed_time = result.stepResults[i].t_process_time;
                result.pageMainResult[i].t_process_timeSpecified = true;
                result.pageMainResult[i].completed_timeSpecified = true;
                result.pageMainResult[i].collect_interval = result.stepResults[i].collect_interval;
                result.pageMainResult[i].collect_intervalSpecified = true;
                result.pageMainResult[i].collect_status = result.stepResults[i].collect_status;

            }
        }

        /// <summary>
        /// Sets the main start time, then for each step asks CollectPageTime for its times and
        /// derives the step's offset from the main start. The main doneTime and process time come
        /// from the latest step doneTime. Steps without a processing time are marked "M" and do not
        /// count toward the main timing. The packet fields are written as zeros.
        /// </summary>
        public void ReportStepResult(bool bOnlyPagetest = true)
        {
            Logger.Info("ReportStepResult ()");
            try
            {
                // 각 Step 별로 측정값 산출
                collect_step_result stepResult = null;

                CollectPageTime pageTime = null;
                // pageTime is assigned here and never reset, so the null check in the loop passes
                // for every step.
                pageTime = new CollectPageTime();

                // Nothing in the loop changes these counters, so the main result gets 0 for all
                // four packet fields.
                int send_pkt_cnt = 0;
                int rev_pkt_cnt = 0;
                int send_pkt_size = 0;
                int rev_pkt_size = 0;

                // The scenario start is stamped before the steps compute their interval from it, also for a run
                // that stopped before its first step.
                result.mainResult.SetStartTime(CollectPageTime.ScenarioStartTime);

                result.mainResult.startTime = CollectPageTime.ScenarioStartTime;
                result.mainResult.startTimeSpecified = true;

                // The loop stops at the first null entry, so steps after it are not processed. An
                // exception inside one step is logged and the loop goes on to the next step.
                for (int i = 0; i < result.stepResults.Length; i++)
                {
                    try
                    {
                        if (result.stepResults[i] == null)
                        {
                            Logger.Info("ReportStepResult!! : stepResult is null : index({0})", i);

                            break;
                        }

                        stepResult = result.stepResults[i];

                        if (pageTime != null)
                        {
                            pageTime.GetStepTime(stepResult);
                        }

                        // A step with no processing time gets "M" for both verifyResult and
                        // collect_status. Its four time fields are set to null but flagged
                        // Specified, so the nulls are sent explicitly. The continue keeps it out
                        // of the interval and main-doneTime calculations.
                        if (stepResult.t_process_time == null)
                        {
                            stepResult.verifyResult = "M";
                            stepResult.collect_status = "M";
                            Logger.Info("ReportStepResult() , stepResult is null ,  Step ({0}) Failed!!, stpe_num : {1}", i + 1, stepResult.step_num);

                            stepResult.t_process_timeSpecified = true;
                            stepResult.collect_intervalSpecified = true;
                            stepResult.startTimeSpecified = true;
                            stepResult.doneTimeSpecified = true;

                            stepResult.collect_interval = null;
                            stepResult.t_process_time = null;
                            stepResult.startTime = null;
                            stepResult.doneTime = null;

                            Logger.Info("StepTime Calc Result : step({0}), collect_status({1}), completed({2}), process({3}), stepNum({4})",
                                      i + 1, stepResult.collect_status, stepResult.doneTime, stepResult.t_process_time, stepResult.step_num);
                            continue;
                        }

                        // The offset is the step start minus the main start, cast to int. For
                        // example, main start 1000 and step start 1250 give a collect_interval of
                        // 250, in the same unit as the time values.
                        if (stepResult.startTime.HasValue)
                        {
                            stepResult.collect_interval = (int)(stepResult.startTime - result.mainResult.startTime);
                            stepResult.collect_intervalSpecified = true;
                        }

                        Logger.Info("Step Time Log : {0} / {1} / {2} / {3}", i, stepResult.startTime, stepResult.doneTime, stepResult.t_process_time);
                        // Keeps the latest step doneTime as the main doneTime. For example, steps
                        // done at 1200, 1500 and 1400 leave 1500, and SetProcessTime is called
                        // with each new maximum. A comparison with a null step doneTime is false,
                        // so such a step does not replace an existing main doneTime.
                        if (result.mainResult.doneTime == null || result.mainResult.doneTime < stepResult.doneTime)
                        {
                            // 본문 결과에는 전체 스텝 이후
                            // 마지막 스텝의 완료 시간에서 수집방 시작 시간을 빼니 값이 
                            // 실질적인 수집 사이트에 대한 응답시간이 된다.
                            result.mainResult.SetProcessTime(stepResult.doneTime.Value);
                            result.mainResult.doneTime = stepResult.doneTime;
                            result.mainResult.doneTimeSpecified = true;
                        }

                        Logger.Info("StepTime Calc Result : step({0}), collect_status({1}), completed({2}), process({3}), stepNum({4})",
                                    i + 1, stepResult.collect_status, stepResult.doneTime, stepResult.t_process_time, stepResult.step_num);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("RunReport StepResult() : Exception!!!! : {0}", ex.ToString());
                    }
                }


                // 패킷 정보 관련 아직 시나리오에서 추출 방법이 없음.

                result.mainResult.send_pkt_cnt = send_pkt_cnt;
                result.mainResult.send_pkt_cntSpecified = true;
                result.mainResult.send_pkt_size = send_pkt_size;
                result.mainResult.send_pkt_sizeSpecified = true;

                result.mainResult.receive_pkt_cnt = rev_pkt_cnt;
                result.mainResult.receive_pkt_cntSpecified = true;
                result.mainResult.receive_pkt_size = rev_pkt_size;
                result.mainResult.receive_pkt_sizeSpecified = true;
            }
            catch (Exception ex)
            {
                Logger.Info("Step Write : {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Picks the server and a cached client, then stamps insert_time. In test-run mode it sets
        /// the site type and may fetch the screenshot option. It then sends with up to three
        /// retries, resends stored fail reports after a success, and sends to the extra hosts
        /// whether or not the send worked. Any exception is logged as a warning.
        /// </summary>
        public void SendPageResultToCenter(string strServerInfo)
        {
            try
            {
                Logger.Info("Rcv Result : Page ({0}) /component({1}) /step({2})", result.pageMainResult.Length, result.subResults.Length, result.stepResults.Length);
                Logger.Info("[{0} Transaction Started : {1} / {2} ", result.GetResultInfo(), Environment.TickCount, result.mainResult.site_code);

                var serverInfo = strServerInfo;
                // A blank argument falls back to the configured center server.
                if (string.IsNullOrWhiteSpace(strServerInfo)) serverInfo = UserEnvironment.CENTER_SERVER_INFO;

                int bHttps = (int)ArgosRegistry.ReadArgosReg("bHttps", 0, @"Software\JALBEVIO\UxRobotForRPA");
                var IsHttps = System.Convert.ToBoolean(bHttps);

                if (serverInfo.Contains("https://")) IsHttps = true;
                // Under HTTPS every "8080" in the server string becomes "8843". For example,
                // "host:8080" becomes "host:8843", which is the marker SendMeasureResult uses to
                // pick HTTPS.
                if (IsHttps) serverInfo = serverInfo.Replace("8080", "8843");

                // One client per final server string, created with a 30 second timeout on first
                // use.
                if (!qmsClientList.ContainsKey(serverInfo))
                {
                    QMSService tmp = new QMSService(serverInfo, IsHttps);
                    tmp.Timeout = 30 * 1000;
                    qmsClientList.Add(serverInfo, tmp);
                }

                var qmsClient = qmsClientList[serverInfo];
                result.mainResult.insert_time = DateTime.Now;


                var bAdd = false;
                if (!result.sendForce)
                {
                    if (result.mainResult.collect_status == "F")
                    {
                        // 실패 로깅을 위한 수집 실패건 중복 로깅 방지
                        bAdd = true;
                    }

                    if (result.lstSubResult.Count <= 1)
                    {
                        bAdd = false;
                        // 수집방 처리 실패
                    }
                }
                // 측정값 전달


                var rep = result.mainResult;
                var base_key = rep as result_base_key;
                Logger.Info("Send : {0} /{1} /{2}",
                    base_key.ToString(),
                    result.subResults != null ? result.subResults.Length : 0,
                    result.anchorResults != null ? result.anchorResults.Length : 0
                    );

                // SendMeasureResult reads this to choose the client and to name a fail file, so it
                // must be set before the send. AdditionalResultReport overwrites it later.
                result.centerServerInfo = serverInfo;

                // 검증환경인 경우는 강제로 서버에 전송되도록 설정
                // 관리서버에서 시나리오 버튼을 클릭하여 확인 한 경우만 확인 (Web에서 작동 확인을 위해)
                if (GlobalVariables.bStartTestRun)
                {
                    // Marks the report as a test run for the web server.
                    result.site_type = "TestRun"; // 웹서버에서 작동 확인하기 위함

                    // 스크린샷은 관리서버에서 요청한 옵션에 따라
                    if (!UserEnvironment.IS_UPLOAD_CAPTURE.HasValue)
                    {
                        // Asked only while the option is unset. "Server" or "Local" stores the
                        // answer for later runs. Any other value, or a null config, leaves it
                        // unset, so the next test run asks again.
                        var equip_config = qmsClient.getEquipConfig(PamKeyManager.GetPamKey);
                        if (equip_config != null)
                        {
                            if (equip_config.screenshot_type == "Server")
                            {
                                UserEnvironment.IS_UPLOAD_CAPTURE = true;
                            }
                            else if (equip_config.screenshot_type == "Local")
                            {
                                UserEnvironment.IS_UPLOAD_CAPTURE = false;
                            }
                        }
                    }
                }

                // A retry count of 3 allows up to four send attempts before the result is written
                // to FailReport.
                var ret = SendMeasureResult(result, 3);

                TestResult.WriteUploadResult(ret);
                // Stored fail reports are resent only after this send succeeds, that is, once the
                // center answered.
                if (ret) SendFailReports();


                // 전송 성공과 상관 없이 백업을 위해 저장 하라고 함.

                AdditionalResultReport(result);

                // AdditionalResultReport has run just before and may have changed
                // centerServerInfo. The exception notice still goes through the client of the main
                // server chosen above.
                if (result.isException)
                {
                    qmsClient.informCollectExceptionResult(base_key.site_code, base_key.equip_code, base_key.collect_time, true, result.exceptionString);
                }

            }
            catch (Exception e)
            {
                Logger.Warning(e.ToString());
            }
        }
        /// <summary>
        /// Returns the same PAM key that InitWebCollectedResult stores as mac_address.
        /// </summary>
        private string GetMacAddress()
        {
            return PamKeyManager.GetPamKey;
        }

        #endregion

        #region " File Write "
        /// <summary>
        /// Builds a minute-level folder from the collect time and copies the TempSubResult tree
        /// into it, unless captures are uploaded or only failures are kept. During a set hour
        /// window it also copies the jpg files into the day folder. The collect time must be
        /// non-null.
        /// </summary>
        private void SaveSubResultData(int responseTimeLimit)
        {
            string data_result_dir = UserEnvironment.APP_DATA_BASE_DIR + UserEnvironment.CAPTURE_BASE_DIR;

            DateTime collect_time;

            // Registry flag bLocalTime: nonzero means the folder uses local time, 0 means UTC.
            var bLocal = !((int)ArgosRegistry.ReadArgosReg("bLocalTime", 0, @"Software\JALBEVIO\UxRobotForRPA") == 0);
            if (bLocal)
                collect_time = result.mainResult.collect_time.Value.ToLocalTime();
            else
            {
                collect_time =
                    result.mainResult.collect_time.Value.ToUniversalTime();
            }

            // Only the year is zero-padded. For example, hour 9 and minute 5 give the segments "9"
            // and "5", so the path ends "…\9\5".
            var relDir = string.Format("{0:D4}\\{1}\\{2}\\{3}\\{4}",
                                    collect_time.Year,
                                    collect_time.Month,
                                    collect_time.Day,
                                    collect_time.Hour,
                                    collect_time.Minute);

            data_result_dir = data_result_dir + "\\" + relDir;
            
            var onlyFailSave = Convert.ToBoolean((int)ArgosRegistry.ReadArgosReg("bOnlyFailSave", 0, @"Software\JALBEVIO\UxRobotForRPA"));

            // Nothing is saved locally when captures go to the server, or when the run succeeded
            // and only failures are kept. An option never set counts as not uploaded.
            if (((result.mainResult.collect_status == "S") && (onlyFailSave==true))
                // 측정값이 성공이면서 실패시에만 파일 저장 기능이 켜저 있으면 파일을 저장하지 않음
                || UserEnvironment.IS_UPLOAD_CAPTURE == true)
            {
            }
            else
            {
                // Reached unless the skip condition above holds; an IS_UPLOAD_CAPTURE that is
                // still null does not skip.
                DirectoryInfo target2 = new DirectoryInfo(data_result_dir);
                if (!target2.Exists) target2.Create();

                string sourceDir = UserEnvironment.PAM_RESULT_DIR + "TempSubResult";
                // CopyFolder uses File.Copy without overwrite, so a file already in the minute
                // folder throws. RunReport's catch logs it.
                CopyFolder(sourceDir, data_result_dir);


                // full screenshot
                hourSaveFullImg = UserEnvironment.HOUR_SAVE_FULL_IMG;
                // Both values are reread on every save, so changes to the configuration or the
                // registry take effect on the next run.
                DailyImageRemainMinute = (int)ArgosRegistry.ReadArgosReg("DailyImageRemainMinute", 20, @"Software\JALBEVIO\UxRobotForRPA");
                // Uses the wall clock, not the collect time. For example, with hour 9 and 20
                // minutes, the copy happens only from 9:00 to 9:19, and never in test mode.
                if (!ArgosRegistry.IsTestMode && hourSaveFullImg == DateTime.Now.Hour && DailyImageRemainMinute > DateTime.Now.Minute)
                {
                    string tempDayDir = ArgosUtil.GetCollectDayResultDir(UserEnvironment.APP_DATA_BASE_DIR + UserEnvironment.CAPTURE_BASE_DIR, collect_time);
                    // Copies only the top-level jpg files of TempSubResult, not those in its
                    // subfolders.
                    CopyImageFile(sourceDir, tempDayDir);
                }
            }
           
        }

        /// <summary>
        /// Creates the destination, copies the files and then recurses into each subfolder under
        /// the same name. File.Copy does not overwrite, and any failure propagates to the caller.
        /// </summary>
        public void CopyFolder(string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);

            string[] files = Directory.GetFiles(sourceFolder);
            string[] folders = Directory.GetDirectories(sourceFolder);

            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                File.Copy(file, dest);

            }

            foreach (string folder in folders)
            {
                string name = Path.GetFileName(folder);
                string dest = Path.Combine(destFolder, name);
                CopyFolder(folder, dest);
            }
        }

        /// <summary>
        /// Copies only top-level *.jpg files. A file that fails to copy, for example one already in
        /// the day folder, is logged and skipped, so the others are still copied.
        /// </summary>
        public void CopyImageFile(string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);

            string[] files = Directory.GetFiles(sourceFolder, "*.jpg");

            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                try
                {
                    File.Copy(file, dest);
                }
                catch (Exception e)
                {
                    Logger.Info("file copy error!  :{0}", e.ToString());
                }

            }
         
        }

        /// <summary>
        /// Uploads the sns and last images to the daily server when one is configured. If
        /// AdditionalFileServer is set, it also calls the four-argument overload, which uploads the
        /// per-step screenshots rather than the sns and last images.
        /// </summary>
        public void UploadImageToServer(DateTime? collect_time, string siteCode, string macAddr)
        {
            // 관제서버에 캡쳐본 업로드...
            if (!string.IsNullOrWhiteSpace(UserEnvironment.DAILY_SERVER_INFO))
            {
                UploadImageToServerVerifyOperationImage(collect_time, siteCode, macAddr, UserEnvironment.DAILY_SERVER_INFO);
                UploadImageToServerLastImage(collect_time, siteCode, macAddr, UserEnvironment.DAILY_SERVER_INFO);
            }
            else
            {
                Logger.Info("UploadImageToServer :: DAILY_SERVER_INFO is None. UploadImage Failed");
            }

            if (AdditionalFileServer.Length > 0)
            {
                UploadImageToServer(collect_time, siteCode, macAddr, AdditionalFileServer);

            }

        }
        /// <summary>
        /// For each step it builds the screenshot file name, reads the whole file and uploads it
        /// under the step number. A failing step is logged and the loop moves on to the next one.
        /// </summary>
        public void UploadImageToServer(DateTime? collect_time, string siteCode, string macAddr, string fileServerInfo)
        {

            if (result == null)
            {
                Logger.Info("UploadImageToServer :: Result IS NULL!!!");
                return;
            }

            Logger.Info("UploadImageToServer :: Start");

            // 이미지 파일 서버 전달.

            FileServerService.FileServerService imageFileServer = new FileServerService.FileServerService(fileServerInfo);

            string sourceDir = UserEnvironment.PAM_RESULT_DIR + "TempSubResult";

            FileStream img_file = null;

            for (int i = 0; i < result.stepResults.Length; i++)
            {
                try
                {
                    // The time mode decides both the time string and the file suffix. Local mode
                    // uploads "3" from a ".jpg" file for step 3; UTC mode uploads "3.g" from a
                    // ".g.jpg" file.
                    var bLocal = !((int)ArgosRegistry.ReadArgosReg("bLocalTime", 0, @"Software\JALBEVIO\UxRobotForRPA") == 0);
                    String fileCollectTime = string.Empty;

                    String endFix = ".g";
                    string screenshotFile = ArgosUtil.GetResultFileName(sourceDir, siteCode, result.stepResults[i].step_num.ToString(), "jpg");

                    if (bLocal)
                    {
                      fileCollectTime = collect_time.Value.ToLocalTime().ToString("yyyyMMddHHmm");
                      endFix = "";
                      screenshotFile = screenshotFile.Replace(".g.jpg", ".jpg");
                    }
                    else
                    {
                      fileCollectTime = collect_time.Value.ToUniversalTime().ToString("yyyyMMddHHmm");
                      if (!screenshotFile.Contains(".g.jpg"))
                      {
                        screenshotFile = screenshotFile.Replace(".jpg", ".g.jpg");
                      }
                    }

                    FileInfo fileInfo = new FileInfo(screenshotFile);
                    // The buffer is sized to the file length and filled with a single Read call.
                    byte[] imageSourceFile = new byte[fileInfo.Length];

                    img_file = fileInfo.OpenRead();
                    img_file.Read(imageSourceFile, 0, imageSourceFile.Length);

                    // Any reply other than "success", compared without case, is logged; a null
                    // reply is not.
                    var ret = ManagerAPIConverter.GetInstance.UploadImage(imageFileServer.uploadArgosImageFileWithImage, macAddr, fileCollectTime, siteCode, result.stepResults[i].step_num.ToString() + endFix, imageSourceFile, fileInfo.FullName,"");

                    if (ret != null && ret.ToLower() != "success")
                    {
                        Logger.Info("File upload error : " + ret);
                    }

                    if (fileInfo.Exists)
                    {
                        if (img_file != null)
                        {
                            img_file.Close();
                            img_file = null;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Warning("UploadImageToServer Exception : {0} , {1}", imageFileServer.Url, e.ToString());
                }
                finally
                {
                    if (img_file != null)
                        img_file.Close();
                }
            }
        }

        /// <summary>
        /// Formats the collect time as yyyyMMddHHmm in local time or UTC, following the registry
        /// flag bLocalTime. collect_time must have a value.
        /// </summary>
        public string GetCollectTimeString(DateTime? collect_time) 
        { 
      var bLocal = !((int)ArgosRegistry.ReadArgosReg("bLocalTime", 0, @"Software\JALBEVIO\UxRobotForRPA") == 0);
      string fileCollectTime = string.Empty;
       if (bLocal)
        {
          fileCollectTime = collect_time.Value.ToLocalTime().ToString("yyyyMMddHHmm");
        }
        else
        {
          fileCollectTime = collect_time.Value.ToUniversalTime().ToString("yyyyMMddHHmm");
        }
      return fileCollectTime;
    }

    /// <summary>
    /// Uploads every matching sns image in parallel, one task per file, and waits for all of them.
    /// Each file gets one retry. It returns false if any file still failed or threw, and true when
    /// the folder is missing.
    /// </summary>
    public bool UploadImageToServerVerifyOperationImage(string collectTime, string siteCode, string macAddr, string fileServerInfo, string imageResultDir, string taskReportId = "")
        {
          bool uploadResult = true;
          FileServerService.FileServerService imageFileServer = new FileServerService.FileServerService(fileServerInfo);

          DirectoryInfo image_result_dir = new DirectoryInfo(imageResultDir);
          if (false == image_result_dir.Exists)
          {
            Logger.Info("UploadImageToServerVerifyOperationImage DIrectory is None");
            return true;
          }

          // The search pattern is built from siteCode, so only files whose names begin with
          // "siteCode." are matched.
          String fileNamePtrn = string.Format("{0}.*.sns*jpg", siteCode);
          FileInfo[] imageFiles = image_result_dir.GetFiles(fileNamePtrn);
          Logger.Info("upload image file count : {0}", imageFiles.Length);

          if(imageFiles == null)
            return true;

            List<Task> uploadFileTaskList = new List<Task>();
            Stopwatch taskWatch = new Stopwatch();
            taskWatch.Start();
            foreach (var imageFile in imageFiles)
            {
                // Each file is read and uploaded on its own thread-pool task. The lambda captures
                // that iteration's imageFile.
                uploadFileTaskList.Add(
                    Task.Run(() =>
                    {
                        FileStream imageFileStream = null;
                        try
                        {
                            byte[] imageSourceFile = new byte[imageFile.Length];
                            imageFileStream = imageFile.OpenRead();
                            imageFileStream.Read(imageSourceFile, 0, imageSourceFile.Length);

                            //파일 이름형식 ==> sitecode.SNS0000.jpg

                            String fileName = imageFile.Name.Replace(".jpg", "");
                            // Drops ".jpg" and the "siteCode." prefix, so "A1.SNS0000.jpg" is
                            // uploaded as "SNS0000".
                            fileName = fileName.Substring((siteCode + ".").Length); //서버 규칙에 따른 필수 

                            var ret = ManagerAPIConverter.GetInstance.UploadImage(imageFileServer.uploadArgosImageFileWithImage, macAddr, collectTime,
                              siteCode, fileName, imageSourceFile, imageFile.FullName, taskReportId);

                            // One immediate retry. Only a second failure clears uploadResult,
                            // which tasks only ever set to false.
                            if (ret != null && ret.ToLower() != "success")
                            {
                                Logger.Info("UploadImageToServerVerifyOperationImage File upload error : " + ret);
                                //Fail retry
                                ret = ManagerAPIConverter.GetInstance.UploadImage(imageFileServer.uploadArgosImageFileWithImage, macAddr, collectTime,
                                    siteCode, fileName, imageSourceFile, imageFile.FullName, taskReportId);

                                if (ret != null && ret.ToLower() != "success")
                                {
                                    Logger.Info("UploadImageToServerVerifyOperationImage File upload retry error : " + ret);
                                    uploadResult = false;
                                }

                            }

                            if (imageFile.Exists)
                            {
                                if (imageFileStream != null)
                                {
                                    imageFileStream.Close();
                                    imageFileStream = null;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                          uploadResult = false;
                            Logger.Warning("UploadImageToServer Exception : {0} , {1}", imageFileServer.Url, e.ToString());
                        }
                        finally
                        {
                            if (imageFileStream != null)
                                imageFileStream.Close();
                        }
                    })
                );
            }

            // Each task catches its own exceptions, so these waits end once every upload has
            // finished.
            foreach (var task in uploadFileTaskList)
            {
                task.Wait();
            }
            taskWatch.Stop();
            Logger.Info("upload image file Elapsed: {0} ms", taskWatch.ElapsedMilliseconds);
            return uploadResult;
        }

        /// <summary>
        /// Uploads the sns images from TempSubResult under the collect-time string.
        /// </summary>
        public void UploadImageToServerVerifyOperationImage(DateTime? collect_time, string siteCode, string macAddr, string fileServerInfo)
        {
            if (result == null)
            {
                Logger.Info("UploadImageToServerVerifyOperationImage :: Result IS NULL!!!");
                return;
            }
            String imageResultDir = UserEnvironment.PAM_RESULT_DIR + "TempSubResult";
            String sub_result_collect_time = GetCollectTimeString(collect_time);

            UploadImageToServerVerifyOperationImage(sub_result_collect_time, siteCode, macAddr, fileServerInfo, imageResultDir);
        }

        /// <summary>
        /// Reads the second dot-separated part of the name as a number. "A1.12.last.jpg" gives 12;
        /// a part that is not a number gives 0.
        /// </summary>
        int GetIndexNum(string fileName)
        {
            string index_str = fileName.Split('.')[1];  //영상번호

            try
            {
                return int.Parse(index_str);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns all the files when there are at most maxUploadFile. Otherwise it keeps the
        /// highest indexes, one file each. For example, indexes 1 to 7 with the default 5 give the
        /// files for 7, 6, 5, 4 and 3.
        /// </summary>
        List<FileInfo> GetLastImageList(FileInfo[] files, int maxUploadFile = 5)
        {
          var lastimg_list = new List<FileInfo>();
          if (files.Length <= maxUploadFile) //파일 개수가 같거나 작다면 바로 반환 
          {
            foreach (var img in files)
            {
              lastimg_list.Add(img);
            }

            return lastimg_list;
          }

          //*** 파일을 정렬해서 반환
          Dictionary<int, FileInfo> sortingImageFiles = new Dictionary<int, FileInfo>();


          foreach (var file in files)
          {
            
            int indexNum = GetIndexNum(file.Name);

            // For files with the same index, the first one returned by GetFiles is kept.
            if (sortingImageFiles.ContainsKey(indexNum))
            {
              continue; //동일한 index의 파일은 체크 할 필요가 없다. 
            }

            sortingImageFiles.Add(indexNum, file);
          }

          var indexNumList = new List<int>();
          foreach (var index in sortingImageFiles.Keys)
          {
            indexNumList.Add(index);
          }
          indexNumList.Sort(((a, b) => b.CompareTo(a)));  ////역정렬 정렬 , 큰수에서 ==> 작은수 반환 

          for (int i = 0; i < maxUploadFile && i < indexNumList.Count; i++)
          {
            lastimg_list.Add(sortingImageFiles[indexNumList[i]]);
          }
          //*** 파일을 정렬해서 반환   ***
          return lastimg_list;
        }

        /// <summary>
        /// Uploads up to five "last" images in parallel and waits for all of them. It has no retry,
        /// so any failed or throwing upload makes the result false. A missing folder returns true.
        /// </summary>
        public bool UploadImageToServerLastImage(string collectTime, string siteCode, string macAddr, string fileServerInfo, string imageResultDir, string taskReportId = "")
        {
          Logger.Info("UploadImageToServerLastImage :: Start");
          bool uploadResult = true;

          FileServerService.FileServerService imageFileServer = new FileServerService.FileServerService(fileServerInfo);

          DirectoryInfo image_result_dir = new DirectoryInfo(imageResultDir);
          if (false == image_result_dir.Exists)
            return true;

          String fileNamePtrn = string.Format("{0}.*.last*jpg", siteCode);//.last
          FileInfo[] imageFiles = image_result_dir.GetFiles(fileNamePtrn);
          if (imageFiles == null)
            return true;

          // Picks at most five files, those with the highest indexes.
          List<FileInfo> lastImageFiles = GetLastImageList(imageFiles);

          Logger.Info("upload last image file count : {0}", lastImageFiles.Count);

          List<Task> uploadFileTaskList = new List<Task>();
          Stopwatch taskWatch = new Stopwatch();
          taskWatch.Start();

          foreach (var imageFile in lastImageFiles)
          {
              uploadFileTaskList.Add(
                  Task.Run(() =>
                  {
                      FileStream imageFileStream = null;
                      try
                      {
                          byte[] imageSourceFile = new byte[imageFile.Length];
                          imageFileStream = imageFile.OpenRead();
                          imageFileStream.Read(imageSourceFile, 0, imageSourceFile.Length);

                          //파일 이름형식 ==> sitecode.SNS0000.jpg

                          String fileName = imageFile.Name.Replace(".jpg", "");
                          fileName = fileName.Substring((siteCode + ".").Length); //서버 규칙에 따른 필수 

                          var ret = ManagerAPIConverter.GetInstance.UploadImage(imageFileServer.uploadArgosImageFileWithImage, macAddr, collectTime,
                            siteCode, fileName, imageSourceFile, imageFile.FullName, taskReportId);

                          if (ret != null && ret.ToLower() != "success")
                          {
                              Logger.Info("UploadImageToServerLastImage File upload error : " + ret);
                              uploadResult = false;
                          }

                          if (imageFile.Exists)
                          {
                              if (imageFileStream != null)
                              {
                                  imageFileStream.Close();
                                  imageFileStream = null;
                              }
                          }
                      }
                      catch (Exception e)
                      {
                        uploadResult = false;
                          Logger.Warning("UploadImageToServer Exception : {0} , {1}", imageFileServer.Url, e.ToString());
                      }
                      finally
                      {
                          if (imageFileStream != null)
                              imageFileStream.Close();
                      }
                  })
              );
          }



          foreach (var task in uploadFileTaskList)
          {
              task.Wait();
          }

          taskWatch.Stop();
          Logger.Info("upload last image file Elapsed: {0} ms", taskWatch.ElapsedMilliseconds);

          return uploadResult;
        }

      /// <summary>
      /// Uploads the last images from TempSubResult under the collect-time string.
      /// </summary>
      public void UploadImageToServerLastImage(DateTime? collect_time, string siteCode, string macAddr, string fileServerInfo)
        {
            if (result == null)
            {
                Logger.Info("UploadImageToServerLastImage :: Result IS NULL!!!");
                return;
            }

            String imageResultDir = UserEnvironment.PAM_RESULT_DIR + "TempSubResult";
            string sub_result_collect_time = GetCollectTimeString(collect_time);

        UploadImageToServerLastImage(sub_result_collect_time, siteCode, macAddr, fileServerInfo, imageResultDir);
    }

    #endregion


    //*** ReportMeasureResult
    public bool SendMeasureResult(WebCollectedResult result, int retryCount = 3, bool isRetryProcess = false)
    {
      // True only when the converter's report call returns without throwing, or when a retry does.
      bool retBool = false;

      //초기화
       List<PluginStats> pluginStats = null;

        try
        {
            // A server not yet cached gets a client whose HTTPS setting is inferred from "8843" in
            // its string. For example, "host:8843" is HTTPS and "host:8080" is not.
            if (!qmsClientList.ContainsKey(result.centerServerInfo))
            {
              var IsHttps = result.centerServerInfo.Contains("8843"); //Contain하면 Https이기 때문에
              QMSService tmp = new QMSService(result.centerServerInfo, IsHttps);
              tmp.Timeout = 30 * 1000;
              qmsClientList.Add(result.centerServerInfo, tmp);
            }

            var qmsClient = qmsClientList[result.centerServerInfo];

            // A result sent again has no plug-in statistics of this run.
            pluginStats = isRetryProcess ? null : ConvertPluginStats();

            ManagerAPIConverter.GetInstance.ResultReport(qmsClient, result, pluginStats);

            retBool = true;
        }
        catch (WebException)
        {
            if (retryCount > 0)
            {
                Logger.Info("Result Report Failed!!!! , Retry Result Report!! // {0} / retry count : {1}", result.centerServerInfo, 4 - retryCount);
                // Each failed attempt recurses with one fewer retry, so retryCount = 3 gives up to
                // four sends in all; the outcome of the retry is this call's outcome. Only the
                // call that reaches zero writes the fail file, and only when isRetryProcess is
                // false.
                retBool = this.SendMeasureResult(result, retryCount: retryCount - 1, isRetryProcess: false);
            }
            else
            {
                //재시도 하는 경우에서 연결 실패면 파일 저장으로 넘어가지 않는다.
                if (isRetryProcess == false)
                {
                    Logger.Info("Retry Result Report Failed. Save to file");
                    this.WriteMeasureResultFile(result, pluginStats);
                }
            }
        }
        catch (Exception e)
        {
            // Errors other than WebException are logged and give false, with no retry and no fail
            // file.
            Logger.Info("SendMeasureResult exception : {0}", e.ToString());
        }

        return retBool;
    }

    /// <summary>
    /// Sends again the results kept in FailReport while the center could not be reached (the center answers again);
    /// each one is removed once sent, or once older than the retention time.
    /// </summary>
    public void SendFailReports()
    {
      // Resends run at most once per stored file per call, and files that fail stay for the next
      // call.
      DirectoryInfo failResultDir = new DirectoryInfo(UserEnvironment.APP_DATA_BASE_DIR + "FailReport");
      if (!failResultDir.Exists)
        return;
      foreach (FileInfo reportFile in failResultDir.GetFiles("*.report"))
      {
        // The check short-circuits. A file older than the retention time is deleted without being
        // sent: with 60 minutes, a file written 90 minutes ago is dropped. Otherwise it gets one
        // attempt (retry 0) with no statistics and no new fail file, and is deleted only if that
        // attempt succeeds.
        if (reportFile.LastWriteTime < DateTime.Now.AddMinutes(-UserEnvironment.FAIL_REPORT_FILE_RETENTION_MINUTE)
            || SendMeasureResult(WebCollectedResult.toJsonObject(File.ReadAllText(reportFile.FullName), Encoding.UTF8), 0, true))
        {
          reportFile.Delete();
          // Removes the companion .stats file too. It is not read back when resending, and
          // File.Delete does nothing when it is missing.
          File.Delete(Path.ChangeExtension(reportFile.FullName, "stats"));
        }
      }
    }

    private void WriteMeasureResultFile(WebCollectedResult result, List<PluginStats> pluginStats = null)
    {
      string failResultDir = UserEnvironment.APP_DATA_BASE_DIR + "FailReport";

      DirectoryInfo work_dir = new DirectoryInfo(failResultDir);
      if (!work_dir.Exists)
        work_dir.Create();

      // The file name is yyyyMMddHHmmss_site_server.report from the collect time, so runs at
      // different times or on different days keep their own files. The server part has ':'
      // turned into '_' and the scheme and slashes removed.
      var shortFileName = string.Format("{0:yyyyMMddHHmmss}_{1}_{2}.{3}", result.mainResult.collect_time.Value,
                                                result.mainResult.site_code,
                                                result.centerServerInfo.Replace(":", "_").Replace("https", "").Replace("http", "").Replace("/", ""),
                                                "report");
      var statsFileName = failResultDir + "\\" + shortFileName.Replace("report", "stats");
      string reportFileName = failResultDir + "\\" + shortFileName;
      string jsonString = result.toJsonSerialized();

      StreamWriter writer = null;
      try
      {
        // Overwrites any report with the same second, site and server. A write failure is logged,
        // and the stats are still attempted.
        writer = new StreamWriter(reportFileName, false, Encoding.UTF8);
        writer.WriteLine(jsonString);
      }
      catch (Exception e)
      {
        Logger.Error("WriteMeasureResultFile streamWriter Exception!! : {0}", e.ToString());
      }
      finally
      {
        if (writer != null)
          writer.Close();
      }

      // Statistics are written only when there are any.
      if (pluginStats != null && pluginStats.Count > 0)
      {
        try
        {
          string json = JsonConvert.SerializeObject(pluginStats);
          File.WriteAllText(statsFileName, json);
        }
        catch (Exception e)
        {
          Logger.Error("WriteMeasureResultFile PluginStats Exception!! : {0}", e.Message);
        }
      }
    }

    //additional_api_host
    private void AdditionalResultReport(WebCollectedResult result)
    {
        // For each non-null host entry, a RESULT host gets the whole report through
        // SendMeasureResult with the default retries and fail file, and a FILE host becomes
        // AdditionalFileServer. centerServerInfo is left pointing at the last RESULT host, and the
        // last FILE host wins.
        if (result != null && result.additional_api_hostArray != null && result.additional_api_hostArray.Length > 0)
        {
            for (int i = 0; i < result.additional_api_hostArray.Length; i++)
            {
                if (result.additional_api_hostArray[i] == null) continue;

                if (result.additional_api_hostArray[i].host_type.Equals("RESULT"))
                {
                    result.centerServerInfo = result.additional_api_hostArray[i].host_url;
                    var resultOK = SendMeasureResult(result) ? "Success" : "Fail";
                    Logger.Info("AdditionalResultReport {0} : {1}", resultOK, result.centerServerInfo);
                }
                else if (result.additional_api_hostArray[i].host_type.Equals("FILE"))
                {
                    AdditionalFileServer = result.additional_api_hostArray[i].host_url;
                }  
            }
        }
    }

    /// <summary>
    /// Turns each plug-in statistics key "name__version" into a record with its success, fail and
    /// run counts and one entry per result code with its count. For example, "Foo__1.2" gives name
    /// Foo and version 1.2, while a key such as "Foo__1__2" splits into three parts and is skipped.
    /// </summary>
    private List<PluginStats> ConvertPluginStats()
    {
      List<PluginStats> pluginStatsList = new List<PluginStats>();

      foreach (string pluginKey in CollectPluginUse.GetInstance.GetStatsData.Keys)
      {
        PluginStats pluginInfo;
        pluginInfo = new PluginStats();

        string[] names = pluginKey.Split(new[] { "__" }, StringSplitOptions.None);
        // Split always returns an array here, so the check rests on the length: only keys with
        // exactly one "__" pass.
        if(names != null && names.Length != 2)
        {
          continue;
        }

        pluginInfo.pluginName = names[0];
        pluginInfo.version = names[1];
        pluginInfo.success = CollectPluginUse.GetInstance.GetStatsData[pluginKey].success;
        pluginInfo.fail = CollectPluginUse.GetInstance.GetStatsData[pluginKey].fail;
        pluginInfo.run = CollectPluginUse.GetInstance.GetStatsData[pluginKey].GetRunCount;

        // The list is created even when there are no result codes, so it is empty rather than
        // null.
        pluginInfo.resCodeList = new List<PluginResultCode>();

        foreach (int resultCode in CollectPluginUse.GetInstance.GetStatsData[pluginKey].resultCodeCounter.Keys)
        {
          PluginResultCode resultCodeInfo;
          resultCodeInfo = new PluginResultCode();

          resultCodeInfo.code = resultCode;
          resultCodeInfo.valueCount = CollectPluginUse.GetInstance.GetStatsData[pluginKey].resultCodeCounter[resultCode];

          pluginInfo.resCodeList.Add(resultCodeInfo);
        }

        pluginStatsList.Add(pluginInfo);
      }
      return pluginStatsList;
    }
  }
}
