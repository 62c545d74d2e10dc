/*
 * Collects recorded user actions from browser and application recorders into one ordered list and
 * turns that list into a scenario when it is read. Incoming actions pass through addActionList,
 * which tracks browser handles and queues or drops steps that come from a second browser window.
 * It then hands each item to addActionListProcess, which can hold one web action back so that a
 * later focus-out action is written before it. getActionList flushes the held action and runs
 * fixed passes in order: step-divider cleanup, trimming before the first navigation, inserting
 * window switches, placing marker dividers and recomputing oversized crop images. clearList resets
 * the list, the held action, the popup state and the queue between recordings.
 */
using ImageSearchMagicWand;
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WaitForm;

namespace RemoteObject
{
    /// <summary>
    /// Deriving from MarshalByRefObject makes clients hold a proxy, so every call runs on the
    /// server's instance, while ActionValue arguments and results cross the process boundary as
    /// serialized copies.
    /// </summary>
    public class ActionRecord : MarshalByRefObject
    {

        #region Member Variable

        /// <summary>
        /// Lower bound, as a fraction of the screenshot's width and height, for a region to count
        /// as a crop candidate.
        /// </summary>
        const float MINIMUM_RATIO = 0.005f;
        /// <summary>
        /// Upper bound fraction: a saved crop or a candidate region larger than this in both
        /// dimensions is treated as too big.
        /// </summary>
        const float MAXIMUM_RATIO = 0.5f;
        /// <summary>
        /// Pixel distance the region-search seed is moved for each direction other than Center.
        /// </summary>
        const int MOVE_SEED_POINT = 5;

        /// <summary>
        /// Size in pixels of the fallback crop box that is centred on the click when no region is
        /// found.
        /// </summary>
        const int DEFAULT_WIDTH = 58;
        const int DEFAULT_HEIGHT = 30;
        /// <summary>
        /// Recorded actions in scenario order; getActionList rewrites this list in place.
        /// </summary>
        public List<ActionValue> actionValueList = new List<ActionValue>();
        /// <summary>
        /// Distinct handles from web and scroll actions, each stored once; clearList empties it.
        /// </summary>
        public List<long> handleList = new List<long>();
        public List<long> processList = new List<long>();

        /// <summary>
        /// One web action held back so that a following focus-out action can be written before it.
        /// </summary>
        private ActionValue beforeValue;

        /// <summary>
        /// First nonzero handle given to setMainBrowserHandle; 0 means not yet set, and while it is
        /// 0 popup detection stays off.
        /// </summary>
        long mainBrowserHandle;
        /// <summary>
        /// True while actions arrive from a handle other than the main one.
        /// </summary>
        bool isPopup;
        /// <summary>
        /// Step dividers from a popup, waiting for the next ordinary action from the same handle to
        /// replay them.
        /// </summary>
        public List<ActionStack> otherBrowserActionQue = new List<ActionStack>();

        /// <summary>
        /// Next image number handed out by getImageIndex.
        /// </summary>
        public int imageIndex = 1;

        /// <summary>The recording lives as long as the recorder: no lease, so idle minutes do not drop it.</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// A queued action paired with the focus-out flag it arrived with, so that replay treats it
        /// the same way.
        /// </summary>
        public class ActionStack
        {
            public ActionValue item;
            public bool isFocusOut;

            public ActionStack(ActionValue item, bool isFocusOut)
            {
                this.item = item;
                this.isFocusOut = isFocusOut;
            }
        }

        public void addActionList(ActionValue item, bool isFocusOut)
        {

            #region other WinFmForm Event
            if (item != null)
            {
                // handle 관리
                if (item.recordType == RecordType.Web || item.actionType == ActionType.MouseScroll)
                {
                    // An empty list simply takes the first handle; otherwise a handle is added
                    // only if it is not already present.
                    if (handleList.Count == 0)
                    {
                        handleList.Add(item.browserHandle);
                    }
                    else
                    {
                        if (!handleList.Contains(item.browserHandle))
                        {
                            handleList.Add(item.browserHandle);
                        }
                    }

                    // Popup mode starts when both the main handle and the item's handle are known
                    // and differ, for example main 100 with an item from 200; a zero handle on
                    // either side never counts as a popup.
                    if (mainBrowserHandle != 0 && item.browserHandle != 0 && mainBrowserHandle != item.browserHandle)
                    {
                        isPopup = true;
                        Logger.Info("main browser handle = {0}, item browser handle = {1}", mainBrowserHandle, item.browserHandle);

                        if (item.actionType == ActionType.LastPage)
                        {
                            #region LastPage 처리
                            return;
                            #endregion
                        }
                        else if (item.actionType != ActionType.Navigate && item.actionType != ActionType.StepDivide)
                        {
                            #region 마지막 이벤트를 제외하고 Action 처리
                            // Queued step dividers from this popup are replayed through
                            // addActionListProcess before the current action. FindAll returns a
                            // separate list, so removing from the queue inside the loop does not
                            // disturb the iteration.
                            foreach (ActionStack actionStack in otherBrowserActionQue.FindAll(stack => stack.item.browserHandle == item.browserHandle))
                            {
                                addActionListProcess(actionStack.item, actionStack.isFocusOut);
                                otherBrowserActionQue.Remove(actionStack);
                            }
                            #endregion
                        }
                        else
                        {
                            #region StepDivide Event 시 큐에 저장
                            // A Navigate from a popup is dropped, while a step divider is queued
                            // until an ordinary action from the same handle replays it.
                            if (item.actionType != ActionType.Navigate)
                            {
                                otherBrowserActionQue.Add(new ActionStack(item, isFocusOut));
                                return;
                            }
                            return;
                            #endregion
                        }
                    }
                    else if (isPopup)
                    {
                        #region PopUp 닫히는 시점 처리

                        // While a popup is open, an action with no handle is dropped entirely and
                        // popup mode stays on.
                        if (item.browserHandle == 0)
                        {
                            return;
                        }
                        // Coming back to the main window ends popup mode and records a
                        // SelectWindow built from this item. It goes straight into the list, so
                        // any held action is written after it.
                        isPopup = false;
                        ActionValue selectWindowEvent = new ActionValue();
                        selectWindowEvent.actionType = ActionType.SelectWindow;
                        selectWindowEvent.URL = item.URL;
                        selectWindowEvent.title = item.title;
                        selectWindowEvent.browserHandle = item.browserHandle;
                        actionValueList.Add(selectWindowEvent);
                        #endregion
                    }
                }
            }
            #endregion

            // Every action that gets past the popup checks, including null, ends in the
            // hold-and-flush step.
            addActionListProcess(item, isFocusOut);
        }

        public void addHTMLActionData(ActionValue item)
        {
            // The browser's DOM details are copied onto the latest SearchImage entry already in
            // the list; the held action is not looked at.
            ActionValue prevItem = getLastClickEvent();
            // With no recorded click to complete, the browser's action is recorded as it came.
            if (prevItem == null)
            {
                addActionList(item, true);
                return;
            }
            prevItem.attHref = item.attHref;
            prevItem.attName = item.attName;
            prevItem.tagName = item.tagName;
            prevItem.inputType = item.inputType;
            prevItem.className = item.className;
            prevItem.frameName = item.frameName;
            prevItem.id = item.id;
        }

        /// <summary>
        /// Only the first nonzero handle is kept; later calls are ignored until clearList sets it
        /// back to 0.
        /// </summary>
        public void setMainBrowserHandle(long handle)
        {
            if (this.mainBrowserHandle == 0)
            {
                this.mainBrowserHandle = handle;
            }
        }

        /// <summary>
        /// Inserts a SelectWindow entry at index; a zero handle inserts nothing.
        /// </summary>
        private void insertSelectWindowEvent(int index, string url, string title, long browserHandle)
        {
            if (browserHandle == 0)
            {
                return;
            }
            ActionValue selectWindowEvent = new ActionValue();
            selectWindowEvent.actionType = ActionType.SelectWindow;
            selectWindowEvent.URL = url;
            selectWindowEvent.title = title;
            selectWindowEvent.browserHandle = browserHandle;
            actionValueList.Insert(index, selectWindowEvent);
        }

        /// <summary>
        /// Writes an item into the list while holding back at most one web action in beforeValue.
        /// For a web action with isFocusOut set, the item is written first and the held action
        /// after it. Without the flag, the held action is written and the new item becomes held.
        /// Null takes the web path, so a null without focus-out flushes and clears the hold. Any
        /// other record type flushes the held action and is then written directly.
        /// </summary>
        private void addActionListProcess(ActionValue item, bool isFocusOut)
        {
            #region MouseClick check
            if (item == null || item.recordType == RecordType.Web)
            {
                if (isFocusOut)
                {
                    if (item != null)
                    {
                        actionValueList.Add(item);
                    }
                    if (beforeValue != null)
                    {
                        actionValueList.Add(beforeValue);
                        beforeValue = null;
                    }
                    return;
                }
                else
                {
                    if (beforeValue != null)
                    {
                        actionValueList.Add(beforeValue);
                    }
                    beforeValue = item;
                    return;
                }
            }
            if (beforeValue != null)
            {
                actionValueList.Add(beforeValue);
            }
            beforeValue = null;
            actionValueList.Add(item);
            #endregion

            // Only application actions reach this log line, because the web paths return earlier.
            Console.WriteLine("addActionList - {0} / {1}", item == null ? null : item.recordType + "", item == null ? null : item.clickPointOnScreen + "");
        }

        /// <summary>
        /// Each call flushes the held action and then runs the whole pass sequence again on the
        /// stored list.
        /// </summary>
        public List<ActionValue> getActionList()
        {
            // A held step divider stays held, so it is not written here; any other held action is
            // appended.
            if (beforeValue != null && beforeValue.actionType != ActionType.StepDivide)
            {
                actionValueList.Add(beforeValue);
                beforeValue = null;
            }

            if (actionValueList.Count > 2)
            {
                // With more than two entries, runs of adjacent step dividers shrink to one.
                // RemoveAt(--i) drops the earlier divider of a pair and steps back, so the loop's
                // increment compares the same slot with the next entry again. For example
                // Navigate, Divide, Divide, Divide, Click becomes Navigate, Divide, Click.
                for (int i = 1; i < actionValueList.Count; i++)
                {
                    if (actionValueList[i - 1].actionType == ActionType.StepDivide && actionValueList[i].actionType == ActionType.StepDivide)
                    {
                        actionValueList.RemoveAt(--i);
                    }
                }

                // A single trailing divider is then removed.
                if (actionValueList[actionValueList.Count - 1].actionType == ActionType.StepDivide)
                {
                    actionValueList.RemoveAt(actionValueList.Count - 1);
                }
            }

            // The order matters: entries before the first navigation are dropped before window
            // switches are inserted, markers are placed after those insertions, and crop images
            // are recomputed last on the final list.
            removeItemsBeforeNavigate();
            checkOtherBrowser();
            readjustStepDivide();
            // readjustCropImage runs while a wait window shows progress text, starting at 0%.
            WaitWindow.Show(readjustCropImage, wateMessage());
            return actionValueList;
        }

        /// <summary>
        /// Builds the progress text; the percent arrives as a string, for example "37".
        /// </summary>
        private string wateMessage(string percent = "0")
        {
            return string.Format("Please wait ...... {0}%", percent);
        }

        /// <summary>
        /// Seed positions for the region search: the click point itself, or the click point moved
        /// by MOVE_SEED_POINT pixels in one of four directions.
        /// </summary>
        enum direction
        {
            Center,
            Left,
            Right,
            Top,
            Bottom
        }

        /// <summary>
        /// For each SearchImage entry whose saved crop is more than half the screenshot in both
        /// width and height, replaces the crop with a tighter one around the click point. Entries
        /// whose screenshot or crop path is empty, or whose image loads as null, are skipped, but
        /// the finally block still disposes the bitmaps and advances the progress text.
        /// </summary>
        private void readjustCropImage(object sender, WaitWindowEventArgs e)
        {
            for (int i = 0; i < actionValueList.Count; i++)
            {
                List<MagicWandResult> resultList = new List<MagicWandResult>();
                Rectangle result = new Rectangle();
                MagicWand magicWand = new MagicWand();

                Bitmap screenshot = null;
                Bitmap cropImage = null;

                try
                {
                    if (actionValueList[i].actionType == ActionType.SearchImage)
                    {
                        if (!String.IsNullOrEmpty(actionValueList[i].screenshotFilePath))
                        {
                            screenshot = (Bitmap)net.beltero.pc.scenarioeditorUtils.ImageUtilities.loadImageFromFile(actionValueList[i].screenshotFilePath);
                        }
                        if (!String.IsNullOrEmpty(actionValueList[i].cropImageFilePath))
                        {
                            cropImage = (Bitmap)net.beltero.pc.scenarioeditorUtils.ImageUtilities.loadImageFromFile(actionValueList[i].cropImageFilePath);
                        }

                        if (cropImage == null || screenshot == null)
                        {
                            continue;
                        }

                        magicWand.setScreenshot(actionValueList[i].screenshotFilePath);

                        if (cropImage.Size.Width > screenshot.Size.Width * MAXIMUM_RATIO && cropImage.Size.Height > screenshot.Size.Height * MAXIMUM_RATIO)
                        {
                            // The click is moved into screenshot coordinates by adding the
                            // window's origin in the screenshot; for example, browser point (150,
                            // 80) with the window at (20, 60) gives (170, 140).
                            Point clickPointOnScreenshot = new Point (actionValueList[i].clickPointOnBrowser.X + actionValueList[i].parentWindowPointAtScreenshot.X
                                                                    , actionValueList[i].clickPointOnBrowser.Y + actionValueList[i].parentWindowPointAtScreenshot.Y);

                            // Five searches run, one per direction value, and their candidate
                            // regions are pooled.
                            foreach (direction type in Enum.GetValues(typeof(direction)))
                            {
                                resultList.AddRange(reFindCropImageLocation(magicWand, actionValueList[i], screenshot, clickPointOnScreenshot, type));
                            }

                            // Sorting by areaSize in ascending order makes the smallest surviving
                            // region the chosen one.
                            resultList.Sort(delegate (MagicWandResult x, MagicWandResult y)
                            {
                                return x.areaSize.CompareTo(y.areaSize);
                            });

                            result = resultList.Count > 0 ? resultList[0].rectangle : new Rectangle();

                            // When no region survives, a default 58 by 30 box is centred on the
                            // click; for a click at (200, 100) it spans (171, 85) to (229, 115).
                            if (result.IsEmpty)
                            {
                                result = new Rectangle(new Point(clickPointOnScreenshot.X - (DEFAULT_WIDTH / 2), clickPointOnScreenshot.Y - (DEFAULT_HEIGHT / 2)), new Size(DEFAULT_WIDTH, DEFAULT_HEIGHT));
                            }
                            
                            changeCropImage(actionValueList[i], screenshot, result, clickPointOnScreenshot);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("readjustCropImage Exception : {0}", ex.ToString());
                    MessageBox.Show("Scenario Create Failed. Please try again.");
                }
                finally
                {
                    if (screenshot != null) screenshot.Dispose();
                    if (cropImage != null) cropImage.Dispose();
                    // Progress is the share of entries handled, truncated to an integer, so entry
                    // 3 of 8 gives 37%.
                    e.Window.Message = wateMessage(((int)((double)(i + 1) / (double)actionValueList.Count * 100)).ToString());
                }
            }
        }

        /// <summary>
        /// Runs the magic wand from one seed point and keeps only regions of a useful size. The
        /// seed is shifted by direction and then clamped into the screenshot, so a click near an
        /// edge still searches inside the image. A failed search is logged and yields an empty
        /// list.
        /// </summary>
        private List<MagicWandResult> reFindCropImageLocation(MagicWand magicWand, ActionValue value, Bitmap screenshot, Point clickPointByScreenshot, direction type)
        {
            Point seedPoint = clickPointByScreenshot;
            List<MagicWandResult> resultList = new List<MagicWandResult>();

            switch (type)
            {
                case direction.Left:
                    seedPoint.X -= MOVE_SEED_POINT;
                    break;
                case direction.Right:
                    seedPoint.X += MOVE_SEED_POINT;
                    break;
                case direction.Top:
                    seedPoint.Y -= MOVE_SEED_POINT;
                    break;
                case direction.Bottom:
                    seedPoint.Y += MOVE_SEED_POINT;
                    break;
            }

            if (screenshot.Width <= seedPoint.X) seedPoint.X = screenshot.Width - 1;
            if (seedPoint.X < 0) seedPoint.X = 0;
            if (screenshot.Height <= seedPoint.Y) seedPoint.Y = screenshot.Height - 1;
            if (seedPoint.Y < 0) seedPoint.Y = 0;

            MagicWandResult[] results = null;
            try
            {
                results = magicWand.search(seedPoint);
            }
            catch (Exception ex)
            {
                Logger.Error("reFindCropImageLocation error => {0}", ex.ToString());
            }

            if (results != null)
            {
                foreach (MagicWandResult result in results)
                {
                    // A region must be at least 0.5% of the screenshot in both width and height,
                    // and is dropped only if it is larger than half in both. For a 1920 by 1080
                    // screenshot, the minimum is 9.6 by 5.4, and a region wider than 960 and
                    // taller than 540 is rejected.
                    if (result.rectangle.Width >= screenshot.Size.Width * MINIMUM_RATIO
                                    && result.rectangle.Height >= screenshot.Size.Height * MINIMUM_RATIO)
                    {
                        if (result.rectangle.Width > screenshot.Size.Width * MAXIMUM_RATIO
                        && result.rectangle.Height > screenshot.Size.Height * MAXIMUM_RATIO)
                        {
                            continue;
                        }
                        resultList.Add(result);
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// Saves a new crop of the chosen region with a 10-pixel margin, then updates the entry's
        /// crop location and click offset.
        /// </summary>
        private void changeCropImage(ActionValue value, Bitmap screenshot, Rectangle rect, Point clickPointByScreenshot)
        {
            // The margin is clipped to 0 at the top and left edges. Near the right or bottom edge,
            // the size is cut so the crop ends one pixel inside the image. For region (171, 85,
            // 58, 30) away from the edges, the crop is (161, 75, 78, 50).
            Point cropPoint = new Point(rect.X - 10 < 0 ? 0 : rect.X - 10, rect.Y - 10 < 0 ? 0 : rect.Y - 10);
            Size cropSize = new Size(cropPoint.X + (rect.Size.Width + 20) >= screenshot.Width ? screenshot.Width - 1 - cropPoint.X : rect.Size.Width + 20
                                    , cropPoint.Y + (rect.Size.Height + 20) >= screenshot.Height ? screenshot.Height - 1 - cropPoint.Y : rect.Size.Height + 20);
            Rectangle cropRect = new Rectangle(cropPoint, cropSize);

            try
            {
                // The crop is written in 24-bit RGB over the existing crop file. A failure here is
                // only logged, and the location fields below are still updated.
                using (Bitmap cropImg = screenshot.Clone(cropRect, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                {
                    cropImg.Save(value.cropImageFilePath);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("changeCropImage error => {0} , {1}, {2}", ex.ToString(), screenshot.Size.ToString() , value.screenshotFilePath);
            }

            // cropImageLocation is stored relative to the parent window by subtracting the
            // window's origin in the screenshot; offsetClickPoint is then the screenshot click
            // point minus this shifted corner.
            cropRect.X = cropRect.X - value.parentWindowPointAtScreenshot.X;
            cropRect.Y = cropRect.Y - value.parentWindowPointAtScreenshot.Y;
            value.cropImageLocation = cropRect;
            value.offsetClickPoint = new Point(clickPointByScreenshot.X - cropRect.X, clickPointByScreenshot.Y - cropRect.Y);
        }

        /// <summary>
        /// Drops every entry before the first web Navigate, so the scenario starts at its first
        /// navigation; when that entry is at index 0, or there is none, nothing changes.
        /// </summary>
        private void removeItemsBeforeNavigate()
        {
            int navigatePoint = 0;
            for (int i = 0; i < actionValueList.Count; i++)
            {
                if (actionValueList[i].recordType == RecordType.Web && actionValueList[i].actionType == ActionType.Navigate)
                {
                    navigatePoint = i;
                    break;
                }
            }

            if (navigatePoint > 0)
            {
                // Removal runs backwards so the remaining indexes stay valid while deleting.
                for (int i = navigatePoint - 1; i >= 0; i--)
                {
                    actionValueList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Inserts a SelectWindow entry wherever the browser handle changes between consecutive
        /// entries that have one. Index 0 is never examined, -1 marks that no handle has been seen
        /// yet, and entries with handle 0 are ignored.
        /// </summary>
        private void checkOtherBrowser()
        {
            long beforeHandle = -1;
            for(int i = 1; i < actionValueList.Count; i++)
            {
                if(actionValueList[i].browserHandle != 0)
                {
                    if (beforeHandle == -1)
                    {
                        beforeHandle = actionValueList[i].browserHandle;
                    }
                    else
                    {
                        if (beforeHandle != actionValueList[i].browserHandle)
                        {
                            try
                            {
                                beforeHandle = actionValueList[i].browserHandle;

                                // When the switch happens on a step divider, the SelectWindow goes
                                // after it. Its URL and title come from the first following
                                // entries that have them, and the loop then skips both the new
                                // entry and the one after it.
                                if (actionValueList[i].actionType == ActionType.StepDivide && i + 1 < actionValueList.Count)
                                {
                                    insertSelectWindowEvent(i+1, getUrlFromNextItem(i + 1), getTitleFromNextItem(i + 1), actionValueList[i + 1].browserHandle);
                                    i+=2;
                                }
                                else
                                {
                                    // Otherwise the SelectWindow is inserted in front of the
                                    // changed entry, and the extra increment skips that entry,
                                    // which is now one slot later.
                                    insertSelectWindowEvent(i, actionValueList[i].URL, actionValueList[i].title, actionValueList[i].browserHandle);
                                    i++;
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Error("getActionList ==> {0}", e.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans forward from p for the first entry whose title is not blank or whitespace. Running
        /// past the end throws, and the exception is caught and turned into an empty string.
        /// </summary>
        private string getTitleFromNextItem(int p)
        {
            try
            {
                if (string.IsNullOrEmpty((actionValueList[p].title + "").Trim()))
                {
                    return getTitleFromNextItem(p + 1);
                }
                return actionValueList[p].title;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the same forward scan for URLs, but only null or empty counts as missing here; a
        /// whitespace URL is returned as it is.
        /// </summary>
        private string getUrlFromNextItem(int p)
        {
            try
            {
                if (string.IsNullOrEmpty(actionValueList[p].URL))
                {
                    return getUrlFromNextItem(p + 1);
                }
                return actionValueList[p].URL;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Gives each step divider from index 1 on a companion marker divider with isStats set and
        /// the same handle. The marker goes one slot before the entry that precedes the divider, or
        /// replaces the entry two slots back when that entry is already a divider. For example, A,
        /// B, Divide becomes A, Marker, B, Divide.
        /// </summary>
        private void readjustStepDivide()
        {
            for (int i = 1; i < actionValueList.Count; i++)
            {
                // Markers, including those from an earlier call, carry isStats and are not given
                // another marker.
                if (actionValueList[i].actionType == ActionType.StepDivide && !actionValueList[i].isStats)
                {
                    ActionValue stepDiv = new ActionValue();
                    stepDiv.recordType = RecordType.Web;
                    stepDiv.actionType = ActionType.StepDivide;
                    stepDiv.isStats = true;
                    stepDiv.browserHandle = actionValueList[i].browserHandle;
                    if (i > 1 && actionValueList[i - 2].actionType == ActionType.StepDivide)
                    {
                        actionValueList.RemoveAt(i - 2);
                        actionValueList.Insert(i - 2, stepDiv);
                    }
                    else
                    {
                        actionValueList.Insert(i - 1, stepDiv);
                        // The insertion moves the current divider one slot to the right, so i is
                        // advanced to stay on it before the loop moves on.
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the current index and then increments it, starting at 1; clearList does not
        /// reset it.
        /// </summary>
        public int getImageIndex()
        {
            return imageIndex++;
        }

        /// <summary>
        /// Process ids are appended without a duplicate check and are not cleared by clearList.
        /// </summary>
        public void addProcess(int processId)
        {
            processList.Add(processId);
        }

        /// <summary>
        /// Returns the stored list; remote callers receive a serialized copy.
        /// </summary>
        public List<long> getProcessList()
        {
            return processList;
        }

        /// <summary>
        /// Resets the recording state for a new session: the action list, handles, main handle,
        /// held action, popup queue and popup flag. The image index and the process list are kept.
        /// </summary>
        public void clearList()
        {
            if (handleList != null)
            {
                handleList.Clear();
            }
            if (actionValueList != null)
            {
                actionValueList.Clear();
            }
            mainBrowserHandle = 0;
            beforeValue = null;
            otherBrowserActionQue.Clear();
            isPopup = false;
        }

        #endregion Member Variable

        /// <summary>
        /// Returns the most recent SearchImage entry, scanning from the end and skipping null
        /// entries, or null when there is none.
        /// </summary>
        public ActionValue getLastClickEvent()
        {
            for (int i = actionValueList.Count - 1; i >= 0; i--)
            {
                if (actionValueList[i] != null && actionValueList[i].actionType == ActionType.SearchImage)
                {
                    return actionValueList[i];
                }
            }
            return null;
        }
    }
}
