/*
 * Runs each kind of verification by creating a fresh check object, copying the caller's parameters
 * onto it and running it synchronously on the caller's thread. Each instance is kept in a field so
 * that StopVerify, called from another thread, can abort its worker. Similarity arrives as a
 * percentage string and is turned into a fraction. The image and text checks are disposed as soon
 * as they finish.
 */
using System;
using System.Drawing;
using System.Threading;
using net.beltero.selenium.command;
using net.beltero.bsl.utils;
using net.beltero.bsl.data;
using net.beltero.selenium.TransactionCommand;
using ScenarioEditorInfo;

namespace net.beltero.Verification
{
    public class VerifyManager
    {
        /// <summary>
        /// Each field holds only the most recent instance of its kind, so StopVerify can stop only
        /// the latest check of each kind.
        /// </summary>
        CheckUrl urlCheck;
        CheckComponent componentCheck;
        CheckCompareImage ImageCheck;
        CheckDocument documentCheck;
        /// <summary>
        /// Both fields use CheckPopupWIndow: popupCheck for the delegate overload and ActivexCheck
        /// for the window-handle overload, so each can be stopped separately.
        /// </summary>
        CheckPopupWIndow popupCheck;
        CheckPopupWIndow ActivexCheck;
        CheckTextMatch textCheck;
        CheckChangeImage changeImageCheck;
        
        public Int32 CheckUrlCompleted(string url, Int32 timeout)
        {
            urlCheck = new CheckUrl();
            // Returns the CheckUrl codes: 1, 0 or -1 from the check, or -2 for an empty URL.
            return urlCheck.Run(url, timeout);
        }

        public bool CheckComponentCompleted(string component, Int32 timeout)
        {            
            componentCheck = new CheckComponent();
            componentCheck.ComponentName = component;
            return componentCheck.Run(timeout);
        }

        public bool CheckCompareImageCompleted(
            Rectangle searchPos,
            Bitmap findImage,
            Int32 timeout,
            string similarity,
            K_ScreenCaptureMode kCaptureMode,
            int stepIndex,
            int itemIndex,
            ref string verifyResult,
            ref long endTime,
            string highLow = "High",
            string procName = "",
            string wndTitle = "",
            string tesetrunFolder = "",
            DataSet<bool?, bool?, bool?> dataSet = null
        )
        {

            bool bFind = false;

            // After the using block the field still refers to the disposed instance; StopVerify
            // only reads its runThread.
            using (ImageCheck = new CheckCompareImage())
            {
                ImageCheck.LocationImageFind = searchPos;
                ImageCheck.SearchImage = findImage;

                // Example: "85" becomes 0.85. The parse follows the current culture, a non-numeric
                // string throws FormatException, and null gives 0.
                ImageCheck.Similarity = Convert.ToDouble(similarity) / 100;
                ImageCheck.SetHighLow = highLow;
                ImageCheck.ItemIndex = itemIndex;                
                ImageCheck.StepIndex = stepIndex;
                ImageCheck.CurrTestrunFolderName = tesetrunFolder;
                // DTI, DPI-required and new-verify-version flags: the screen here has no scaling.
                Logger.Info("CheckCompareImage flags : {0} {1} {2}", dataSet?.Item1, dataSet?.Item2, dataSet?.Item3);
                
                bFind = ImageCheck.Run(timeout, kCaptureMode, procName, wndTitle, out verifyResult, out endTime);
            }

            return bFind;
        }
                

        /// <summary>
        /// OCR 읽기
        /// </summary>
        public bool CheckTextMatch(Rectangle searchPos, 
                    Bitmap findImage, 
                    Int32 timeout, 
                    string similarity,
                    K_ScreenCaptureMode kCaptureMode, 
                    int stepIndex, 
                    int itemIndex,
                    ref string verifyResult,
                    OcrOption ocrOption,
                    int magnificationRatio,
                    string highLow = "High",
                    string procName = "",
                    string wndTitle = "",
                    string languageHintJson = "",
                    string currTestrunFolderName = "",
                    bool isNewGoogleOcr = false,
                    string googleCredentialPath="",
                    bool isNewOcrVersion = false,
                    bool isUseWindowOCR = false,
                    bool uixRobotOcrModelUpdate = false,
                    string uixRobotOcrModelPath = "",
                    OcrLibType ocrLibType = OcrLibType.Uix_Robot,
                    ImageServer imageServer = null
            )
        {
            bool bFind = false;

            // Disposing textCheck also disposes SearchImage, which is the caller's findImage, so
            // the caller must not use that bitmap after this call.
            using (textCheck = new CheckTextMatch())
            {
                textCheck.LocationImageFind = searchPos;
                textCheck.SearchImage = findImage;

                textCheck.Similarity = Convert.ToDouble(similarity) / 100;
                textCheck.SetHighLow = highLow;
                textCheck.ItemIndex = itemIndex;
                textCheck.StepIndex = stepIndex;
                // ocrOption is dereferenced without a check; a null value throws
                // NullReferenceException before Run starts.
                textCheck.FilterOption = ocrOption.filterOption;
                textCheck.FindText = ocrOption.findText;
                textCheck.OcrLanguage = ocrOption.ocrLanguage;
                textCheck.OcrLibrary = ocrOption.ocrLibrary;
                textCheck.OcrLocation = ocrOption.ocrLocation;
                textCheck.MagnificationRatio = magnificationRatio;
                textCheck.LanguageHintJson = languageHintJson;
                textCheck.CurrTestrunFolderName = currTestrunFolderName;
                textCheck.isNewGoogleOcr = isNewGoogleOcr;
                textCheck.googleCredentialPath = googleCredentialPath;
                // Windows OCR and the Uix_Robot OCR model are not on this machine; the text is read by OcrUtils' engines.
                Logger.Info("CheckTextMatch OCR : {0} new({1}) windows({2}) model({3} {4})", ocrLibType, isNewOcrVersion, isUseWindowOCR, uixRobotOcrModelUpdate, uixRobotOcrModelPath);
                
                // An exception thrown by Run for an unusable credential propagates out of this
                // method after the using block has disposed textCheck.
                bFind = textCheck.Run(timeout, kCaptureMode, procName, wndTitle, out verifyResult);
            }

            return bFind;
        }

        public bool CheckDocumentDone(Int32 timeout, CheckDocument.checkDocumentEvent delegateDocument, string browserKind)
        {            
            documentCheck = new CheckDocument();
            return documentCheck.Run(timeout, delegateDocument, browserKind);
        }

        public bool CheckPopup(CheckPopupWIndow.WaitPopupDelegate wait, string title, string url, Int32 timeout)
        {
            popupCheck = new CheckPopupWIndow();
            // Must be assigned before Run, which invokes the delegate directly.
            popupCheck.waitPopup = wait;
            return popupCheck.Run(title, url, timeout);
        }

        public bool CheckActiveX(string className, string title, string procName, Int32 timeout)
        {
            ActivexCheck = new CheckPopupWIndow();
            // Uses the class-name overload, which polls for the window handle on its own worker
            // thread.
            return ActivexCheck.Run( className, title, procName, timeout);
        }

        public bool CheckChangeImage(
            Rectangle searchPos, 
            Bitmap findImage, 
            Rectangle monitorPos,
            double fixTime,
            bool bUseBaseImage,
            Int32 timeout, 
            string similarity,
            K_ScreenCaptureMode kCaptureMode, 
            int stepIndex,
            int itemIndex,
            bool isWaitChange,
            ref string verifyResult,
            ref long endTime,
            string highLow = "High",
            string procName = "", 
            string wndTitle = "",
            string testrunFolder = "",
            DataSet<bool?, bool?> dataSet = null
        )
        {
            bool bFind = false;

            changeImageCheck = new CheckChangeImage();

            changeImageCheck.LocationImageFind = searchPos;

            changeImageCheck.Similarity = Convert.ToDouble(similarity) / 100;
            changeImageCheck.SetHighLow = highLow;
            changeImageCheck.ItemIndex = itemIndex;
            changeImageCheck.StepIndex = stepIndex;            
            
            // Converts seconds to milliseconds and truncates: 1.5 becomes 1500 and 0.0004 becomes
            // 0.
            changeImageCheck.FixTimeMs = (int)(fixTime * 1000);
            changeImageCheck.chageImageLocation = monitorPos;
            changeImageCheck.CurrTestrunFolderName = testrunFolder;

            // With a base image, findImage is passed as the reference to Run; otherwise RunProcess
            // watches monitorPos instead.
            if (bUseBaseImage)
            {
                bFind = changeImageCheck.Run(timeout, kCaptureMode, findImage, procName, wndTitle, isWaitChange, out verifyResult, out endTime, findImage);
            }
            else
            {
                
                bFind = changeImageCheck.RunProcess(kCaptureMode,procName, wndTitle, false, timeout, monitorPos, changeImageCheck.FixTimeMs, isWaitChange, out verifyResult, out endTime);
            }

            return bFind;
        }

        public static void InitValue()
        {
        }
        /// <summary>
        /// Aborts the worker of every check that has been created so far; the Run waiting on that
        /// worker then returns through its join.
        /// </summary>
        public void StopVerify()
        {
            if ( urlCheck != null)
            {
                IsAliveToKill(urlCheck.runThread);
            }
            
            if (componentCheck != null)
            {
                IsAliveToKill(componentCheck.runThread);
            }
            
            if (ImageCheck != null)
            {

                IsAliveToKill(ImageCheck.runThread);
            }

            if (documentCheck != null)
            {
                
                IsAliveToKill(documentCheck.runThread);
            }

            if (popupCheck != null)
            {

                IsAliveToKill(popupCheck.runThread);
            }

            if (ActivexCheck != null)
            {

                IsAliveToKill(ActivexCheck.runThread);
            }

            if (textCheck != null)
            {

                IsAliveToKill(textCheck.runThread);
            }
            if (changeImageCheck != null)
            {

                IsAliveToKill(changeImageCheck.runThread);
            }
        }

        /// <summary>
        /// runThread is null until a Run overload starts a worker, for example after an early
        /// validation return or for the delegate popup check.
        /// </summary>
        private void IsAliveToKill(Thread thr)
        {
            if ( (thr != null) && thr.IsAlive)
            {
                thr.Abort();
            }
        }
    }
}
