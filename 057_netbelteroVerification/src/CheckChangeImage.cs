/*
 * Verifies on-screen motion in two stages. Run polls desktop captures until a template image is
 * found inside a window-based search area, with a matching ratio on the required side of
 * Similarity. It then hands the matched position to RunProcess, which watches a rectangle placed
 * relative to that match. RunProcess succeeds either on the first pixel change or once the area
 * has stayed unchanged for FixTimeMs. Each method polls on a background worker stored in runThread
 * and blocks the caller in ThreadUtil.SafetyJoinAndKill for the timeout; worker and caller share
 * captured locals such as result, the result text and the end timestamp, which the caller reads
 * after the join returns.
 */
using ImageSearchNameSpase;
using net.beltero.bsl.utils;

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;


namespace net.beltero.Verification
{
    /// <summary>
    /// Instances are configured through the properties before Run is called. LocationImageFind,
    /// Similarity, SetHighLow, chageImageLocation, FixTimeMs, ItemIndex and CurrTestrunFolderName
    /// are all read by Run or by the helpers it reaches.
    /// </summary>
    class CheckChangeImage
    {
        /// <summary>
        /// Epoch used to turn DateTime.UtcNow into the millisecond Unix timestamps reported through
        /// endTime.
        /// </summary>
        DateTime UnixStandardStartTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Static, so one ImageSearch instance serves every CheckChangeImage object.
        /// </summary>
        public static ImageSearch imageSearch = new ImageSearch();
        /// <summary>
        /// memcmp from the C runtime, called with cdecl; it returns 0 when the first count bytes of
        /// both arrays are equal.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int memcmp(byte[] b1, byte[] b2, UIntPtr count);

        /// <summary>
        /// Combined with the window base location through ScreenShotUtilV2.GetImageSearchRect to
        /// form the area searched on each capture.
        /// </summary>
        public Rectangle LocationImageFind { get; set; }
        /// <summary>
        /// Threshold the template's matching ratio is compared against; SetHighLow decides whether
        /// the ratio must be above or below it. The boundary itself never passes: with Similarity
        /// 0.8, a ratio of exactly 0.8 gives a difference of 0, and 0 times HighLow is not greater
        /// than 0.
        /// </summary>
        public double Similarity { get; set; }
        /// <summary>
        /// Write-only switch: "high" in any letter case sets HighLow to 1, every other string sets
        /// -1, and null throws from ToLower.
        /// </summary>
        public String SetHighLow {
            set {
                if (value.ToLower().Equals("high"))
                    this.HighLow = 1;
                else
                    this.HighLow = -1;
            }
        }
        public int StepIndex { get; set; }
        public int ItemIndex { get; set; }
        public int FixTimeMs { get; set; }
        public bool useBaseImage { get; set; }
        /// <summary>
        /// Rectangle to watch, placed relative to the point where the template was found, before it
        /// is handed to RunProcess.
        /// </summary>
        public Rectangle chageImageLocation { get; set; }
        public string CurrTestrunFolderName { get; set; }
        /// <summary>
        /// Reassigned by every Run and RunProcess call. While Run's worker is inside RunProcess,
        /// this field holds the inner worker.
        /// </summary>
        public System.Threading.Thread runThread = null;

        /// <summary>
        /// A value of 1 requires a ratio above Similarity and -1 a ratio below it. Until SetHighLow
        /// is assigned it stays 0, so sub * HighLow is 0 and no ratio ever counts as found. Example
        /// with -1 and Similarity 0.8: a ratio of 0.7 gives (-0.1) * -1 = 0.1 &gt; 0, which is a
        /// find.
        /// </summary>
        int HighLow;

        #region CompareImage
        /// <summary>
        /// Compares the bitmaps pixel by pixel through GetPixel and returns false on the first
        /// differing color. Null or differently sized bitmaps compare as unequal.
        /// </summary>
        bool CompareImageByPixel(Bitmap bmp1, Bitmap bmp2)
        {
            if (bmp1 == null || bmp2 == null)
                return false;

            if (bmp1.Height != bmp2.Height || bmp1.Width != bmp2.Width)
                return false;

            for (int x = 0; x < bmp1.Width; x++)
            {
                for (int y = 0; y < bmp1.Height; y++)
                {
                    if (bmp1.GetPixel(x, y) != bmp2.GetPixel(x, y))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Encodes both bitmaps as JPEG into memory and compares the encoded bytes, so it reports
        /// equality only when both encodings are byte-identical. Null inputs or different
        /// dimensions return false before any encoding.
        /// </summary>
        static bool CompareImageByStreamMemcmp(Bitmap bmp1, Bitmap bmp2)
        {

            if (bmp1 == null || bmp2 == null)
                return false;

            if (bmp1.Height != bmp2.Height || bmp1.Width != bmp2.Width)
                return false;


            MemoryStream ms1 = null, ms2 = null;

            try
            {
                ms1 = new MemoryStream();
                bmp1.Save(ms1, System.Drawing.Imaging.ImageFormat.Jpeg);
                ms2 = new MemoryStream();
                bmp2.Save(ms2, System.Drawing.Imaging.ImageFormat.Jpeg);

                byte[] b1 = ms1.ToArray();
                byte[] b2 = ms2.ToArray();

                // The length test comes first so memcmp never reads past the end of the shorter
                // array; count is the shared length.
                return b1.Length == b2.Length && memcmp(b1, b2, new UIntPtr((uint)b1.Length)) == 0;

            }
            finally
            {
                // The streams are closed in finally, so they are released even when Save throws.
                if (ms1 != null)
                    ms1.Close();
                if (ms2 != null)
                    ms2.Close();
            }

        }

        private bool FindChangeImageArea()
        {
            return true;
        }


        #endregion

        /// <summary>
        /// Copies section of source into a new bitmap of the section's size, which the caller owns
        /// and must dispose. Only the right and bottom edges are checked: with a 1920-wide source,
        /// X 1900 and Width 40 give 1940 &gt; 1920 and throw InvalidOperationException.
        /// </summary>
        Bitmap CropImage(Bitmap source, Rectangle section)
        {
            if (source.Width < section.X + section.Width || source.Height < section.Y + section.Height)
                throw new InvalidOperationException("Not matched size");

            var bitmap = new Bitmap(section.Width, section.Height);

            using (var g = Graphics.FromImage(bitmap))
            {
                // Draws the section rectangle of source at the origin of the new bitmap, in pixel
                // units.
                g.DrawImage(source, 0, 0, section, GraphicsUnit.Pixel);
                // Returning inside the using disposes only the Graphics; the bitmap stays valid.
                return bitmap;
            }

        }

        /// <summary>
        /// Builds a ScreenCapture for the given mode, process and window title, and returns the
        /// window's base location from it.
        /// </summary>
        private Point GetBaseImageLocation(selenium.command.K_ScreenCaptureMode captureMode, string procName, string wndTitle)
        {
            selenium.command.ScreenCapture sc = new selenium.command.ScreenCapture(captureMode, procName, wndTitle);

            return sc.GetBaseWindowLocation();
        }

        /// <summary>
        /// Offsets search by basePos and keeps its size: base (100, 50) with search (10, 20, 30,
        /// 40) gives (110, 70, 30, 40).
        /// </summary>
        private Rectangle GetImageSearchRect(Point basePos, Rectangle search)
        {
            return new Rectangle(basePos.X + search.Location.X, basePos.Y + search.Location.Y, search.Width, search.Height);
        }

        /// <summary>
        /// Watches changeArea until the wait condition is met or timeout expires. With isWaitChange
        /// true it succeeds on the first crop that differs from the first crop taken; otherwise it
        /// succeeds once consecutive crops have stayed identical for at least fixTimeMs. With
        /// useFindImage true, changeArea is used as absolute screen coordinates; with false, it is
        /// re-anchored to the window base location on every capture. On return verifyResult holds
        /// text, "detection failure" if the worker left none, and endTime holds the stamp of the
        /// succeeding pass or 0.
        /// </summary>
        public bool RunProcess(selenium.command.K_ScreenCaptureMode captureMode, string procName, string wndTitle, bool useFindImage,  int timeout, Rectangle changeArea, int fixTimeMs, bool isWaitChange, out string verifyResult, out long endTime)
        {
            Point baseLocation;

            bool result = false;
            long tempEndTIme = 0;
            Rectangle monitorArea = changeArea;
            // Sleep after the first capture; it is also passed as the polling interval to
            // SafetyJoinAndKill.
            int checkInterval = 100;
            String resultStr = "";

            // Reference crop that later crops are compared with. The worker creates and replaces
            // it, and the caller's finally disposes whatever is left.
            Bitmap prevImage = null;
            // True while the area has been seen unchanged and sw is timing how long it has stayed
            // that way.
            bool bImageStopStart = false;
            bool bStop = false;

            Stopwatch sw = new Stopwatch();
            ThreadUtil threadUtil = new ThreadUtil();

            runThread = new Thread(() => {
                try
                {
                    // Last logged state; it only keeps the Changed and stopping messages from
                    // repeating on every poll.
                    string stopStr = "";

                    while (true)
                    {
                        if (bStop)
                        {
                            return;
                        }

                        // A failed transaction ends the watch at once with result false.
                        if (selenium.TransactionCommand.TranCommandManager.IsFailed)
                        {
                            result = false;
                            Logger.Info("transaction is stopped. ChangeImage Thread out!!!");
                            break;
                        }

                        // Stamp taken before the capture; it becomes endTime if this pass
                        // succeeds.
                        tempEndTIme = (long)DateTime.UtcNow.Subtract(UnixStandardStartTime).TotalMilliseconds;

                        
                        // Without a found image, the area is re-derived from the window position
                        // on each pass, so it follows the window if the window moves.
                        if (!useFindImage)
                        {
                            baseLocation = GetBaseImageLocation(captureMode, procName, wndTitle);
                            monitorArea = GetImageSearchRect(baseLocation, changeArea);
                        }

                        using (Bitmap fullScreenImage = selenium.command.ScreenCaptureUtil.GetScreenCaptureDesktop())
                        {
                            if (fullScreenImage == null)
                            {
                                Logger.Info("fullScreenImage Image is null... next retry");

                                // A null capture is retried after a 50 ms pause, unless ThreadUtil
                                // returns true, which ends the worker.
                                if (threadUtil.IsKillAndThreadSleep(50))
                                {
                                    return;
                                }
                                continue;
                            }
                            // A zero-sized area ends the watch at once with failure and its own
                            // message.
                            if (monitorArea.Width == 0 || monitorArea.Height == 0)
                            {
                                Logger.Info("Detection area is not set.");
                                resultStr = string.Format("Detection area is not set.");
                                result = false;    
                                break;
                            }

                            // The first valid capture only sets the reference; comparison starts
                            // with the next capture.
                            if (prevImage == null)
                            {
                                prevImage = CropImage(fullScreenImage, monitorArea);
                                // Saves the full frame with the area outlined when test-mode image
                                // saving is on.
                                SaveTestImage(fullScreenImage, monitorArea, "first_prev", 0);

                                Thread.Sleep(checkInterval);
                                continue;
                            }

                            using (Bitmap images = CropImage(fullScreenImage, monitorArea))
                            {
                                try
                                {
                                    // Change mode: prevImage is never replaced here, so every crop
                                    // is compared with the first one.
                                    if (isWaitChange)
                                    {
                                        if (!CompareImageByStreamMemcmp(prevImage, images))
                                        {
                                            Logger.Info("Check Motion Detection [Success].");
                                            resultStr = string.Format("[Success] Motion Detection");   
                                            result = true;
                                            prevImage.Dispose();
                                            break;
                                        }
                                    }
                                    else
                                    {

                                        // Stop mode: identical consecutive crops mean the area is
                                        // currently still.
                                        if (CompareImageByStreamMemcmp(prevImage, images))
                                        {
                                            if (!bImageStopStart)
                                            {
                                                if (!stopStr.Equals("Changed"))
                                                {
                                                    Logger.Info("Check Motion Detection [Changed]. prev elapsed time : {0} ms, monitor start", sw.ElapsedMilliseconds);
                                                }
                                                // The first still frame starts the stopwatch from
                                                // zero.
                                                sw.Restart();
                                                bImageStopStart = true;
                                                stopStr = "Changed";

                                            }
                                            else
                                            {
                                                // Example with fixTimeMs 1000: the first still frame
                                                // restarts sw, later identical frames keep it
                                                // running, and the first one seen at 1000 ms or more
                                                // succeeds. A single differing frame before then
                                                // resets the whole wait.
                                                if (sw.ElapsedMilliseconds >= fixTimeMs)
                                                {
                                                    //Motion Stop Success
                                                    Logger.Info("Check Motion Detection [Success]. Stop elapsed time : {0} ms", sw.ElapsedMilliseconds);
                                                    resultStr = string.Format("[Success] Stop elapsed time : {0} ms", sw.ElapsedMilliseconds);
                                                    result = true;
                                                    prevImage.Dispose();
                                                    break;
                                                }
                                                else
                                                {
                                                    if (!stopStr.Equals("stopping"))
                                                    {
                                                        Logger.Info("Check Motion Detection [stopping]. Stop elapsed time : {0} ms", sw.ElapsedMilliseconds);
                                                    }
                                                    resultStr = string.Format("Stop elapsed time : {0} ms", sw.ElapsedMilliseconds);
                                                    stopStr = "stopping";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A difference stops the timer and, if a still period
                                            // was running, logs how long it lasted before
                                            // breaking.
                                            sw.Stop();
                                            if (bImageStopStart)
                                            {
                                                Logger.Info("Check Motion Detection [Failure]. Stop elapsed time : {0} ms", sw.ElapsedMilliseconds);
                                                resultStr = string.Format("Stop elapsed time : {0} ms", sw.ElapsedMilliseconds);
                                                stopStr = "Failure";
                                            }
                                            bImageStopStart = false;

                                            // The current crop becomes the new reference, so
                                            // stillness is measured from the latest movement.
                                            prevImage.Dispose();
                                            prevImage = CropImage(fullScreenImage, monitorArea);
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Comparison errors are logged and the loop keeps polling.
                                    Logger.Info(e.ToString());
                                }

                                // 50 ms pause between polls; a true result from ThreadUtil ends
                                // the worker.
                                if (threadUtil.IsKillAndThreadSleep(50))
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
                catch (ThreadInterruptedException)
                {
                    Logger.Info("ThreadInterruptedException ChangeImage: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (ThreadAbortException)
                {
                    Logger.Info("ThreadAbortException ChangeImage: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (Exception e)
                {
                    Logger.Info("Exception ChangeImage: {0} // {1}", Thread.CurrentThread.ManagedThreadId, e.Message);
                }

             });

            // Runs as a background thread, so the worker does not keep the process alive.
            runThread.IsBackground = true;
            try
            {
                runThread.Start();
                // Blocks the caller while ThreadUtil joins the worker with timeout and
                // checkInterval; the shared locals are read only after this returns.
                threadUtil.SafetyJoinAndKill(runThread, timeout, checkInterval);
            }
            finally
            {

                // If the worker wrote no text, for example when it ends before any comparison, the
                // text becomes "detection failure".
                if (string.IsNullOrWhiteSpace(resultStr))
                {
                    resultStr = "detection failure";
                }
                verifyResult = resultStr;
                // endTime is reported only for a successful watch.
                if (!result)
                    tempEndTIme = 0;
                endTime = tempEndTIme;

                if (prevImage != null)
                {
                    prevImage.Dispose();   
                }
            }
            // A timeout overrides whatever result the worker had written.
            if (threadUtil.IsTimeout())
            {
                result = false;
                Logger.Info("ChangeImage is Timeout.");
            }

            return result;
        }
        
        /// <summary>
        /// Searches each desktop capture for the template passed as the final SearchImage argument,
        /// inside the area derived from LocationImageFind and the window base location. A find,
        /// judged by Similarity and HighLow, triggers RunProcess on the area that
        /// chageImageLocation places relative to the match. That call uses FixTimeMs as still time
        /// and only the remaining budget as timeout, and its result becomes this method's result.
        /// verifyResult shows the last ratio, the success condition and, after a find, RunProcess's
        /// own text.
        /// </summary>
        public bool Run(int timeout, net.beltero.selenium.command.K_ScreenCaptureMode captureMode, System.Drawing.Bitmap searchImage, string procName, string wndTitle, bool isWaitChange, out string verifyResult, out long endTime, Bitmap SearchImage)
        {
            net.beltero.selenium.command.ScreenCapture sc;
            Point baseImageLocation = new Point();
            Rectangle tempSearchRect = new Rectangle();

            bool result = false;
            // Counts search attempts and numbers the saved test images; it starts at 1 and rises
            // in the finally of each attempt.
            int retryCount = 1;

            string resultStr = String.Empty;

            double lastSimilarity = 0;

            long tempEndTIme = 0;
            double temp_matchingRatio = 0;

            // Reset on each attempt; after the join it decides which verifyResult text is built.
            bool bImageFIndSucces = false;
            string resultChangeProcessStr = String.Empty;

            ThreadUtil threadUtil = new ThreadUtil();
            // Started before the worker, so the nested RunProcess can be given only the time left.
            Stopwatch runSw = Stopwatch.StartNew();
            
            runThread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        if (selenium.TransactionCommand.TranCommandManager.IsFailed)
                        {
                            result = false;
                            Logger.Info("transaction is stopped. ImageCompare Thread out!!!");
                            break;
                        }

                        // A new ScreenCapture is built per attempt, so the window base location is
                        // read fresh each time.
                        sc = new net.beltero.selenium.command.ScreenCapture(captureMode, procName, wndTitle);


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
                            try
                            {

                                // The search area is recomputed from the current window position
                                // on every attempt.
                                baseImageLocation = sc.GetBaseWindowLocation();
                                tempSearchRect = net.beltero.selenium.TransactionCommand.ScreenShotUtilV2.GetImageSearchRect(baseImageLocation, this.LocationImageFind);

                                // Checked again just before the search, so a transaction that
                                // fails during the window lookup stops the attempt.
                                if (net.beltero.selenium.TransactionCommand.TranCommandManager.IsFailed)
                                {
                                    result = false;
                                    Logger.Info("transaction is stopped. ImageCompare Thread out!!!");
                                    break;
                                }

                                bImageFIndSucces = false;
                                // The search result object is disposed when each attempt ends.
                                using (ImageSearchNameSpase.ImageSearchResult res = imageSearch.SearchMatchedLocationFromBaseImage(fullScreenImage, tempSearchRect, SearchImage, .5))
                                {
                                    // A null result ends the search with failure instead of
                                    // retrying.
                                    if (res == null)
                                    {
                                        result = false;
                                        Logger.Info("Verify Image Error, Check cropimage size, Search Area!!!, Image Verify Failed!!");
                                        break;
                                    }
                                    temp_matchingRatio = res.matchingRatio;
                                    lastSimilarity = res.matchingRatio;
                                    // Example with HighLow 1 and Similarity 0.8: a ratio of 0.85
                                    // gives 0.05 > 0 and counts as found; 0.75 gives -0.05 and the
                                    // loop polls again.
                                    double sub = res.matchingRatio - Similarity;
                                    bImageFIndSucces = (sub * HighLow > 0);

                                    // In test mode the scan and find areas and the ratio are
                                    // recorded on TestResult as X|Y|Width|Height strings, even
                                    // when image saving is off.
                                    if (net.beltero.bsl.utils.MirelorRegistry.IsTestMode)
                                    {
                                        net.beltero.CollectorManager.TestResult.scanAreaInfo = String.Format("{0}|{1}|{2}|{3}", tempSearchRect.X, tempSearchRect.Y, tempSearchRect.Width, tempSearchRect.Height);
                                        net.beltero.CollectorManager.TestResult.findAreaInfo = String.Format("{0}|{1}|{2}|{3}", res.x, res.y, res.width, res.height);
                                        net.beltero.CollectorManager.TestResult.matchRatio = res.matchingRatio;

                                        if (!net.beltero.bsl.utils.MirelorRegistry.IsNotSaveImage)
                                        {
                                            // Each attempt saves the full frame as a _base file
                                            // and the search result image with its ratio to four
                                            // decimals and S or F; for example, ItemIndex 3,
                                            // attempt 2 and ratio 0.85 give
                                            // Operation(3)_2_MatchRatio(0.8500)_S.jpg.
                                            string dir = net.beltero.bsl.utils.UserEnvironment.PAM_RESULT_DIR + @"TestResultV3\ImageMatchResult\" + this.CurrTestrunFolderName;
                                            DirectoryInfo di = new DirectoryInfo(dir);
                                            if (!di.Exists)
                                            {
                                                di.Create();
                                            }
                                            string saveImageFile = dir + @"\" + string.Format("Operation({0})_{1}_MatchRatio({2:0.0000})_{3}", ItemIndex, retryCount, res.matchingRatio, bImageFIndSucces ? "S" : "F") + ".jpg";
                                            string saveImageCrop = dir + @"\" + string.Format("Operation({0})_{1}_base", ItemIndex, retryCount) + ".jpg";

                                            fullScreenImage.Save(saveImageCrop, System.Drawing.Imaging.ImageFormat.Jpeg);
                                            res.resultImage.Save(saveImageFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        }
                                    }

                                    // ImageSearch 성공하면 Check Image 상태를 체크하기위한 이동이미지 위치 검색 포인트 계산
                                    if (bImageFIndSucces)
                                    {
                                        // The match position is the base point for
                                        // chageImageLocation, so the watched area moves to
                                        // wherever the template was found.
                                        Point p = new Point(res.x, res.y);
                                        // The nested wait gets only the time left of the outer
                                        // timeout, less the 100 ms its own join waits before it
                                        // kills its worker, so it ends before the outer join gives
                                        // up on this worker.
                                        int remainMs = Math.Max(0, timeout - (int)runSw.ElapsedMilliseconds - 100);
                                        // Passing useFindImage true keeps RunProcess from
                                        // re-anchoring the area to the window. RunProcess's result
                                        // and endTime replace this method's own, and the loop ends
                                        // whatever the outcome.
                                        result = RunProcess(captureMode, procName, wndTitle, true, remainMs, net.beltero.selenium.TransactionCommand.ScreenShotUtilV2.GetImageSearchRect(p, this.chageImageLocation), this.FixTimeMs, isWaitChange, out resultChangeProcessStr, out tempEndTIme);
                                        break;
                                    }
                                }

                                // No find: pause 50 ms and search again, unless ThreadUtil returns
                                // true, which ends the worker.
                                if (threadUtil.IsKillAndThreadSleep(50))
                                {
                                    return;
                                }
                            }
                            catch (ThreadAbortException)
                            {
                            }
                            catch (ArgumentException ae)
                            {
                                Logger.Info("Check Compare Image : ArgumentException :{0}", ae);
                            }
                            catch (NullImageException ne)
                            {
                                // NullImageException ends the loop; ArgumentException and other
                                // exceptions are logged and the search retries.
                                Logger.Warning("Check Compare Image : NullImageException :{0}", ne);
                                break;
                            }
                            catch (Exception e)
                            {
                                Logger.Error("Check Compare Image : Exception :{0}", e);
                            }
                            finally
                            {
                                // Runs on every exit from the attempt, including break, so the
                                // count advances once per attempt.
                                retryCount++;
                            }
                        }
                    }
                }
                catch (ThreadInterruptedException)
                {
                    Logger.Info("ThreadInterruptedException ChangeImage2: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (ThreadAbortException)
                {
                    Logger.Info("ThreadAbortException ChangeImage2: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (Exception e)
                {
                    Logger.Info("Exception ChangeImage2: {0} // {1}", Thread.CurrentThread.ManagedThreadId, e.Message);
                }
            });

            runThread.IsBackground = true; 
            try
            {
                runThread.Start();
                // Same join as in RunProcess but with a 100 ms interval; the nested RunProcess
                // runs its own join inside this worker.
                threadUtil.SafetyJoinAndKill(runThread, timeout, 100);
            }
            finally
            {

                Logger.Info("Check Change Image : Run :: matchingRatio({0}), Success Condition({1} {2})", temp_matchingRatio, Similarity, HighLow == 1 ? "Up" : "Down");
                // After a find, the message carries RunProcess's text; without one, it reports the
                // failed search. P prints the last ratio as a percentage with two decimals, and P0
                // prints Similarity with none, so 0.8 shows as 80 percent.
                if (bImageFIndSucces)
                {
                    resultStr = string.Format("Similarity({0:P})(Success Condition({1:P0} {2}) : {3}",
                    lastSimilarity, Similarity, HighLow == 1 ? "Up" : "Down", resultChangeProcessStr);
                }
                else
                {
                    resultStr = string.Format("Clipping Image FInd Failed. Similarity({0:P})(Success Condition({1:P0} {2})",
                    lastSimilarity, Similarity, HighLow == 1 ? "Up" : "Down");
                }
                verifyResult = resultStr;
                // endTime stays 0 unless both the search and the nested watch succeeded.
                if (!result)
                    tempEndTIme = 0;
                endTime = tempEndTIme;
            }
            
            
            
            // A timeout forces false even if the nested watch had succeeded.
            if (threadUtil.IsTimeout())
            {
                result = false;
                Logger.Info("ChangeImage2 is Timeout.");
            }

            return result;
        }
        private void IsAliveToKill(Thread thr)
        {
            if (thr.IsAlive)
                thr.Abort();
        }

        ~CheckChangeImage()
        {
        }
        
        /// <summary>
        /// Acts only in test mode with saving allowed. It outlines serchArea in red on a clone, so
        /// the caller's frame is left untouched, and writes
        /// Operation(ItemIndex)_imageIndex_comment.jpg under ChangeImageResult.
        /// </summary>
        private void SaveTestImage(Bitmap baseImage, Rectangle serchArea, string comment, int imageIndex = 0)
        {
            if (net.beltero.bsl.utils.MirelorRegistry.IsTestMode && !net.beltero.bsl.utils.MirelorRegistry.IsNotSaveImage)
            {
                using (Bitmap bmp = (Bitmap)baseImage.Clone())
                {
                    string dir = net.beltero.bsl.utils.UserEnvironment.PAM_RESULT_DIR + @"TestResultV3\ChangeImageResult\" + this.CurrTestrunFolderName;
                    DirectoryInfo di = new DirectoryInfo(dir);
                    if (!di.Exists)
                    {
                        di.Create();
                    }
                    string saveImage = dir + @"\" + string.Format("Operation({0})_{1}_{2}", ItemIndex, imageIndex, comment) + ".jpg";

                    using (Graphics graphics = Graphics.FromImage(bmp))
                    {
                        graphics.DrawRectangle(Pens.Red, serchArea);
                    }

                    bmp.Save(saveImage, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
        }
    }
}
