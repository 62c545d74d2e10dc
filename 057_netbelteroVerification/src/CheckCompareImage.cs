/*
 * Polls desktop captures on a background worker until SearchImage is found in the area built from
 * LocationImageFind and the window base location, with a matching ratio on the side of Similarity
 * chosen by SetHighLow. Polling also stops on timeout, a failed transaction or a null search
 * result. The caller blocks in ThreadUtil.SafetyJoinAndKill, then reads the result, message and
 * end timestamp the worker left in shared locals. The object owns SearchImage and disposes it in
 * Dispose.
 */
using ImageSearchNameSpase;
using net.beltero.bsl.utils;

using System;
using System.Drawing;
using System.IO;
using System.Threading;


namespace net.beltero.Verification
{
    public class CheckCompareImage : IDisposable
    {
        DateTime UnixStandardStartTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public ImageSearch imageSearch = new ImageSearch();
        public Rectangle LocationImageFind { get; set; }
        /// <summary>
        /// Template searched for on each capture. Dispose disposes it, so it must not be used
        /// elsewhere afterwards.
        /// </summary>
        public Bitmap SearchImage { get; set; }
        public double Similarity { get; set; }
        /// <summary>
        /// "high" in any letter case sets HighLow to 1, so the ratio must exceed Similarity. Any
        /// other string sets -1, so the ratio must fall below it. Null throws from ToLower.
        /// </summary>
        public String SetHighLow
        {
            set
            {
                if (value.ToLower().Equals("high"))
                    this.HighLow = 1;
                else
                    this.HighLow = -1;
            }
        }
        public int StepIndex { get; set; }
        public int ItemIndex { get; set; }
        public string CurrTestrunFolderName { get; set; }
        public System.Threading.Thread runThread = null;

        /// <summary>
        /// Stays 0 until SetHighLow is assigned; until then sub * HighLow is never above 0, so no
        /// capture counts as matched.
        /// </summary>
        int HighLow;

        /// <summary>
        /// verifyResult holds the text from the last attempt, or an empty string if no attempt
        /// reached its finally. endTime is the Unix-millisecond stamp taken before the matching
        /// capture, or 0 on failure or timeout.
        /// </summary>
        public bool Run(int timeout, net.beltero.selenium.command.K_ScreenCaptureMode captureMode, string procName, string wndTitle, out string verifyResult, out long endTime)
        {
            net.beltero.selenium.command.ScreenCapture sc;
            Point baseImageLocation = new Point();
            Rectangle tempSearchRect = new Rectangle();

            bool result = false;
            int retryCount = 1;

            string resultStr = string.Empty;

            double lastSimilarity = 0;

            long tempEndTIme = 0;
            double temp_matchingRatio = 0;

            ThreadUtil threadUtil = new ThreadUtil();
            runThread = new Thread(() =>
            {
                try
                {
                    // Set by an attempt; the next loop pass turns it into result true and ends the
                    // worker.
                    bool bImageMatched = false;

                    while (true)
                    {
                        if (net.beltero.selenium.TransactionCommand.TranCommandManager.IsFailed)
                        {
                            result = false;
                            Logger.Info("transaction is stopped. ImageMatch Thread out!!!");
                            break;
                        }

                        if (bImageMatched)
                        {
                            result = true;
                            break;
                        }

                        sc = new net.beltero.selenium.command.ScreenCapture(captureMode, procName, wndTitle);


                        // Stamp taken before the capture; it becomes endTime if this attempt
                        // matches.
                        tempEndTIme = (long)DateTime.UtcNow.Subtract(UnixStandardStartTime).TotalMilliseconds;

                        using (Bitmap fullScreenImage = net.beltero.selenium.command.ScreenCaptureUtil.GetScreenCaptureDesktop())
                        {
                            if (fullScreenImage == null)
                            {
                                Logger.Info("base Image is null... Image Verification Failed");

                                if (threadUtil.IsKillAndThreadSleep(50))
                                {
                                    return;
                                }
                                continue;
                            }

                            // Stays true only for an attempt that neither matched nor ended the
                            // loop, and only then does the worker pause 50 ms before the next
                            // capture.
                            bool thisIterationFailed = true;
                            try
                            {

                                baseImageLocation = sc.GetBaseWindowLocation();
                                tempSearchRect = net.beltero.selenium.TransactionCommand.ScreenShotUtilV2.GetImageSearchRect(baseImageLocation, LocationImageFind);

                                if (net.beltero.selenium.TransactionCommand.TranCommandManager.IsFailed)
                                {
                                    result = false;
                                    Logger.Info("transaction is stopped. ImageCompare Thread out!!!");
                                    break;
                                }

                                using (ImageSearchNameSpase.ImageSearchResult res = imageSearch.SearchMatchedLocationFromBaseImage(fullScreenImage, tempSearchRect, SearchImage, .5))
                                {
                                    // A null search result ends the loop with failure instead of
                                    // retrying.
                                    if (res == null)
                                    {
                                        result = false;
                                        Logger.Info("Verify Image Error, Check cropimage size, Search Area!!!, Image Verify Failed!!");
                                        break;
                                    }
                                    temp_matchingRatio = res.matchingRatio;
                                    lastSimilarity = res.matchingRatio;
                                    double sub = res.matchingRatio - Similarity;
                                    // Example with HighLow -1 and Similarity 0.3: a ratio of 0.2
                                    // gives (-0.1) * -1 = 0.1 > 0, a match. A ratio of exactly 0.3
                                    // gives 0 and keeps polling.
                                    bImageMatched = (sub * HighLow > 0);

                                    // TestResult is filled here only when image saving is also
                                    // allowed. Each attempt then writes the frame and the result
                                    // image, named by ItemIndex, retryCount, ratio and S or F.
                                    if (net.beltero.bsl.utils.MirelorRegistry.IsTestMode && !net.beltero.bsl.utils.MirelorRegistry.IsNotSaveImage)
                                    {
                                        net.beltero.CollectorManager.TestResult.scanAreaInfo = String.Format("{0}|{1}|{2}|{3}", tempSearchRect.X, tempSearchRect.Y, tempSearchRect.Width, tempSearchRect.Height);
                                        net.beltero.CollectorManager.TestResult.findAreaInfo = String.Format("{0}|{1}|{2}|{3}", res.x, res.y, res.width, res.height);
                                        net.beltero.CollectorManager.TestResult.matchRatio = res.matchingRatio;

                                        string dir = net.beltero.bsl.utils.UserEnvironment.PAM_RESULT_DIR + @"TestResultV3\ImageMatchResult\" + this.CurrTestrunFolderName;
                                        DirectoryInfo di = new DirectoryInfo(dir);
                                        if (!di.Exists)
                                        {
                                            di.Create();
                                        }
                                        string saveImageFile = dir + @"\" + string.Format("Operation({0})_{1}_MatchRatio({2:0.0000})_{3}", ItemIndex, retryCount, res.matchingRatio, bImageMatched ? "S" : "F") + ".jpg";
                                        string saveImageCrop = dir + @"\" + string.Format("Operation({0})_{1}_base", ItemIndex, retryCount) + ".jpg";

                                        fullScreenImage.Save(saveImageCrop, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        res.resultImage.Save(saveImageFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    }
                                }

                            }
                            catch (ThreadAbortException)
                            {
                                // Abort, interrupt and NullImageException end the loop;
                                // ArgumentException and other exceptions are logged and retried.
                                thisIterationFailed = false;
                                break;
                            }
                            catch (ArgumentException ae)
                            {
                                Logger.Info("Check Compare Image : ArgumentException :{0}", ae);
                            }
                            catch (NullImageException ne)
                            {
                                Logger.Warning("Check Compare Image : NullImageException :{0}", ne);
                                thisIterationFailed = false;
                                break;
                            }
                            catch (ThreadInterruptedException)
                            {
                                thisIterationFailed = false;
                                break;
                            }
                            catch (Exception e)
                            {
                                Logger.Error("Check Compare Image : Exception :{0}", e);
                            }
                            finally
                            {
                                // A match skips the pause, so the loop exits on its next check.
                                // resultStr is rebuilt after every attempt from the latest ratio.
                                if (bImageMatched)
                                {
                                    result = true;
                                    thisIterationFailed = false;
                                }
                                retryCount++;
                                resultStr = string.Format("Similarity({0:P})(Success Condition({1:P0} {2})", lastSimilarity, Similarity, HighLow == 1 ? "Up" : "Down");
                            }

                            if (thisIterationFailed && threadUtil.IsKillAndThreadSleep(50))
                            {
                                return;
                            }
                        } // using Bitmap fullScreenImage = ...
                    }
                }
                catch (ThreadInterruptedException)
                {
                    Logger.Info("ThreadInterruptedException Compare Image: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (ThreadAbortException)
                {
                    Logger.Info("ThreadAbortException Compare Image: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (Exception e)
                {
                    Logger.Info("Exception Compare Image: {0} // {1}", Thread.CurrentThread.ManagedThreadId, e.Message);
                }
            });
            runThread.IsBackground = true; 
            try
            {
                runThread.Start();
                // Joins the worker with a 1000 ms checking interval; the shared locals are read
                // only after this returns.
                threadUtil.SafetyJoinAndKill(runThread, timeout, 1000);
            }
            finally
            {
                Logger.Info("Check Compare Image : Run :: matchingRatio({0}), Success Condition({1} {2})", temp_matchingRatio, Similarity, HighLow == 1 ? "Up" : "Down");
                verifyResult = resultStr;
                // The result text is passed out even on failure; only endTime is cleared.
                if (!result)
                    tempEndTIme = 0;
                endTime = tempEndTIme;
            }
            // A timeout overrides whatever result the worker had written.
            if (threadUtil.IsTimeout())
            {
                result = false;
                Logger.Info("ImageMatch is Timeout.");
            }

            return result;
        }


        private void IsAliveToKill(Thread thr)
        {
            try
            {
                if (thr != null)
                {
                    if (thr.IsAlive)
                        thr.Abort();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Disposes SearchImage and suppresses finalization. The finalizer calls Dispose(false),
        /// which leaves SearchImage alone.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // free managed resources
            if (disposing && SearchImage != null)
            {
                SearchImage.Dispose();
            }
        }

        ~CheckCompareImage()
        {
            Dispose(false);
        }
    }
}
