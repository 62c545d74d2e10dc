/*
 * Runs a scenario's verification steps and system-call steps. VerifyRun turns item.verifyType into
 * a VerifyType and sends the item to a VerifyManager or TranCommandManager check; image checks go
 * through RunImageMatch and RunChangeImage, and variable comparisons go through CompareText.
 * SystemcallRun turns item.systemCallType into a SystemCallType; it closes popups, deletes files,
 * starts processes, or stops them through KillProcess. Both report through the shared fields
 * strFailedItem, bFailOperation and TestResult.Content. SystemcallRun then either calls
 * PrepareStopProcess, when bFailOperation is set, or sets the prevOperationResult system variable
 * to "success".
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using ScenarioEditorInfo;

using net.beltero.bsl.data;
using net.beltero.bsl.utils;
using net.beltero.bsl.webservice;
using net.beltero.CollectorManager;
using net.beltero.selenium;
using net.beltero.selenium.command;
using net.beltero.selenium.query;
using net.beltero.selenium.TransactionCommand;
using net.beltero.Verification;
using static net.beltero.Verification.CheckDocument;
using static net.beltero.Verification.CheckPopupWIndow;
using net.beltero.Verification.Comparison;
using net.beltero.Verification.VerifyVIewer;
using net.beltero.WinApis;
using RestApiClient.Retrofit;

using net.beltero.selenium.util;
using System.IO.Ports;
using net.beltero.CameraScenarioRunner.Zoom;
using MirelorUxRobot.UtilsBSL;
using MirelorUxRobot.WebserviceClientBSL;
using net.beltero.debugReport;
using static net.beltero.ServiceMeasure.UserVariableExtends;
using PerfReporting;
using PamStatusReporting;
using net.beltero.CameraScenarioRunner.Camera;
using net.beltero.selenium.TransactionCommand.Util;

namespace net.beltero.ServiceMeasure
{
    public partial class ScenarioRun : IDisposable
    {
        /// <summary>
        /// Returns true unless the chosen check reports failure or throws, because bRet starts true
        /// and each case only ever lowers it. strFailedItem collects the failure text that the
        /// finally block copies into TestResult.Content. The finally block always calls StopVerify
        /// on the per-call VerifyManager. On failure it also sets the shared bFailOperation flag.
        /// </summary>
        private bool VerifyRun(ScenarioItem item, TranCommandManager runTran)
        {
            bool bRet = true;
            // Recomputed for every verify item. It is true only when the run needs process-name
            // changes and the current item was not recorded as "Web". The TextMatch, ImageMatch
            // and ChangeImage paths read it when they decide whether to replace a browser process
            // name with BrowserProcessName.
            bChangeProcessName = bNeedChangeProcessName && !currItem.recordType.Equals("Web");
            var verifyMgr = new VerifyManager();

            Logger.Info("Transaction Log - StepNo : {0}, Desc : {1}", (currStep.index).ToString(), item.description);
            Logger.Info("Transaction Log - StartVeirfyAction : {0}, TimeOut: {1}", item.verifyType, item.timeOut);

            try
            {
                // Cleared first so that the finally block cannot copy a message left over from an
                // earlier item into TestResult.Content.
                strFailedItem = "";

                // The parse runs before the emptiness check below. A null or empty verifyType, or
                // an unknown name, therefore throws here and ends in the general catch with a
                // false result and a logged exception.
                VerifyType vType = (VerifyType)Enum.Parse(typeof(ScenarioEditorInfo.VerifyType), item.verifyType);
                // isBeforeItemAppType is updated for every verify type except ChangeImage. It is
                // true when the current item's record type is anything other than "Web".
                if (vType != VerifyType.ChangeImage)
                {
                    isBeforeItemAppType = !"Web".Equals(currItem.recordType);
                }

                // A zero timeout is only logged. The value still goes unchanged to whichever check
                // runs.
                if (item.timeOut == 0)
                {
                    Logger.Info("verification Timeout value is 0!!! ");
                }

                if (!string.IsNullOrEmpty(item.verifyType))
                {
                    switch (vType)
                    {
                        case VerifyType.ComponentDownload:

                            Logger.Info("Transaction Log - Verify Component");

                            // When the component is missing, the case sets only the message and
                            // leaves the switch.
                            if (item.component == null)
                            {
                                Logger.Info("componentDownload is null");
                                strFailedItem = "componentDownload  is null";
                                break;
                            }
                            // The URL is written as the result content before the check. A success
                            // keeps it there, while a failure has it replaced by strFailedItem in
                            // the finally block.
                            TestResult.Content = item.component.URL;

                            if (verifyMgr.CheckComponentCompleted(item.component.URL, item.timeOut))
                            {
                                Logger.Info("componentDownload Success : {0}", item.component.URL);
                            }
                            else
                            {
                                Logger.Info("componentDownload Failed : {0}", item.component.URL);
                                bRet = false;
                                strFailedItem = string.Format("{0} Failed:", VerifyType.ComponentDownload.GetStringValue()) + item.component.URL;
                            }
                            break;
                        case VerifyType.ImageMatch:
                            Logger.Info("Transaction Log - Verify ImageMatch");

                            if (RunImageMatch(verifyMgr, item, "ImageMatch") == true)
                            {
                                Logger.Info("ImageMatch Success");
                            }
                            else
                            {
                                Logger.Info("ImageMatch Failed");
                                bRet = false;
                            }
                            break;
                        case VerifyType.Document:
                            Logger.Info("Transaction Log - Verify Document");
                            // CheckDocumentDone gets the JavaScript completeness check from
                            // runTran as a delegate, plus the browser type, and waits up to
                            // item.timeOut.
                            if (verifyMgr.CheckDocumentDone(item.timeOut, runTran.CheckDocumentCompleteByJS, browserType))
                            {
                                // The shared document-complete flag is reset only after a
                                // successful check. On this success path strFailedItem holds a
                                // "Succeed" text, but the finally block copies it only when bRet
                                // is false.
                                CollectBrowserEvent.IsDocumentComplete = false;
                                Logger.Info("Check Document COmplete!!");
                                strFailedItem = string.Format("{0} Succeed", VerifyType.Document.GetStringValue());
                            }
                            else
                            {
                                Logger.Info("Check Document  Failed!!");
                                bRet = false;
                                strFailedItem = string.Format("{0} Failed", VerifyType.Document.GetStringValue());
                            }
                            // Runs after both outcomes above, so a recorded navigation error turns
                            // even a successful document check into a failure. The message then
                            // carries the error code and the text that getHttpErrorContent returns
                            // for it.
                            if (CollectBrowserEvent.IsNavigateError)
                            {
                                Logger.Info("Check Document  Failed!! Navigate Error!! : {0}", CollectBrowserEvent.NavigateErrorCode);
                                bRet = false;
                                strFailedItem = string.Format("{0} Failed Navigate Error ({1})::{2}", VerifyType.Document.GetStringValue(), CollectBrowserEvent.NavigateErrorCode, CollectBrowserEvent.getHttpErrorContent(CollectBrowserEvent.NavigateErrorCode));
                            }
                            break;
                        case VerifyType.Frame:
                            Logger.Info("Transaction Log - Verify Frame");

                            if (item.frame == null)
                            {
                                Logger.Error("Frame is null");
                                strFailedItem = "Frame is null";
                                break;
                            }

                            // CheckUrlCompleted answers with an integer code, read below as 1
                            // success, 0 not completed, -1 bad regular expression and -2 null
                            // value.
                            int result = verifyMgr.CheckUrlCompleted(item.frame.URL, item.timeOut);

                            if (result == 1)
                            {
                                Logger.Info("Check Url Succes!! : {0}", item.frame.URL);
                            }
                            else if (result == 0)
                            {
                                Logger.Info("Check Url Failed!! : {0}", item.frame.URL);
                                bRet = false;
                                strFailedItem = "CheckUrlFailed:" + item.frame.URL;
                            }
                            else if (result == -1)
                            {
                                bRet = false;
                                strFailedItem = "CheckUrl_Regex_Express_is_Error:" + item.frame.URL;
                                Logger.Info(strFailedItem);
                            }
                            else if (result == -2)
                            {
                                bRet = false;
                                strFailedItem = "CheckUrl Value is Null";
                                Logger.Info(strFailedItem);
                            }
                            else
                            {
                                bRet = false;
                            }
                            break;
                        case VerifyType.WaitingPopup:
                            Logger.Info("Transaction Log - Verify WaitingPopup");

                            if (item.watingPopup == null)
                            {
                                Logger.Error("watingPopup is null");
                                strFailedItem = "watingPopup is null";
                                break;
                            }


                            // User variables are replaced in both the title and the URL before the
                            // popup search, and the logs below show the replaced values.
                            string title = GetUserVariableAppliedString(item.watingPopup.title);
                            string url = GetUserVariableAppliedString(item.watingPopup.URL);

                            bool bSearchPopup = false;
                            try
                            {
                                // Clears TranSelectWindow's list of failed titles before each
                                // popup search.
                                TranSelectWindow.SetFailTitleListClear();
                                if (!string.IsNullOrWhiteSpace(url) && (url.StartsWith("http://") || url.StartsWith("https://")))
                                {
                                    Logger.Info("URL is http");
                                    bSearchPopup = verifyMgr.CheckPopup(runTran.TranWaitPopupWindow, title, url, item.timeOut);
                                }
                                else
                                {
                                    Logger.Info("ActiveX is Checked");
                                    bSearchPopup = verifyMgr.CheckActiveX(item.watingPopup.URL, title, url, item.timeOut);
                                }
                            }
                            finally
                            {
                                // Sits in a finally block so the result is logged even when the
                                // search throws. In that case bSearchPopup is still false, so bRet
                                // and the message are set before the exception reaches the outer
                                // catch.
                                if (bSearchPopup == true)
                                {
                                    Logger.Info("Check WaitingPopup Succes!! - {0} / {1}", title, url);
                                }
                                else
                                {
                                    Logger.Info("Check WaitingPopup Failed!! : {0} / {1}", title, url);
                                    bRet = false;
                                    strFailedItem = string.Format("{0} Failed!!, Failed to find Popup", VerifyType.WaitingPopup.GetStringValue());
                                }
                            }
                            break;
                        case VerifyType.TextMatch:

                            Logger.Info("Transaction Log - TextMatch");

                            // An empty search text fails the step before any image is read.
                            if (string.IsNullOrEmpty(item.imageMatch.text))
                            {
                                strFailedItem = "TextMatch : text is Null";
                                bRet = false;
                                break;
                            }

                            // The compare image is looked up by file name only, because
                            // Path.GetFileName drops the folder part. The using block disposes the
                            // bitmap after the OCR check.
                            using (Bitmap searchImage = imageServer.ReadCompareImage(Path.GetFileName(item.imageMatch.cropImageFileName)))
                            {
                                try
                                {
                                    // In Android OCR test mode, with a working directory set, the
                                    // folder part of the crop path is swapped for
                                    // uixRobotImagePath plus "\Bitmap". For example,
                                    // "C:\x\crop1.bmp" has its last backslash at 4, so it becomes
                                    // uixRobotImagePath + "\Bitmap\crop1.bmp". A name with no
                                    // backslash, or one starting with a backslash, is left as it
                                    // is. The item itself is changed, and this happens after
                                    // searchImage was already loaded.
                                    if(bAndroidOcrtest)
                                    {
                                        Logger.Info("from =========> {0}", item.imageMatch.cropImageFileName);
                                        if(!string.IsNullOrWhiteSpace(workingDirectory))
                                        {
                                            int firstIndex = item.imageMatch.cropImageFileName.LastIndexOf("\\");
                                            if (firstIndex > 0)
                                            {
                                                item.imageMatch.cropImageFileName = uixRobotImagePath + "\\Bitmap" + item.imageMatch.cropImageFileName.Substring(firstIndex);
                                            }
                                            Logger.Info("to =========> {0}", item.imageMatch.cropImageFileName);
                                        }
                                    }
                                    String processName1 = GetUserVariableAppliedString(item.imageMatch.processName, false);
                                    // The process name has variables replaced and is passed
                                    // through TrimExtension before the browser check. It then
                                    // becomes BrowserProcessName when it names one of the browsers
                                    // listed in CheckBrowserProcessName.
                                    String processName = TrimExtension(processName1);
                                    String title1 = GetUserVariableAppliedString(item.imageMatch.title, false);
                                    if (bChangeProcessName && CheckBrowserProcessName(processName))
                                    {
                                        processName = BrowserProcessName;
                                        Logger.Info("Change ProcessName Because of Other Browser Using : {0}", processName);
                                    }

                                    // The OCR settings are copied from the item. Only the text to
                                    // find gets user-variable replacement.
                                    OcrOption ocrOption = new OcrOption();
                                    ocrOption.filterOption = item.imageMatch.ocrFilterOptionToString;
                                    ocrOption.findText = GetUserVariableAppliedString(item.imageMatch.text, false);
                                    ocrOption.ocrLanguage = item.imageMatch.ocrLang;
                                    ocrOption.ocrLibrary = item.imageMatch.ocrLib;
                                    ocrOption.ocrLocation = item.imageMatch.ocrLocation;
                                    ocrOption.languageHintJson = item.imageMatch.googleOcrLanguageHintJson;

                                    // Timeouts above 60000 are lowered to 60000 unless ocrLib
                                    // names OcrLibType.Uix_Robot. For example, a timeout of 90000
                                    // with an empty ocrLib becomes 60000, while the same timeout
                                    // with the Uix_Robot library stays 90000.
                                    int timeout = item.timeOut;
                                    if (timeout > 60000)
                                    {
                                        if (!string.IsNullOrWhiteSpace(item.imageMatch.ocrLib) && item.imageMatch.ocrLib.Equals(OcrLibType.Uix_Robot.ToString()))
                                        {
                                        }
                                        else
                                        {
                                            timeout = 60000;
                                            Logger.Info("The available timeout value has been exceeded. The value changes to: {0} -> {1}" ,item.timeOut,timeout);
                                        }                                        
                                    }

                                    // Gives the Google key path with variables and environment
                                    // variables expanded, and places a relative path under
                                    // workingDirectory.
                                    string googleOcrKeyFilePath = GetGoogleOcrKeyFilePath(item.imageMatch.googleVisionApiKeyFilePath);

                                    OcrLibType ocrLibType;
                                    // The TryParse result is ignored, so an empty or unknown
                                    // library name leaves ocrLibType at the enum's default value.
                                    Enum.TryParse(item.imageMatch.ocrLib, out ocrLibType);

                                    // The OCR check's answer becomes the step result directly. It
                                    // can also write its own failure text into strFailedItem
                                    // through the ref parameter.
                                    bRet = verifyMgr.CheckTextMatch(item.imageMatch.searchLocation, searchImage, timeout, item.imageMatch.similarity,
                                        nCaptureMode, currStep.index, currItem.index, ref strFailedItem, ocrOption, item.imageMatch.magnificationRatio,
                                        item.imageMatch.highLow, processName, title1,
                                        item.imageMatch.googleOcrLanguageHintJson, currTestrunFolderName, item.imageMatch.isNewGoogleOcr,
                                        googleOcrKeyFilePath, item.imageMatch.isNewOcrVersion, item.imageMatch.isUseWindowOCR, 
                                        item.imageMatch.uixRobotOcrModelUpdate == 1, item.imageMatch.uixRobotOcrModelPath, ocrLibType, imageServer);
                                }
                                catch (Exception ex)
                                {
                                    // On an exception, the exception message becomes both the
                                    // failure text and the result content.
                                    Logger.Info("TranOcrText TextMatch Exception : {0}", ex.ToString());
                                    bRet = false;
                                    strFailedItem = ex.Message;
                                    TestResult.Content = strFailedItem;
                                }
                            }

                            break;

                        case VerifyType.CompareVariable:
                            Logger.Info("Transaction Log - CompareVariable");

                            // A null list fails the step, but an empty list never enters the loop,
                            // so bRet stays true.
                            if (item.compareText.compareTextValues == null)
                            {
                                strFailedItem = "CompareVariable : CompareVariable is Null";
                                bRet = false;
                                break;
                            }

                            string compareStr = "";
                            try
                            {
                                bool bRetCv = true;
                                bool bFirstVal = true;
                                // The comparisons are combined strictly left to right with no
                                // precedence. The first one is always evaluated. A later one
                                // joined by "or" is skipped while the running result is true, and
                                // one joined by "and" is skipped while it is false. Otherwise it
                                // is evaluated and replaces the result. For "A or B and C" with A
                                // true, B is skipped and C is evaluated, so the result equals (A
                                // or B) and C. The operator words are matched in any letter case.
                                foreach (CompareTextValue compareValue in item.compareText.compareTextValues)
                                {
                                    string strVariableA = GetUserVariableAppliedString(compareValue.leftValue.VariableText, false);
                                    string strVariableB = GetUserVariableAppliedString(compareValue.rightValue.VariableText, false);
                                    string operatorString = compareValue.logicalOperator;

                                    if (!bFirstVal && !string.IsNullOrWhiteSpace(compareValue.relationalOperator))
                                    {
                                        if (compareValue.relationalOperator.ToLower().Equals("or") && bRetCv == true)
                                        {
                                            bRet = true;
                                            // A skipped comparison does not change bRetCv, so the
                                            // carried value decides how the next relational
                                            // operator is handled.
                                            continue;
                                        }

                                        if (compareValue.relationalOperator.ToLower().Equals("and") && bRetCv == false)
                                        {
                                            bRet = false;
                                            bFailOperation = true;
                                            continue;
                                        }
                                    }

                                    // bRet, bFailOperation and the result text all follow the most
                                    // recently evaluated comparison. For example, "5 > 3" is
                                    // recorded as "5 > 3 ? True".
                                    bRetCv = CompareText(operatorString, strVariableA, strVariableB);
                                    compareStr = string.Format("{0} {1} {2} ? {3}", strVariableA, operatorString, strVariableB, bRetCv);

                                    Logger.Info("Compare Text !! : {0} // {1}", compareStr, compareValue.relationalOperator);

                                    bRet = bRetCv;
                                    bFailOperation = !bRetCv;
                                    bFirstVal = false;
                                    TestResult.Content = strFailedItem = compareStr;
                                }
                            }
                            catch (Exception ex)
                            {
                                // The exception is only logged. strFailedItem still holds the last
                                // comparison text, if any, and that text is what the finally block
                                // reports.
                                Logger.Info("CompareVariable Exception : {0}", ex.ToString());
                                bRet = false;
                            }
                            break;
                        case VerifyType.ChangeImage:
                            Logger.Info("Transaction Log - Verify ChangeImage");

                            // The label "ImageMatch" is passed, so ChangeImage's null-setting
                            // message names ImageMatch.
                            if (RunChangeImage(verifyMgr, item, "ImageMatch") == true)
                            {
                                Logger.Info("ChangeImage Verify Success");
                            }
                            else
                            {
                                Logger.Info("ChangeImage Verify Failed");
                                bRet = false;
                            }
                            break;
                        case VerifyType.WaitingHtml:
                            Logger.Info("Transaction Log - Verify WaitingHtml");

                            // A missing HTML action fails the step with its own message.
                            if (item.htmlAction == null)
                            {
                                strFailedItem = "setAction is null";
                                bRet = false;
                                break;
                            }
                            Logger.Info($"Transaction Log - FindElement :: AttName[{ item.htmlAction.attName}], AttValue[{ item.htmlAction.attValue}], Action[{ item.htmlAction.actionType}]");

                            string frameName = GetUserVariableAppliedString(item.htmlAction.frameName, false);
                            string tagName = GetUserVariableAppliedString(item.htmlAction.tagName, false);
                            // attName is the only locator field used without user-variable
                            // replacement.
                            string attName = item.htmlAction.attName;
                            string attValue = GetUserVariableAppliedString(item.htmlAction.attValue, false);

                            string elementText = GetUserVariableAppliedString(item.htmlAction.waitElementText, false);

                            // An XPath find type, matched in any letter case, overrides the
                            // attribute locator. attName becomes "xpath", or "css" when xPathType
                            // is XPath2, and attValue is taken from the replaced xPath field
                            // instead.
                            if (!string.IsNullOrWhiteSpace(item.htmlAction.findType))
                            {
                                if (item.htmlAction.findType.ToLower().Equals(FindElementFindType.XPath.ToString().ToLower()))
                                {
                                    attName = "xpath";
                                    if (!string.IsNullOrWhiteSpace(item.htmlAction.xPathType))
                                    {
                                        if (item.htmlAction.xPathType.ToLower().Equals(FindElementXPathType.XPath2.ToString().ToLower()))
                                        {
                                            attName = "css";
                                        }
                                    }

                                    attValue = GetUserVariableAppliedString(item.htmlAction.xPath, false);
                                }
                            }

                            // TranWaitingElement waits up to item.timeOut for the element to meet
                            // expectedConditions. It can use waitElementBool and the replaced
                            // element text, and can write strFailedItem through ref.
                            if (runTran.TranWaitingElement(frameName, tagName, attName, attValue, item.htmlAction.expectedConditions, ref strFailedItem, item.htmlAction.waitElementBool, elementText, item.timeOut) == true)
                            {
                                Logger.Info("WaitingHtml Verify Success");
                            }
                            else
                            {
                                Logger.Info("WaitingHtml Verify Failed");
                                bRet = false;
                            }

                            break;
                    }
                }
            }
            catch (ThreadInterruptedException)
            {
                // Thread interruption and abort end the check as failed without logging. The
                // runtime raises a ThreadAbortException again after its catch block, so in that
                // case the return below is not reached.
                bRet = false;
            }
            catch (ThreadAbortException)
            {
                bRet = false;
            }
            catch (Exception ex)
            {
                bRet = false;
                Logger.Info("VerifyRun Exception!!!!!  : {0}", ex.ToString());
            }
            finally
            {
                // Stops the per-call verifier on every path, including exceptions.
                verifyMgr.StopVerify();

                if (bRet == false)
                {
                    Logger.Info("VerifyFail - {0}", strFailedItem);
                    // Any failed verification raises the shared bFailOperation flag.
                    // TestResult.Content is replaced only when a failure message exists.
                    bFailOperation = true;

                    if (!string.IsNullOrEmpty(strFailedItem))
                    {
                        TestResult.Content = strFailedItem;
                    }
                }
            }

            return bRet;
        }

        /// <summary>The Google Vision key file path of an OCR item (TextMatch, ReadImageText), its variables and environment variables expanded.</summary>
        private string GetGoogleOcrKeyFilePath(string path)
        {
            // User variables are replaced first, and then %NAME% environment references are
            // expanded.
            string googleOcrKeyFilePath = GetUserVariableAppliedString(path, false);
            googleOcrKeyFilePath = Environment.ExpandEnvironmentVariables(googleOcrKeyFilePath);
            // A path without a colon is treated as relative and joined to workingDirectory with
            // exactly one backslash. Both "D:\work" and "D:\work\" with "keys\g.json" give
            // "D:\work\keys\g.json", while "C:\k.json" is returned unchanged.
            if (!string.IsNullOrWhiteSpace(workingDirectory) && !googleOcrKeyFilePath.Contains(":"))
            {
                googleOcrKeyFilePath = workingDirectory + (workingDirectory.EndsWith("\\") ? "" : "\\") + googleOcrKeyFilePath;
            }
            return googleOcrKeyFilePath;
        }

        /// <summary>
        /// Applies one comparison operator to two strings and returns false for an unknown operator
        /// or on any exception. "==" and "!=" use case-sensitive string equality. The ordering
        /// operators compare only when both sides parse as double and otherwise return false. As a
        /// result, "abc" &gt; "1" and "abc" &lt;= "1" are both false, and "10" &gt; "9" is true
        /// numerically.
        /// </summary>
        private bool CompareText(string operatorString, string VariableA, string VariableB)
        {
            double nL = 0.0;
            double nR = 0.0;
            bool bRetCv = false;
            try
            {
                switch (operatorString)
                {
                    case "==":
                        bRetCv = VariableA.Equals(VariableB);
                        break;
                    case "!=":
                        bRetCv = !VariableA.Equals(VariableB);
                        break;
                    case ">":
                        if (double.TryParse(VariableA, out nL) && double.TryParse(VariableB, out nR))
                        {
                            bRetCv = nL > nR;
                        }
                        break;
                    case ">=":
                        if (double.TryParse(VariableA, out nL) && double.TryParse(VariableB, out nR))
                        {
                            bRetCv = nL >= nR;
                        }
                        break;
                    case "<":
                        if (double.TryParse(VariableA, out nL) && double.TryParse(VariableB, out nR))
                        {
                            bRetCv = nL < nR;
                        }
                        break;
                    case "<=":
                        if (double.TryParse(VariableA, out nL) && double.TryParse(VariableB, out nR))
                        {
                            bRetCv = nL <= nR;
                        }
                        break;
                    case "*=":
                        // "*=" matches through StringCompareUtil's wildcard comparison, and "!*"
                        // below is its negation.
                        StringCompareUtil scu1 = new StringCompareUtil();
                        bRetCv = scu1.TextCompareWithWildcard(VariableA, VariableB);
                        break;
                    case "!*":
                        StringCompareUtil scu2 = new StringCompareUtil();
                        bRetCv = !scu2.TextCompareWithWildcard(VariableA, VariableB);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A null first value makes Equals throw. That exception is caught here, so the
                // comparison returns false.
                Logger.Info("CompareText Exception!!  : {0}", ex.ToString());
            }
            return bRetCv;
        }

        /// <summary>
        /// Lower-cases the name and accepts four browser or agent process names. Callers pass the
        /// result of TrimExtension, so the name is compared without its extension.
        /// </summary>
        private static bool CheckBrowserProcessName(String processName)
        {
            processName = processName.ToLower();
            if (processName.Equals("iexplore")) return true;
            if (processName.Equals("chrome")) return true;
            if (processName.Equals("argosrpauxrobotagent.v3")) return true;
            if (processName.Equals("msedge")) return true;

            return false;
        }

        /// <summary>
        /// Checks that the item has image-match settings and a crop file, then loads that image and
        /// rejects a null bitmap or one with an undefined pixel format. It resolves the process
        /// name and title in the same way as the TextMatch path. The final answer comes from
        /// CheckCompareImageCompleted, which can also update strFailedItem and
        /// verifyImageCaptureTime through ref.
        /// </summary>
        private bool RunImageMatch(VerifyManager verifyMgr, ScenarioItem item, string verifyTypeName)
        {
            if (item.imageMatch == null)
            {
                Logger.Error("{0} is null", verifyTypeName);
                strFailedItem = string.Format("{0} is null", verifyTypeName);
                return false;
            }

            if (string.IsNullOrEmpty(item.imageMatch.cropImageFileName))
            {
                strFailedItem = string.Format("{0} : Clipping image is not set.", verifyTypeName);
                return false;
            }

            using (Bitmap searchImage = (Bitmap)imageServer.ReadCompareImage(Path.GetFileName(item.imageMatch.cropImageFileName)))
            {
                if (searchImage == null || searchImage.PixelFormat == System.Drawing.Imaging.PixelFormat.Undefined)
                {
                    strFailedItem = "SearchImage is Null";
                    Logger.Info("VerifyType.ImageMatch  SearchImage is Null");
                    return false;
                }
                // Rewrites the item's crop path for Android OCR test mode, in the same way as the
                // TextMatch path. This happens after the image has been loaded.
                if (bAndroidOcrtest)
                {
                    Logger.Info("from =========> {0}", item.imageMatch.cropImageFileName);
                    if (!string.IsNullOrWhiteSpace(workingDirectory))
                    {
                        int firstIndex = item.imageMatch.cropImageFileName.LastIndexOf("\\");
                        if (firstIndex > 0)
                        {
                            item.imageMatch.cropImageFileName = uixRobotImagePath + "\\Bitmap" + item.imageMatch.cropImageFileName.Substring(firstIndex);
                        }
                        Logger.Info("to =========> {0}", item.imageMatch.cropImageFileName);
                    }
                }
                string processName1 = GetUserVariableAppliedString(item.imageMatch.processName, false);
                string processName = TrimExtension(processName1);
                string title = GetUserVariableAppliedString(item.imageMatch.title, false);

                if (bChangeProcessName && CheckBrowserProcessName(processName))
                {
                    processName = BrowserProcessName;

                    Logger.Info("Change ProcessName Because of Other Browser Using : {0}", processName);
                }

                bool isDTI = item.imageMatch.isDTI;
                bool isDPIRequired = item.imageMatch.isDPIRequired;
                bool isNewVerifyVersion = item.imageMatch.isNewVerifyVersion;

                // The three item flags are packed into a DataSet of nullable booleans for the
                // image comparison call.
                DataSet<bool?, bool?, bool?> dataSet=new DataSet<bool?, bool?, bool?>(new bool?(isDTI), new bool?(isDPIRequired), new bool?(isNewVerifyVersion));

                return verifyMgr.CheckCompareImageCompleted(item.imageMatch.searchLocation, searchImage, item.timeOut, item.imageMatch.similarity,
                    nCaptureMode, currStep.index, currItem.index, ref strFailedItem, ref verifyImageCaptureTime, item.imageMatch.highLow, processName, title, currTestrunFolderName, dataSet);
            }
        }

        /// <summary>
        /// Like RunImageMatch, but the crop image is required only when useBaseImage is set, so
        /// without a base image the loaded bitmap may be null. It waits the item's before-delay and
        /// passes the change area, fixed time and wait flag to CheckChangeImage. An exception is
        /// logged by message only and gives false.
        /// </summary>
        private bool RunChangeImage(VerifyManager verifyMgr, ScenarioItem item, string verifyTypeName)
        {
            if (item.imageMatch == null)
            {
                Logger.Error("{0} is null", verifyTypeName);
                strFailedItem = string.Format("{0} is null", verifyTypeName);
                return false;
            }

            if (item.imageMatch.useBaseImage && string.IsNullOrEmpty(item.imageMatch.cropImageFileName))
            {
                strFailedItem = string.Format("{0} : Clipping image is not set.", VerifyType.ChangeImage.GetStringValue());
                return false;
            }
            // The int is compared with 0.01, so any delay of 1 or more sleeps and zero or a
            // negative delay skips the sleep.
            int delay_time = GetBeforeDelayTime(item);
            if (delay_time > 0.01)
            {
                Logger.Info("Delay time before start : {0} ", delay_time);
                Thread.Sleep(delay_time);
            }


            try
            {
                using (Bitmap searchImage = (Bitmap)imageServer.ReadCompareImage(Path.GetFileName(item.imageMatch.cropImageFileName)))
                {
                    Logger.Info("RunChangeImage useBaseImage? : {0}", item.imageMatch.useBaseImage);
                    if (item.imageMatch.useBaseImage)
                    {
                        // The bitmap is checked only when a base image is used.
                        if (searchImage == null || searchImage.PixelFormat == System.Drawing.Imaging.PixelFormat.Undefined)
                        {
                            strFailedItem = "SearchImage is Null";
                            Logger.Info("VerifyType.ChangeImage  SearchImage is Null");
                            return false;
                        }
                    }

                    if (bAndroidOcrtest)
                    {
                        Logger.Info("from =========> {0}", item.imageMatch.cropImageFileName);
                        if (!string.IsNullOrWhiteSpace(workingDirectory))
                        {
                            int firstIndex = item.imageMatch.cropImageFileName.LastIndexOf("\\");
                            if (firstIndex > 0)
                            {
                                item.imageMatch.cropImageFileName = uixRobotImagePath + "\\Bitmap" + item.imageMatch.cropImageFileName.Substring(firstIndex);
                            }
                            Logger.Info("to =========> {0}", item.imageMatch.cropImageFileName);
                        }
                    }

                    string processName1 = GetUserVariableAppliedString(item.imageMatch.processName, false);
                    string processName = TrimExtension(processName1);
                    string title = GetUserVariableAppliedString(item.imageMatch.title, false);

                    if (bChangeProcessName && CheckBrowserProcessName(processName))
                    {
                        processName = BrowserProcessName;

                        Logger.Info("Change ProcessName Because of Other Browser Using : {0}", processName);
                    }

                    // A positive FixTimeDouble wins, and otherwise FixTime is used. For example,
                    // 1.5 gives 1.5, while 0 falls back to FixTime.
                    double fixTime = (item.imageMatch.FixTimeDouble > 0) ? item.imageMatch.FixTimeDouble : item.imageMatch.FixTime;

                    bool isDTI = item.imageMatch.isDTI;
                    bool isDPIRequired = item.imageMatch.isDPIRequired;

                    // Only two flags are packed here, because ChangeImage has no
                    // new-verify-version option.
                    DataSet<bool?, bool?>dataSet=new DataSet<bool?, bool?>(new bool?(isDTI), new bool?(isDPIRequired));

                    return verifyMgr.CheckChangeImage(item.imageMatch.searchLocation, searchImage, item.imageMatch.changeImageLocation, fixTime, item.imageMatch.useBaseImage, item.timeOut,
                    item.imageMatch.similarity, nCaptureMode, currStep.index, currItem.index, item.imageMatch.isWaitChangeArea, ref strFailedItem, ref verifyImageCaptureTime, item.imageMatch.highLow, processName, title, testRunFolderName, dataSet);
                }
            }
            catch (Exception ex)
            {
                // strFailedItem is not set on this path, so VerifyRun reports whatever message it
                // already held.
                Logger.Info("RunChange Image Eception : {0}", ex.Message);
            }
            
            return false;
        }
        /// <summary>
        /// Returns true unless the shared bFailOperation flag is set once the call has run. This
        /// method only ever sets that flag to true, so a value raised by an earlier step also
        /// counts as a failure here. A system-call type that cannot be parsed is passed to
        /// SetNotAvailable and rethrown to the caller.
        /// </summary>
        private bool SystemcallRun(ScenarioItem item, TranCommandManager runTran)
        {
            bool bFail = false;

            strFailedItem = "";

            SystemCallType sType;
            try
            {
                // Parsing comes before the emptiness check, so an empty or null type throws here
                // rather than skipping the switch.
                sType = (SystemCallType)Enum.Parse(typeof(ScenarioEditorInfo.SystemCallType), item.systemCallType);
            }
            catch (Exception e)
            {
                SetNotAvailable(currItem.systemCallType, e);
                throw e;
            }

            if (!string.IsNullOrEmpty(item.systemCallType))
            {
                switch (sType)
                {
                    case SystemCallType.ClosePopup:

                        Logger.Info("Transaction Log - SystemCall ClosePopup");

                        // Closing popups is delegated entirely to runTran and cannot fail the step
                        // from here.
                        runTran.TranClosePopup();

                        Logger.Info("ClosePopup Done");
                        break;
                    case SystemCallType.DeleteFile:

                        Logger.Info("Transaction Log - SystemCall DeleteFile");

                        if (item.deleteFile == null)
                        {
                            Logger.Error("deleteFile is null");
                            strFailedItem = "deleteFile is null";
                            break;
                        }

                        // User variables are replaced, and a path without a colon is placed under
                        // workingDirectory, as for the Google key path.
                        string filePath = GetUserVariableAppliedString(item.deleteFile.filePath, false);
                        if (!string.IsNullOrWhiteSpace(workingDirectory) && !filePath.Contains(":"))
                        {
                            filePath = workingDirectory + (workingDirectory.EndsWith("\\") ? "" : "\\") + filePath;
                        }

                        // A blank path ends the case without a failure.
                        if (string.IsNullOrWhiteSpace(filePath))
                        {
                            break;
                        }

                        // An existing exact path is deleted directly. Only an IOException is
                        // handled; it raises the failure flag and records its message, and any
                        // other exception leaves the method.
                        if (File.Exists(filePath))
                        {
                            try
                            {
                                File.Delete(filePath);
                            }
                            catch (IOException ex)
                            {
                                Logger.Error("SystemCall DeleteFile Exception!!!! : {0}", ex.Message);
                                bFailOperation = true;
                                TestResult.Content = string.Format("{0} is Exception : {1}", SystemCallType.DeleteFile.GetStringValue(), ex.Message);
                            }
                        }
                        else
                        {
                            // A path containing "*" is split at its last backslash into a folder
                            // and a search pattern. For example, "C:\logs\*.txt" splits at index 7
                            // into "C:\logs" and "*.txt". GetFiles matches the pattern in that
                            // folder only.
                            if (filePath.Contains("*"))
                            {
                                int length = filePath.LastIndexOf("\\");
                                String fileTempPath = filePath.Substring(0, length);
                                String fileDeleteName = filePath.Substring((length + 1));

                                // An empty folder part, a missing folder or an empty pattern fails
                                // the step.
                                if (string.IsNullOrWhiteSpace(fileTempPath) || !Directory.Exists(fileTempPath) || string.IsNullOrWhiteSpace(fileDeleteName))
                                {
                                    bFailOperation = true;
                                    TestResult.Content = string.Format("{0} is Failed.  Invalid value. : {1}", SystemCallType.DeleteFile.GetStringValue(), filePath);
                                    break;
                                }

                                String[] files = System.IO.Directory.GetFiles(fileTempPath, fileDeleteName);
                                if (files == null || files.Length == 0)
                                {
                                    bFailOperation = true;
                                    TestResult.Content = string.Format("{0} is Failed.  File is None", SystemCallType.DeleteFile.GetStringValue());
                                    break;
                                }

                                // Each file is tried in turn. A failed delete raises the flag and
                                // overwrites the result content, but the loop keeps going, and the
                                // counts are logged at the end.
                                int iCnt = 0, iFailCnt = 0;
                                foreach (String file in files)
                                {
                                    try
                                    {
                                        File.Delete(file);
                                        iCnt++;
                                        Logger.Info("Delete File :: {0}", file);
                                    }
                                    catch (IOException ex)
                                    {
                                        Logger.Error("SystemCall DeleteFile Exception!!!! : {0}", ex.Message);
                                        bFailOperation = true;
                                        TestResult.Content = string.Format("{0} is Exception : {1}", SystemCallType.DeleteFile.GetStringValue(), ex.Message);
                                        iFailCnt++;
                                    }
                                }
                                Logger.Info("Delete File Result :: Delete Successed({0}), Failed({1})", iCnt, iFailCnt);
                            }
                            else
                            {
                                // A path that neither exists nor contains a wildcard fails the
                                // step.
                                bFailOperation = true;
                                TestResult.Content = string.Format("{0} is Failed.  File is None", SystemCallType.DeleteFile.GetStringValue());
                            }
                        }
                        break;
                    case SystemCallType.ExecuteProcess:

                        Logger.Info("Transaction Log - SystemCall ExecuteProcess");

                        if (item.executeProcess == null)
                        {
                            Logger.Error("executeProcess is null");
                            strFailedItem = "executeProcess is null";
                            break;
                        }
                        else
                        {
                            // The command line has variables replaced and is split into tokens by
                            // StringUtils.GetParameters. The loop then looks for the shortest
                            // leading run of tokens that names an existing file.
                            String Excute = GetUserVariableAppliedString(item.executeProcess.executeFilePath, false);
                            String[] vt = StringUtils.GetParameters(Excute);
                            String excuteFileName = "";
                            String excuteArguments = "";
                            String EnvironmentPath = "";
                            int Excute_cnt = 0;
                            // Tokens are appended to a candidate name. When the candidate is no
                            // longer a substring of the command, a space is added after the saved
                            // prefix and the same token is retried through ii -= 1. For example,
                            // with tokens "C:\Program", "Files\app.exe" and "-x" from "C:\Program
                            // Files\app.exe -x", the candidate first grows to "C:\Program". It
                            // then fails as "C:\ProgramFiles\app.exe" and is rebuilt as
                            // "C:\Program Files\app.exe". If that file exists, Excute_cnt becomes
                            // 1.
                            for (int ii = 0; ii < vt.Length; ii++)
                            {
                                excuteFileName += vt[ii];
                                if (!Excute.Contains(excuteFileName))
                                {
                                    // Stops once the saved prefix is at least as long as the whole
                                    // command, which ends the retries when no spacing of the
                                    // tokens matches.
                                    if (EnvironmentPath.Length >= Excute.Length)
                                    {
                                        break;
                                    }
                                    EnvironmentPath += " ";
                                    ii -= 1;
                                    excuteFileName = EnvironmentPath;
                                    continue;
                                }
                                else
                                {

                                    if (File.Exists(excuteFileName))
                                    {
                                        Excute_cnt = ii;
                                        break;
                                    }
                                    else
                                    {
                                        EnvironmentPath = excuteFileName;
                                        continue;
                                    }

                                }
                            }
                            // A count of zero means either that the first token was the file or
                            // that no file was found. In both cases the first token is used as the
                            // program.
                            if (Excute_cnt == 0)
                                excuteFileName = vt[0];

                            // This token join is only logged, because the arguments are recomputed
                            // from the original text below.
                            for (int ii = (Excute_cnt + 1); ii < vt.Length; ii++)
                            {
                                if (ii > Excute_cnt)
                                {
                                    excuteArguments += " ";
                                }
                                excuteArguments += vt[ii];
                            }

                            Logger.Info("ExcuteProcess : {0} / {1}",excuteFileName, excuteArguments);

                            // The arguments become everything after the first occurrence of the
                            // file name in the original command, which keeps its spacing and
                            // quotes. In the example above they are " -x".
                            excuteArguments = Excute.Substring(Excute.IndexOf(excuteFileName) + excuteFileName.Length);

                            // The process is started on a pool thread without waiting. The step
                            // does not wait for the process to start or exit, and an exception
                            // from Process.Start stays inside the task and does not set
                            // bFailOperation. The using block disposes only the Process object,
                            // not the started program.
                            Task.Run(() =>
                            {
                                using (Process proc = Process.Start(excuteFileName, excuteArguments))
                                {
                                }
                            });
                        }
                        break;
                    case SystemCallType.StopProcess:

                        Logger.Info("Transaction Log - SystemCall StopProcess");

                        if (item.stopProcess == null)
                        {
                            Logger.Error("stopProcess is null");
                            strFailedItem = "stopProcess is null";
                            break;
                        }

                        String processName1 = GetUserVariableAppliedString(item.stopProcess.processName, false);

                        // An empty kill type means a forced kill. Otherwise the kill is forced
                        // only when the type equals the name ProcessKillType.Kill.
                        bool bForceKill = string.IsNullOrWhiteSpace(item.stopProcess.processKillType) ? true : item.stopProcess.processKillType.Equals(ProcessKillType.Kill.ToString());

                        if (!string.IsNullOrWhiteSpace(processName1))
                        {
                            // Several names can be given separated by ';'. Blank entries are
                            // skipped, and each name passes through TrimExtension. For example,
                            // "notepad.exe;calc" leads to two KillProcess calls. Any single
                            // failure raises the flag while the remaining names are still
                            // processed.
                            String[] processList = processName1.Split(';');

                            if (processList != null && processList.Length > 0)
                            {
                                foreach (String processName in processList)
                                {
                                    if (!string.IsNullOrWhiteSpace(processName))
                                    {
                                        if (!KillProcess(TrimExtension(processName), bForceKill, item.stopProcess.isTraceKill, item.stopProcess.useAltF4))
                                        {
                                            bFailOperation = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no names, only the Alt+F4 option does anything, and it acts on
                            // the focused window. Otherwise the step fails with a "Process is
                            // None" message.
                            if (item.stopProcess.useAltF4)
                            {
                                if (!KillProcess(null, false, false, true))
                                {
                                    bFailOperation = true;
                                }
                            }
                            else
                            {
                                bFailOperation = true;
                                TestResult.Content = string.Format("{0}is Failed.  Process is None", SystemCallType.StopProcess.GetStringValue());
                            }
                        }
                        break;
                }
            }

            // A failure stops the run through PrepareStopProcess, with the last result content as
            // the reason. A success records "success" in the prevOperationResult system variable.
            bFail = bFailOperation;
            if (bFail)
            {
                PrepareStopProcess("SystemCall - " + TestResult.Content, -1, -1, "F");
            }
            else
            {
                UpdateSystemVariable(ConvertUserVariableText.K_SystemVariable.prevOperationResult.ToString(), "success");
            }
            return !bFail;
        }


        /// <summary>
        /// Uses the runTran field rather than a parameter. In Alt+F4 mode it refreshes focus
        /// information and then checks whether the focused process needs administrator rights. If
        /// it does, it stops the run with the returned message and gives false; otherwise it sends
        /// key 0x73 through TranSendKey and gives true. In the other mode it gives false for a
        /// blank name or a process that needs administrator rights. Otherwise it kills by name,
        /// through TaskKillByName when tracing is requested or KillProcessByName when it is not,
        /// passing bForce to either.
        /// </summary>
        public bool KillProcess(String procName, bool bForce = true, bool bTrace = false, bool bAltF4 = false)
        {
            if (bAltF4)
            {
                Logger.Info("process kill by Use Alt+F4");
                cp.CheckFocusInfo();
                if (CheckAdminProcess.ShowAdminPermissionRequiredMessageByCurrentFocusProcess(adminPermissionWarningMessage, ref adminPermissionCheckMessage))
                {
                    runTran.TranStopProcess(adminPermissionCheckMessage, -1, -1, "F");
                    return false;
                }
                else
                {
                    runTran.TranSendKey(0x73/*VK_F4*/, false, true, false, false, false, false, false, false, 0, true);
                    return true;
                }
            }
            else
            {
                // A blank name cannot be killed by name, so the result is false and the caller
                // treats it as a failure.
                if (string.IsNullOrWhiteSpace(procName)) return false;

                // A process that needs administrator permission is reported as a failed kill
                // without any attempt to end it.
                if (CheckAdminPermission(procName))
                    return false;

                if (bTrace)
                {
                    return TaskKillByName(procName, bForce);
                }
                return KillProcessByName(procName, bForce);
            }
        }
    }
}
