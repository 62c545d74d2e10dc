/*
 * Verifies that text read by OCR beside a reference image matches an expected string, retrying
 * until success, a hard failure or a timeout. Each attempt captures the desktop and locates
 * SearchImage inside the search rectangle. Only when the match ratio passes Similarity in the
 * direction chosen by SetHighLow does it crop OcrLocation relative to the match and pass the crop
 * to OcrUtils. It strips trailing line breaks from the recognized text and compares the result
 * with FindText. The work runs on runThread, which writes locals shared with the calling thread;
 * after the join the caller builds verifyResult from them.
 */
using System;
using System.Drawing;
using System.Threading;
using System.IO;
using net.beltero.selenium;
using net.beltero.bsl.utils;
using ImageSearchNameSpase;
using System.Diagnostics;
using net.beltero.selenium.TransactionCommand;
using System.Drawing.Imaging;
using net.beltero.selenium.util;
using net.beltero.selenium.command;

namespace net.beltero.Verification
{
    public class CheckTextMatch : IDisposable
    {
        /// <summary>
        /// A fraction, not a percentage (VerifyManager divides the user value by 100); it is
        /// compared with the image search matching ratio.
        /// </summary>
        public double Similarity { get; set; }
        /// <summary>
        /// Search area that is combined with the base window location by
        /// ScreenShotUtilV2.GetImageSearchRect.
        /// </summary>
        public Rectangle LocationImageFind { get; set; }
        /// <summary>
        /// Offset and size of the text area relative to the matched image's position; a zero width
        /// or height makes Run fail immediately.
        /// </summary>
        public Rectangle OcrLocation { get; set; }
        public Bitmap SearchImage { get; set; }
        /// <summary>
        /// Any value other than "high" (case-insensitive) selects -1, including misspellings; a
        /// null value throws at ToLower.
        /// </summary>
        public string SetHighLow
        {
            set
            {
                if (value.ToLower().Equals("high"))
                {
                    this.HighLow = 1;
                }
                else
                {
                    this.HighLow = -1;
                }
            }
        }
        /// <summary>
        /// Sign used in the threshold test: 1 requires the ratio to be above Similarity, -1
        /// requires it to be below. If SetHighLow is never set it stays 0, the product is always 0,
        /// and the image condition never passes.
        /// </summary>
        private int HighLow;

        public int StepIndex { get; set; }
        public int ItemIndex { get; set; }
        public string OcrLibrary { get; set; }
        public string OcrLanguage { get; set; }
        public string FilterOption { get; set; }
        public string FindText { get; set; }
        public int MagnificationRatio { get; set; }
        public string LanguageHintJson { get; set; }

        public string CurrTestrunFolderName { get; set; }

        public bool isNewGoogleOcr { get; set; }
        public string googleCredentialPath{ get; set; }

        /// <summary>
        /// One searcher per instance, reused by every retry of Run.
        /// </summary>
        ImageSearch imageSearch = new ImageSearch();

        /// <summary>
        /// Public so VerifyManager.StopVerify can abort the worker from another thread.
        /// </summary>
        public Thread runThread;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void IsAliveToKill(Thread thr)
        {
            if (thr.IsAlive)
            {
                thr.Abort();
            }
        }

        /// <summary>
        /// The finalizer path passes false, so SearchImage, a managed object that may already be
        /// finalized, is touched only by an explicit Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release managed resources
                if(SearchImage != null)
                    SearchImage.Dispose();
            }
        }

        ~CheckTextMatch()
        {
            Dispose(false);
        }

        public bool Run(Int32 timeout, K_ScreenCaptureMode captureMode, string procName, string wndTitle, out string verifyResult)
        {
            // These checks return before any thread is created, so runThread keeps its previous
            // value, which is null on a fresh instance.
            if (this.SearchImage == null)
            {
                verifyResult = "Clipping image is not set.";
                return false;
            }
            
            if (OcrLocation.Width == 0 || OcrLocation.Height == 0)
            {
                verifyResult = "Text Location is not set.";
                return false;
            }

			// Set only by the credential failure branch; the finally below rethrows it on the
			// calling thread after the join.
			string excpetionString = "";
            
            bool result = false;
            StringCompareUtil compareUtil = new StringCompareUtil();
            ThreadUtil threadUtil = new ThreadUtil();
            // Numbers the saved debug images. It is incremented in the inner finally, so attempts
            // with a null capture are not counted.
            int retryCount = 1;
            // Times a single attempt so that OCR retries are paced to about 750 ms each (see
            // GetWatingTime).
            Stopwatch sw = new Stopwatch();
            string resultStr = string.Empty;
            string lastResultStr = string.Empty;
            double lastSimilarity = 0.0;
            Point baseImageLocation = new Point();
            Rectangle tempSearchRect = new Rectangle();
            // temp_matchingRatio and lastSimilarity both hold the latest ratio; the first feeds
            // the log line, the second feeds the result message.
            double temp_matchingRatio = 0.0;

            runThread = new Thread(delegate()
            {
                try
                {
                    // Left only through a break (success or hard failure), a return on a kill
                    // signal, or an exception caught below.
                    while (true)
                    {
                        sw.Restart();
                        resultStr = string.Empty;

                        if (TranCommandManager.IsFailed)
                        {
                            result = false;
                            Logger.Info("Scenario is stopped. TextMatch Thread out!!!");                        
                            break;
                        }
                        // sc is used only for GetBaseWindowLocation; the image that is searched is
                        // always a full-desktop capture.
                        ScreenCapture sc = new ScreenCapture(captureMode, procName, wndTitle);

                        using (Bitmap baseImage =ScreenCaptureUtil.GetScreenCaptureDesktop())
                        {
                            // A null capture is retried after 50 ms. The continue bypasses the
                            // inner try, so retryCount does not advance.
                            if (baseImage == null)
                            {
                                Logger.Info("base Image is null... TextMatch Failed");

                                if (threadUtil.IsKillAndThreadSleep((int)50))
                                    return;
                                continue;
                            }

                            try
                            {
                                baseImageLocation = sc.GetBaseWindowLocation();
                                tempSearchRect = ScreenShotUtilV2.GetImageSearchRect(baseImageLocation, this.LocationImageFind);
                                bool isSuccessCondition = false;

                                // searchResult and its result image are disposed at the end of
                                // each attempt, including on continue and break.
                                using (ImageSearchResult searchResult = imageSearch.SearchMatchedLocationFromBaseImage(baseImage, tempSearchRect, this.SearchImage, 0.5d))
                                {
                                    // A null result is treated as a configuration error (image
                                    // size or search area), so the loop stops instead of retrying.
                                    if (searchResult == null)
                                    {
                                        result = false;
                                        Logger.Info("TextMatch Error, Check cropimage size, Search Area!!!, TextMatch Failed!!");
                                        resultStr = "TextMatch Error, Check cropimage size, Search Area!!!, TextMatch Failed!!";
                                        break;
                                    }

                                    temp_matchingRatio = searchResult.matchingRatio;
                                    lastSimilarity = searchResult.matchingRatio;

                                    // Example: ratio 0.92 and Similarity 0.85 give 0.07; with
                                    // HighLow 1 that passes, with -1 it fails. A ratio exactly
                                    // equal to Similarity fails in both directions.
                                    isSuccessCondition = ((searchResult.matchingRatio - Similarity) * HighLow) > 0;

                                    // Debug images are saved only when the test-mode flag is on
                                    // and image saving is not disabled. File names carry the item
                                    // index, the attempt number, the ratio to four decimals and S
                                    // or F.
                                    if (ArgosRegistry.IsTestMode && !ArgosRegistry.IsNotSaveImage)
                                    {
                                        string saveImgPath = UserEnvironment.PAM_RESULT_DIR + @"TestResultV3\OcrResult\" + CurrTestrunFolderName;
                                        System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(saveImgPath);
                                        if (!(directoryInfo.Exists))
                                        {
                                            directoryInfo.Create();
                                        }
                                        string matchImgName = saveImgPath + @"\" + string.Format("Operation({0})_{1}_MatchRatio({2:0.0000})_{3}",
                                            this.ItemIndex, retryCount, searchResult.matchingRatio, isSuccessCondition ? "S" : "F") + ".jpg";
                                        string baseImgName = saveImgPath + @"\" + string.Format("Operation({0})_{1}_base",
                                            this.ItemIndex, retryCount) + ".jpg";

                                        baseImage.Save(baseImgName, System.Drawing.Imaging.ImageFormat.Jpeg);

                                        Rectangle cropRect = this.OcrLocation;
                                        // Shifts OcrLocation by the match position relative to the
                                        // search rectangle. Example: match x 500, search rect X
                                        // 400, OcrLocation.X 120 give cropRect.X 220, which is
                                        // drawn on resultImage.
                                        cropRect.X = searchResult.x - tempSearchRect.X + this.OcrLocation.X;
                                        cropRect.Y = searchResult.y - tempSearchRect.Y + this.OcrLocation.Y;

                                        using (Bitmap bigBitImage = ScreenShotUtilV2.DrawRectangle(searchResult.resultImage, cropRect))
                                        {
                                            bigBitImage.Save(matchImgName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        }
                                    }

                                    // Below the threshold, OCR is skipped and the attempt is
                                    // retried after 50 ms; the finally still increments
                                    // retryCount.
                                    if (!isSuccessCondition)
                                    {
                                        if (threadUtil.IsKillAndThreadSleep((int)50))
                                            return;
                                        continue;
                                    }

                                    string convertText = "";

                                    // The crop is taken from the full desktop image at the match
                                    // position plus OcrLocation; a null crop is retried like a
                                    // failed match.
                                    using (Bitmap cropImage = ScreenShotUtilV2.GetTextAreaImage(baseImage, searchResult.x, searchResult.y, this.OcrLocation))
                                    {
                                        if (cropImage == null)
                                        {
                                            if (threadUtil.IsKillAndThreadSleep((int)50))
                                                return;
                                            continue;
                                        }

                                        convertText = OcrUtils.OcrTextProcoss(cropImage, OcrLibrary, OcrLanguage, FilterOption, StepIndex, ItemIndex, MagnificationRatio, LanguageHintJson, CurrTestrunFolderName, isNewGoogleOcr, googleCredentialPath);
                                    }

                                    // Done before the checks below so that text such as "abc\r\n"
                                    // is tested and compared as "abc".
                                    convertText = RemoveReturnString(convertText);

                                    if (string.IsNullOrWhiteSpace(convertText))
                                    {
                                        Logger.Info("TextMatch  Failed ");
                                        resultStr = "TextMatch Failed : No recognized text";
                                        sw.Stop();

                                        // Sleeps only for what remains of the 750 ms budget.
                                        // Example: an attempt that took 300 ms sleeps 450 ms; one
                                        // that took 900 ms retries at once.
                                        if (threadUtil.IsKillAndThreadSleep((int)GetWatingTime(sw.ElapsedMilliseconds)))
                                            return;
            
                                        continue;
                                    }
                                    else if (convertText.Equals("NOT_FOUND_LANGUAGE"))
                                    {
                                        // This sentinel from the OCR step means the trained
                                        // language data is missing. Retrying cannot help, so the
                                        // transaction is stopped with status "F" and result stays
                                        // false.
                                        Logger.Info("TextMatch  Failed ");
                                        resultStr = "TextMatch  Failed Tesseract TrainedData is Not Existed";
                                        Logger.Info(resultStr);
                                        new TranCommandManager(false).
                                            TranStopProcess("Tesseract TrainedData is Not Existed, please download trained data file.", StepIndex, ItemIndex, "F");
                                        break;
                                    }
                                    else if(convertText.StartsWith("Google Credential is not available"))
                                    {
										// Recorded so that the calling thread throws it after the
										// join; retrying would fail the same way, so the loop
										// ends.
										excpetionString = convertText;
                                        Logger.Info("TextMatch  Failed : {0}", convertText);
                                        resultStr = convertText;
                                        result = false;
                                        break;
                                    }

                                    // On a match, result becomes true and the loop ends; this is
                                    // the only path that returns success.
                                    if (compareUtil.TextCompareWithWildcard(convertText, FindText))
                                    {
                                        Logger.Info("TextMatch Success");
                                        resultStr = "TextMatch Success";
                                        result = true;
                                        break;
                                    }
                                    else
                                    {
                                        // lastResultStr keeps the last mismatched text on one
                                        // line, so a later timeout message can show what was read.
                                        lastResultStr = resultStr = "TextMatch Result : " + convertText.Replace("\r", "").Replace("\n", "");

                                        Logger.Info("TextMatch Failed : read({0}) // find({1})", convertText, FindText);
                                        sw.Stop();

                                        if (threadUtil.IsKillAndThreadSleep((int)GetWatingTime(sw.ElapsedMilliseconds)))
                                            return;
                                        
                                        continue;
                                    }
                                }
                            }
                            catch (ArgumentException e)
                            {
                                // Logged and followed by the next attempt with no sleep, because
                                // no IsKillAndThreadSleep call lies on this path.
                                Logger.Info("TextMatch : ArgumentException :{0}", e);
                            }
                            catch (NullImageException e)
                            {
                                Logger.Warning("TextMatch : NullImageException :{0}", e);
                                // Ends the loop with result false; resultStr may still be empty,
                                // so the message becomes a timeout message.
                                break;
                            }
                            catch (Exception e)
                            {
                                // Logged, then retried immediately, like the ArgumentException
                                // case.
                                Logger.Error("TextMatch: Exception :{0}", e);
                            }
                            finally
                            {
                                // Runs on continue and break inside the try as well, so every
                                // attempt that had a capture is counted.
                                retryCount++;
                            }
                        }
                    }
                }
                catch (ThreadInterruptedException)
                {
                    Logger.Info("ThreadInterruptedException TextMatch: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (ThreadAbortException)
                {
                    Logger.Info("ThreadAbortException TextMatch: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (Exception exp1)
                {
                    Logger.Info("Exception TextMatch: {0}", exp1.Message);
                }
            });

            // A background thread does not keep the process alive if the caller exits while OCR is
            // running.
            runThread.IsBackground = true;

            try
            {
                runThread.Start();
                // Waits up to timeout ms; a thread still running is signalled, given up to 100 ms,
                // and then aborted.
                threadUtil.SafetyJoinAndKill(runThread, timeout, 100);
            }
            catch (Exception exp)
            {
                Logger.Info("Check TextMatch Exception !! :{0}", exp.ToString());
            }
            finally
            {
				// Thrown from the finally, so on this path the caller gets the credential message
				// as an exception and no return value.
				if (excpetionString.Length > 0)
				{
					throw new Exception(excpetionString);
				}

                Logger.Info("Check Compare Image : Run :: matchingRatio({0}), Success Condition({1} {2})", temp_matchingRatio, this.Similarity, (this.HighLow == 1) ? "Up" : "Down");
                // Empty when no text mismatch was ever recorded. lastSimilarity then shows whether
                // the image was found with nothing read, or never found. Example: 0.40 against
                // 0.80 with HighLow 1 gives "Not found clipping image."
                if(string.IsNullOrWhiteSpace(lastResultStr))
                {
                    bool isReadTextSucces = (lastSimilarity - Similarity) * HighLow > 0;
                    string Text = "";
                    if (isReadTextSucces)
                    {
                        Text = "Read Text is None.";
                    }
                    else
                    {
                        Text = "Not found clipping image.";
                    }
                    lastResultStr = string.Format("{0} Similarity({1:P})(Success Condition({2:P0} {3})",
                        Text, lastSimilarity, Similarity, (HighLow == 1) ? "Up" : "Down");
                }

                // resultStr is reset at the start of every attempt and stays empty on timeout,
                // kill or a stopped scenario, so all of these are reported as a timeout.
                if (string.IsNullOrEmpty(resultStr))
                {
                    resultStr = "TextMatch is Timeout : " + lastResultStr;
                }

                verifyResult = resultStr;
            }
            
            // A timeout forces false even if the worker was about to succeed when it was killed.
            if (threadUtil.IsTimeout())
            {
                result = false;
                Logger.Info("CheckTextMatch is Timeout.");
            }

            return result;
        }
        /// <summary>
        /// Returns the time left in a per-attempt budget of MAX_WAIT_TIME_MS, or 0 once the budget
        /// has been used.
        /// </summary>
        private int GetWatingTime(long elapsedTimeMs, int MAX_WAIT_TIME_MS = 750)
        {
            if (elapsedTimeMs >= MAX_WAIT_TIME_MS)
                return 0;

            return (int)(MAX_WAIT_TIME_MS - elapsedTimeMs);
        }

        /// <summary>
        /// token 뽑은 결과에서 end of file [new line] 처리 안됨. 에 의한 보정작업
        /// </summary>
        private static String RemoveReturnString(String text)
        {
            // Removes trailing CR and LF in any order until neither remains, so "ab\n\r\n" becomes
            // "ab". LastIndexOf finds the last character here because the text ends with it. Null
            // or empty text is returned unchanged.
            if(!string.IsNullOrEmpty(text))
            {
                if (text.EndsWith("\r") || text.EndsWith("\n"))
                {
                    int lastIndex = 0;

                    do
                    {
                        if (text.EndsWith("\r"))
                        {
                            lastIndex = text.LastIndexOf("\r");
                            text = text.Substring(0, lastIndex);
                        }

                        if (text.EndsWith("\n"))
                        {
                            lastIndex = text.LastIndexOf("\n");
                            text = text.Substring(0, lastIndex);
                        }
                    } while (text.EndsWith("\r") || text.EndsWith("\n"));
                }
            }
            
            return text;
        }
    }

    /// <summary>
    /// Carries the OCR settings that VerifyManager.CheckTextMatch copies onto a CheckTextMatch;
    /// ocrLocation is relative to the matched image.
    /// </summary>
    public class OcrOption 
    { 
        public String ocrLanguage; 
        public String ocrLibrary;
        public Rectangle ocrLocation;
        public string filterOption;
        public string findText;
        public string languageHintJson;
    }
}
