using System;
using System.Drawing;
using System.IO;
using System.Threading;
using ImageSearchNameSpase;
using net.beltero.selenium;
using net.beltero.selenium.command;
using net.beltero.selenium.TransactionCommand;
using net.beltero.selenium.util;
using ScenarioEditorInfo;

namespace net.beltero.ServiceMeasure
{
    /// <summary>
    /// The operations on the screen and its windows: the mouse wheel, another window, a click on an image, reading text
    /// (from an image or the page) into the saved text that TypeText, SetVariable and {{SAVED_TEXT}} take.
    /// </summary>
    public partial class ScenarioRun
    {
        /// <summary>Scroll: scrollLines wheel notches at (scrollX, scrollY); positive rolls forward (up).</summary>
        private void MouseScrollRun(MouseScroll scroll)
        {
            runTran.TranMouseScroll(Convert.ToInt32(GetUserVariableAppliedString(scroll.scrollX)), Convert.ToInt32(GetUserVariableAppliedString(scroll.scrollY)),
                Convert.ToInt32(GetUserVariableAppliedString(scroll.scrollLines)));
        }

        /// <summary>
        /// OtherWindow: an http(s) URL selects the browser window with that title and URL (as WaitingPopup finds one);
        /// otherwise the desktop window with the title (of the process named by URL, when given) is brought forward and
        /// moved, sized and clicked as the item asks. Waits up to the item's timeout for the window.
        /// </summary>
        private bool SelectWindowRun(ScenarioItem item)
        {
            SelectWindow window = item.selectWindow;
            string title = GetUserVariableAppliedString(window.title);
            string url = GetUserVariableAppliedString(window.URL);
            if (url.StartsWith("http://") || url.StartsWith("https://"))
            {
                if (runTran.TranWaitPopupWindow(title, url, item.timeOut, null))
                    return true;
                strFailedItem = string.Format("SelectWindow : no browser window {0} {1}", title, url);
                return false;
            }

            TranSelectWindow.SetFailTitleListClear();
            DateTime end = DateTime.Now.AddMilliseconds(item.timeOut);
            IntPtr handle;
            while ((handle = new TranSelectWindow().FindApplicationHandle(new SelectWindowFindInfo("", title, TrimExtension(url)))) == IntPtr.Zero)
            {
                if (DateTime.Now > end || TranCommandManager.IsFailed)
                {
                    strFailedItem = string.Format("SelectWindow : no window {0} {1}", title, url);
                    return false;
                }
                Thread.Sleep(200);
            }
            runTran.TranWindowAction(handle, window.IsMove, window.MoveLocationX, window.MoveLocationY, window.IsChange, window.ChangeWidth, window.ChangeHeight,
                window.isClick, window.clickPointX, window.clickPointY);
            return true;
        }

        /// <summary>
        /// ReadImageText: after its delay (seconds), finds the item's image on the screen and reads the text in its OCR
        /// area, until some is read or the item's timeout ends (the text goes to the item's variable, when it names one);
        /// fails at once without the OCR's language data or its Google credential (the path taken as TextMatch takes it).
        /// </summary>
        private bool ReadImageTextRun(ScenarioItem item)
        {
            ImageMatch match = item.imageMatch;
            double delay;
            if (item.readImageText != null && double.TryParse(GetUserVariableAppliedString(item.readImageText.delay), out delay) && delay > 0)
                Thread.Sleep((int)(delay * 1000));

            strFailedItem = string.Format("ReadImageText : no text read beside {0}", match.cropImageFileName);
            return FindItemImage(item, (screen, found) =>
            {
                using (Bitmap area = ScreenShotUtilV2.GetTextAreaImage(screen, found.x, found.y, match.ocrLocation))
                {
                    string text = area == null ? "" : OcrUtils.OcrTextProcoss(area, match.ocrLib, match.ocrLang, match.ocrFilterOptionToString, currStep.index, item.index,
                        match.magnificationRatio, match.googleOcrLanguageHintJson, currTestrunFolderName, match.isNewGoogleOcr, GetGoogleOcrKeyFilePath(match.googleVisionApiKeyFilePath)).TrimEnd('\r', '\n');
                    if (text == "NOT_FOUND_LANGUAGE" || text.StartsWith("Google Credential is not available"))
                    {
                        strFailedItem = "ReadImageText : " + text;
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(text))
                        return null;
                    globalTextValue = text;
                    if (match.variable != null)
                        SetVariableByVariableText(match.variable.VariableText, text);
                    return true;
                }
            });
        }

        /// <summary>SearchImage: finds the item's image on the screen and clicks its click point (from the image's top-left).</summary>
        private bool SearchImageRun(ScenarioItem item)
        {
            strFailedItem = string.Format("SearchImage : {0} is not on the screen", item.imageMatch.cropImageFileName);
            return FindItemImage(item, (screen, found) =>
            {
                runTran.TranMouseClick(found.x + item.imageMatch.clickPoint.X, found.y + item.imageMatch.clickPoint.Y);
                return true;
            });
        }

        /// <summary>
        /// Looks for the item's image in its search area (relative to the window of its process and title) on the screen
        /// until the item's timeout ends; each match of the item's similarity goes to found with the screen, whose
        /// answer ends the search (null: look again). False when the image is missing or never found.
        /// </summary>
        private bool FindItemImage(ScenarioItem item, Func<Bitmap, ImageSearchResult, bool?> found)
        {
            ImageMatch match = item.imageMatch;
            ImageSearch imageSearch = new ImageSearch();
            DateTime end = DateTime.Now.AddMilliseconds(item.timeOut);
            using (Bitmap searchImage = imageServer.ReadCompareImage(Path.GetFileName(match.cropImageFileName)))
            {
                while (searchImage != null && DateTime.Now < end && !TranCommandManager.IsFailed)
                {
                    Point basePos = new ScreenCapture(nCaptureMode, GetUserVariableAppliedString(match.processName), GetUserVariableAppliedString(match.title)).GetBaseWindowLocation();
                    using (Bitmap screen = ScreenCaptureUtil.GetScreenCaptureDesktop())
                    using (ImageSearchResult result = screen == null ? null : imageSearch.SearchMatchedLocationFromBaseImage(screen, ScreenShotUtilV2.GetImageSearchRect(basePos, match.searchLocation), searchImage))
                    {
                        bool? answer = result == null || result.matchingRatio * 100 < Convert.ToDouble(match.similarity) ? null : found(screen, result);
                        if (answer.HasValue)
                            return answer.Value;
                    }
                    Thread.Sleep(200);
                }
            }
            return false;
        }

        /// <summary>ReadMessageFinal: the text of the page between prefix and postfix (from or to its ends when empty).</summary>
        private bool ReadMessageRun(ReadMessage message)
        {
            string text, prefix = GetUserVariableAppliedString(message.prefix), postfix = GetUserVariableAppliedString(message.postfix);
            try
            {
                text = runTran.TranExecuteScript("return document.body.innerText") ?? "";
            }
            catch (Exception e)
            {
                strFailedItem = "ReadMessage : " + e.Message;
                return false;
            }
            int start = prefix.Length == 0 ? 0 : text.IndexOf(prefix);
            int stop = start < 0 ? -1 : postfix.Length == 0 ? text.Length : text.IndexOf(postfix, start + prefix.Length);
            if (stop < 0)
            {
                strFailedItem = string.Format("ReadMessage : no text between '{0}' and '{1}'", prefix, postfix);
                return false;
            }
            globalTextValue = text.Substring(start + prefix.Length, stop - start - prefix.Length);
            return true;
        }
    }
}
