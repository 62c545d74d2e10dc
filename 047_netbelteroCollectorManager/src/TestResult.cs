/*
 * Collects the fields of the current test item in static state, then writes each finished item to
 * files under the TestResultV3 result directory. Callers set the step, item, timestamps and area
 * fields, and WriteResult then appends one pipe-delimited line to TestRunResult.txt. It also adds
 * a TestResultData snapshot to an in-memory list and rewrites TestRunResult.json with the whole
 * list, and finally calls Reset for the next item. WriteResult and WriteScenarioRunResult do
 * nothing unless ArgosRegistry.IsTestMode is set. WriteUserStopData makes sure both files exist
 * even when no item was written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using net.beltero.bsl.utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace net.beltero.CollectorManager
{
    public class TestResult
    {
        /// <summary>
        /// Grows for the life of the process; each JSON write serialises every entry collected so
        /// far.
        /// </summary>
        private static List<TestResultData> resultJson = new List<TestResultData>();
        /// <summary>
        /// -1 marks "not set"; WriteResult skips writing while either of these two is still -1.
        /// </summary>
        public static int currentStep = -1;
        public static int currentItem = -1;
        private static string _itemName = "none";
        private static string _stepName = "none";
        public static string Result = "";
        private static string _content = "-";
        public static string ImgFileName = "";
        public static long startTimestamp = 0;
        public static long endTimestamp = 0;
        /// <summary>
        /// Four pipe-separated integers (x, y, width, height) that TestResultData splits apart;
        /// they go into the text line as four separate columns.
        /// </summary>
        public static string scanAreaInfo = "0|0|0|0";
        public static string findAreaInfo = "0|0|0|0";
        public static double matchRatio = 0d;
        public static string conditionalBranch = "";
        public static int currentFunction = 0;
        /// <summary>
        /// Controls a single header line in the text file; once cleared, Reset does not turn it
        /// back on.
        /// </summary>
        public static bool bFirstRow = true;

        /// <summary>
        /// Blank or whitespace input is stored as "none", so readers never get null or empty.
        /// </summary>
        public static string ItemName
        {
            get
            {
                return _itemName;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    _itemName = "none";
                else
                    _itemName = value;
            }
        }

        public static string StepName
        {
            get
            {
                return _stepName;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    _stepName = "none";
                else
                    _stepName = value;
            }
        }

        /// <summary>
        /// Only null is replaced by "-"; an empty string is kept as given.
        /// </summary>
        public static string Content
        {
            get
            {
                return _content;
            }
            set
            {
                if (value == null)
                    _content = "-";
                else
                    _content = value;
            }
        }

        /// <summary>
        /// Leaves StepName and bFirstRow unchanged, so the step name carries over to following
        /// items and the header is not written again.
        /// </summary>
        public static void Reset()
        {
            currentStep = -1;
            currentItem = -1;
            ItemName = "none";
            Result = "";
            Content = "-";
            ImgFileName = "";
            startTimestamp = 0;
            endTimestamp = 0;
            scanAreaInfo = "0|0|0|0";
            findAreaInfo = "0|0|0|0";
            matchRatio = 0d;
            conditionalBranch = "";
            currentFunction = 0;
        }

        public static long GetCurrentTimeStampByUTC()
        {
            var time = (long) (DateTime.UtcNow.Subtract(CollectPageTime.UnixStandardStartTime)).TotalMilliseconds;
            return time;
        }

        /// <summary>
        /// Takes epoch milliseconds as a double and returns a UTC DateTime; WriteResult converts it
        /// to local time only to format the log.
        /// </summary>
        public static DateTime GetDateTime(double unixTimeStamp)
        {
            // Unix timestamp is milliseconds past epoch
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dateTime = dateTime.AddMilliseconds(unixTimeStamp);
            return dateTime;
        }

        /// <summary>
        /// Makes sure the directory, an empty text file and a JSON file holding an empty array
        /// exist. This gives readers valid JSON even if no result was ever written.
        /// </summary>
        public static void WriteUserStopData()
        {
            string dirResultPath = UserEnvironment.PAM_RESULT_DIR + "TestResultV3";
            DirectoryInfo info2 = new DirectoryInfo(dirResultPath);
            if (!info2.Exists)
                info2.Create();
            // AppendText creates the text file when it is missing; the empty using block just
            // closes the handle again.
            using (File.AppendText(dirResultPath + @"\" + "TestRunResult.txt"))
            { }

            string fileName = "TestRunResult.json";
            string emptyResult = "[]";
            try
            {
                if (!File.Exists(dirResultPath + "\\" + fileName))
                {
                    File.WriteAllText(dirResultPath + "\\" + fileName, emptyResult);
                }

                if (!File.Exists(dirResultPath + @"\" + "TestRunResult.txt"))
                { File.WriteAllText(dirResultPath + @"\" + "TestRunResult.txt", ""); }
            }
            catch (Exception ex)
            {
                Logger.Info("WriteUserStopData Exception : {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Instance method that writes the static list, overwriting the file each time; failures
        /// are only logged.
        /// </summary>
        public void WriteResultToJson(string resultPath)
        {
            string fileName = "TestRunResult.json";
            string output = JsonConvert.SerializeObject(resultJson);

            try
            {
                File.WriteAllText(resultPath + "\\" + fileName, output);
            }
            catch (Exception ex)
            {
                Logger.Info("WriteResultToJson Exception : {0}", ex.ToString());
            }
        }

        public static void WriteResult()
        {
            if (!ArgosRegistry.IsTestMode)
                return;
            
            // Both step and item must have been assigned, otherwise the call returns without
            // writing and also without calling Reset.
            if (currentStep == -1 || currentItem == -1)
                return;

            string dirResultPath = UserEnvironment.PAM_RESULT_DIR + "TestResultV3";
            DirectoryInfo info2 = new DirectoryInfo(dirResultPath);
            if (!info2.Exists)
                info2.Create();

            try
            {
                using (StreamWriter outputFile = File.AppendText(dirResultPath + @"\" + "TestRunResult.txt"))
                {

                    // The snapshot parses the area strings; a malformed one throws here before
                    // anything is written for this item, the catch logs it, and Reset still runs
                    // afterwards.
                    var resultData = TestResultData.GetTestResultData();
                    resultJson.Add(resultData);

                    var tResult = new TestResult();
                    tResult.WriteResultToJson(dirResultPath);

                    if (bFirstRow)
                    {
                        outputFile.WriteLine("Step|Item|ItemName|Result|Content|ImageFileName|startTimestamp|endTimestamp|scanAreaX|scanAreaY|scanAreaWidth|scanAreaHeight|findAreaX|findAreaY|findAreaWidth|findAreaHeight|matchRatio|ConditionalBranch|Function");
                        bFirstRow = false;
                    }

                    // The 13 values expand to the header's 19 columns, because each area string
                    // carries its own three separators: 11 + 4 + 4 = 19.
                    outputFile.WriteLine(string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|{12}",
                        currentStep, currentItem, ItemName, Result, Content, ImgFileName, startTimestamp, endTimestamp,
                        scanAreaInfo, findAreaInfo, matchRatio, conditionalBranch, currentFunction));
                    // Duration in seconds from the two millisecond stamps: start 1000 and end 3500
                    // log as 2.5 sec.
                    Logger.Info("Operation Time Check :: ({0} - {1} - {2}) : {3} sec / start : {4} , end : {5}", 
                        currentStep, currentItem, ItemName, TimeSpan.FromMilliseconds(endTimestamp - startTimestamp).TotalSeconds,
                        GetDateTime(startTimestamp).ToLocalTime().ToString("HH\\:mm\\:ss\\:fff"),
                        GetDateTime(endTimestamp).ToLocalTime().ToString("HH\\:mm\\:ss\\:fff")
                        );
                    outputFile.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Test Result WriteResult Exception : {0}", ex.Message);
            }

            Reset();
        }

        /// <summary>
        /// Appends "true" or "false" as one line; unlike the other writers it has no test-mode
        /// check and no catch, so I/O errors reach the caller.
        /// </summary>
        public static void WriteUploadResult(bool bUploadResult)
        {
            string uploadResult = "UploadResult.txt";
            string dirResultPath = UserEnvironment.PAM_RESULT_DIR + "TestResultV3";
            DirectoryInfo info2 = new DirectoryInfo(dirResultPath);
            if (!info2.Exists)
                info2.Create();
            using (StreamWriter outputFile = File.AppendText(dirResultPath + "\\" + uploadResult))
            {
                outputFile.WriteLine((bUploadResult.ToString()).ToLower());
                outputFile.Close();
            }

        }


        /// <summary>
        /// Overwrites the info file with a single JSON object such as {"result":true}.
        /// </summary>
        public static void WriteScenarioRunResult(bool IsSuccess)
        {

            if (!ArgosRegistry.IsTestMode)
                return;

            string dirResultPath = UserEnvironment.PAM_RESULT_DIR + "TestResultV3";
            DirectoryInfo info2 = new DirectoryInfo(dirResultPath);
            if (!info2.Exists)
                info2.Create();


            JObject joSuccess = new JObject();
            joSuccess.Add("result", IsSuccess);

            string fileName = "TestRunResultInfo.json";
            string output = JsonConvert.SerializeObject(joSuccess);

            try
            {
                File.WriteAllText(dirResultPath + "\\" + fileName, output);
            }
            catch (Exception ex)
            {
                Logger.Info("WriteScenarioRunResult Exception : {0}", ex.ToString());
            }
        }

    }
}
