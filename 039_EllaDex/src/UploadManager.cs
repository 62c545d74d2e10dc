/*
 * Runs a command-line job on one image folder: "upload" sends its images to a server and then
 * deletes the folder, while "delete" only removes it. The constructor stores the command and path,
 * and StartImageUploader dispatches on the command. Uploading first reads server details from an
 * info file in the folder. It then runs two uploads in parallel and deletes the folder only if
 * both succeed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;

namespace EllaDex
{
    public class UploadManager
    {
        /// <summary>
        /// Created only when the constructor gets two arguments, and shared by both parallel upload
        /// tasks.
        /// </summary>
        ResultReport resultReport;
        const string UploadInfoFIleName = "uploadInfo.chk";
        //Param
        string cmdTypeString = "";
        string imageFolderPath = "";

        public UploadManager(string [] args)
        {
            // Anything but exactly two arguments leaves the command empty, so StartImageUploader
            // matches no case and does nothing after setting up config and logging.
            if(args.Length == 0 || args.Length != 2)
            {
                return;
            }

            // Lower-cased so "Upload" or "DELETE" still match the switch cases.
            cmdTypeString = args[0].ToLower();
            imageFolderPath = args[1];
            resultReport = new ResultReport();
        }

        public void StartImageUploader()
        {
            //Config & Logger 초기화
            MirelorConfig.LoadConfig("");
            Logger.SetLog4Net(true, true, false);

            switch (cmdTypeString)
            {
                case "upload":
                    // A false result keeps the images on disk, so a failed upload can be retried
                    // by running the command again.
                    if(UploadImgaeManager(imageFolderPath))
                    {
                        //전송 완료 후 폴더 제거
                        DeleteFolder(imageFolderPath);
                    }
                    break;
                case "delete":
                    DeleteFolder(imageFolderPath);
                    break;
            }
        }

        private void DeleteFolder(string folderPath)
        {
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                return;
            }

            try
            {
                DirectoryInfo removeTargetFolder = new DirectoryInfo(folderPath);
                if (removeTargetFolder.Exists)
                {
                    removeTargetFolder.Delete(true);

                    if(removeTargetFolder.Parent.GetDirectories().Length == 0)
                    {
                        removeTargetFolder.Parent.Delete(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors such as a locked file are only logged, so the folder may stay without
                // stopping the program.
                Logger.Info("DeleteFolder Exception : {0}", ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when the info file was read and both uploads returned true; bResult
        /// starts from the read result and each task ANDs its own result into it.
        /// </summary>
        public bool UploadImgaeManager(string folderPath)
        {
            // upload Info read
            UploadInfo uploadInfo;
            bool bResult = ReadUploadInfo(folderPath, out uploadInfo);
            if (!bResult) return false;

            //Thread 생성 (Upload)
            List<Task> uploadTask = new List<Task>();
            // Both task lambdas capture bResult, and the lock keeps their &= updates from
            // overlapping.
            object resultLock = new object();
            Stopwatch timer = new Stopwatch();
            Logger.Info("UploadImgaeManager :: Start : {0}", uploadInfo.ScenarioID);
            timer.Start();
            
            //API 최초 조회 (서버 차단 방지용)
            try
            {
                // A failure here is only logged, and the uploads still go ahead.
                ManagerAPIConverter.GetInstance.getServerTime(null);
            }
            catch (Exception ex)
            {
                Logger.Info("UploadImgaeManager Exception use New API : {0}", ex.Message);
            }

            // 검증 이미지 전송
            uploadTask.Add(Task.Run(() =>
            {
                bool verifyResult = resultReport.UploadImageToServerVerifyOperationImage(uploadInfo.DateString, uploadInfo.ScenarioID, uploadInfo.PamKeyInfo, uploadInfo.ServerInfo, folderPath, uploadInfo.TaskReportID);
                lock (resultLock) { bResult &= verifyResult; }
            }));
            // LastImage 전송
            uploadTask.Add(Task.Run(() =>
            {
                bool lastImageResult = resultReport.UploadImageToServerLastImage(uploadInfo.DateString, uploadInfo.ScenarioID, uploadInfo.PamKeyInfo, uploadInfo.ServerInfo, folderPath, uploadInfo.TaskReportID);
                lock (resultLock) { bResult &= lastImageResult; }
            }));

            // 스레드 완료 대기
            foreach (var task in uploadTask)
            {
                // Waiting on both keeps the combined result final before it is logged and
                // returned; an exception inside a task is rethrown here as an AggregateException.
                task.Wait();
            }
            timer.Stop();
            Logger.Info("UploadImgaeManager Elapsed : {0} ms, result : {1}", timer.ElapsedMilliseconds, bResult);
            return bResult;
        }

        private bool ReadUploadInfo(string folderPath, out UploadInfo uploadInfo)
        {
            string filePath = string.Format("{0}\\{1}", folderPath, UploadInfoFIleName);
            uploadInfo = new UploadInfo();
            if (!File.Exists(filePath))
            {
                return false;
            }

            // The file is UTF-16 text of '|'-separated fields: server, key, then an optional task
            // report ID; fewer than two fields throws here.
            string infoString = File.ReadAllText(filePath, System.Text.Encoding.Unicode);
            string[] itemArray = infoString.Split('|');

            uploadInfo.ServerInfo = itemArray[0];
            uploadInfo.PamKeyInfo = itemArray[1];
            if (itemArray.Length > 2)
                uploadInfo.TaskReportID = itemArray[2];

            string[] idArray = folderPath.Split('\\');
            uploadInfo.ScenarioID = idArray[idArray.Length - 1];
            uploadInfo.DateString = idArray[idArray.Length - 2];

            return true;
        }
    }
}
