using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.beltero.selenium.command;
using net.beltero.selenium.excelcommand;
using net.jalbevio.debugReport;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using ScenarioEditorInfo;

namespace net.beltero.selenium.TransactionCommand
{
    /// <summary>
    /// Runs the transaction commands of a scenario: stop and branch decisions, the browser (through Selenium and
    /// chromedriver), key strokes, sounds, CSV reads and the debug dialogs.
    /// </summary>
    public partial class TranCommandManager
    {
        /// <summary>Set when a run stops; every waiting check polls it to give up.</summary>
        public static bool IsFailed;
        public static bool IsDocComplete;
        public static bool IsNaviStart;

        /// <summary>The browser session of the run.</summary>
        public static IWebDriver driver;

        public bool IsStop;
        /// <summary>1: stopped by the user, 2: stopped on demand.</summary>
        public int nUserStopNum;
        public int nBranchMoveItemIndex;
        public TranCommand.BranchAction currBranchAction = new TranCommand.BranchAction();

        private VerifyResultAction branchVerifyAction;

        /// <summary>bNewRun: a new run starts, so the flags of the last run are cleared.</summary>
        public TranCommandManager(bool bNewRun)
        {
            if (bNewRun)
            {
                IsFailed = false;
                IsDocComplete = false;
                IsNaviStart = false;
            }
        }

        public void TranStopProcess(string reason = "", int stepIdx = -1, int itemIdx = -1, string collect_status = "F")
        {
            Logger.Info("TranStopProcess : {0} step({1}) item({2}) status({3})", reason, stepIdx, itemIdx, collect_status);
            IsStop = true;
            IsFailed = true;
            TestResult.Content = reason;
            TestResult.Result = "failure";
            ResultReport.SetScenarioFailReason(reason, stepIdx, itemIdx);
            if (ResultReport.result != null && ResultReport.result.mainResult != null)
                ResultReport.result.mainResult.collect_status = collect_status;
        }

        #region branch
        /// <summary>The result handler of the next branch decision (a plug-in's result code, a popup's button).</summary>
        public void SetBranchVerifyAction(VerifyResultAction action)
        {
            branchVerifyAction = action;
        }

        /// <summary>
        /// Picks the success or fail action of the handler set by SetBranchVerifyAction (used once); with none, a
        /// success goes on and a failure ends the branch.
        /// </summary>
        public void CalcBranchVerifyAction(bool success, int itemOrder, out string actionText)
        {
            VerifyResultAction action = branchVerifyAction;
            branchVerifyAction = null;

            string type = action == null ? null : (success ? action.successActionType : action.failActionType);
            int value = action == null ? 0 : (success ? action.successActionValue : action.failActionValue);
            int stepNum = action == null ? -1 : (success ? action.successStepNum : action.failStepNum);

            currBranchAction = new TranCommand.BranchAction { actionType = type, actionValue = value, moveStepInfo = string.Format("{0}:{1}", stepNum, value) };

            switch (type)
            {
                case "Restart":
                case "BackJump":
                    nBranchMoveItemIndex = TranCommand.TranBranchAction.Retry;
                    break;
                case "Go":
                case "Goto":
                case "Jump":
                    nBranchMoveItemIndex = value;
                    break;
                case "StepJump":
                    nBranchMoveItemIndex = TranCommand.TranBranchAction.StepJump;
                    break;
                case "FinishStep":
                    nBranchMoveItemIndex = TranCommand.TranBranchAction.NextOperation;
                    break;
                case "FunctionError":
                    nBranchMoveItemIndex = TranCommand.TranBranchAction.FunctionErrorStop;
                    break;
                case "Stop":
                case "Error":
                case "FinishScenario":
                    nBranchMoveItemIndex = TranCommand.TranBranchAction.BranchEnd;
                    break;
                case "Continue":
                    nBranchMoveItemIndex = success ? TranCommand.TranBranchAction.Next : TranCommand.TranBranchAction.BranchOnEnd;
                    break;
                default:
                    nBranchMoveItemIndex = success ? TranCommand.TranBranchAction.Next : TranCommand.TranBranchAction.BranchEnd;
                    break;
            }

            actionText = string.Format("Result handler({0}) : operation({1}) {2} {3}", success ? "success" : "fail", itemOrder, type ?? (success ? "Next" : "Stop"), value);
            Logger.Info("CalcBranchVerifyAction : {0} -> {1}", actionText, nBranchMoveItemIndex);
        }

        /// <summary>How often an old (version 1) scenario repeats a branch: a failure until it succeeds, a success once.</summary>
        public int GetRetryMaxCount(bool success)
        {
            return success ? 1 : int.MaxValue;
        }
        #endregion

        #region browser
        /// <summary>Starts the browser of the given kind, opening url when given.</summary>
        public void TranBrowserRun(string browserType, string url)
        {
            Logger.Info("TranBrowserRun : {0} {1}", browserType, url);
            if (string.Equals(browserType, "ie", StringComparison.OrdinalIgnoreCase))
            {
                Process.Start(new ProcessStartInfo("iexplore.exe", url ?? "") { UseShellExecute = false });
                return;
            }

            if (driver == null)
            {
                ChromeOptions options = new ChromeOptions();
                string chromium = Environment.GetEnvironmentVariable("CHROME_BINARY") ?? "/usr/bin/chromium";
                if (File.Exists(chromium)) options.BinaryLocation = chromium;
                options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
                    "--disable-background-networking", "--disable-component-update", "--disable-sync",
                    "--user-data-dir=" + Path.Combine(Path.GetTempPath(), "chrome-profile-" + Guid.NewGuid().ToString("N")));
                string driverDir = Environment.GetEnvironmentVariable("CHROMEDRIVER_DIR") ?? "/usr/bin";
                ChromeDriverService service = ChromeDriverService.CreateDefaultService(driverDir, "chromedriver");
                service.HideCommandPromptWindow = true;
                driver = new ChromeDriver(service, options);
            }
            if (!string.IsNullOrEmpty(url))
            {
                driver.Navigate().GoToUrl(url);
                // The loaded page is reported as the browser hooks report it.
                IsDocComplete = CheckDocumentCompleteByJS();
                CollectBrowserEvent.IsDocumentComplete = IsDocComplete;
                CollectBrowserEvent.AddDocumentCompleteUrl(driver.Url);
                // Its frames are loaded with it (IE reports each frame's document as well).
                foreach (object frame in (IEnumerable<object>)((IJavaScriptExecutor)driver).ExecuteScript("return Array.prototype.map.call(document.querySelectorAll('frame,iframe'), function (f) { return f.src; })"))
                    CollectBrowserEvent.AddDocumentCompleteUrl(frame as string);
            }
        }

        public void TranBrowserClose()
        {
            if (driver == null) return;
            try { driver.Quit(); } catch (Exception) { }
            driver = null;
        }

        /// <summary>The page of the browser is loaded (document.readyState is "complete").</summary>
        public bool CheckDocumentCompleteByJS()
        {
            if (driver == null) return false;
            try
            {
                return "complete".Equals(((IJavaScriptExecutor)driver).ExecuteScript("return document.readyState") as string);
            }
            catch (Exception ex)
            {
                Logger.Info("CheckDocumentCompleteByJS : {0}", ex.Message);
                return false;
            }
        }

        /// <summary>Waits for another browser window whose title and URL contain the given texts, and switches to it.</summary>
        public bool TranWaitPopupWindow(string title, string url, int timeoutMs, Thread waitPopupThread)
        {
            if (driver == null) return false;
            string mainHandle = driver.CurrentWindowHandle;
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            do
            {
                foreach (string handle in driver.WindowHandles.Where(h => h != mainHandle))
                {
                    driver.SwitchTo().Window(handle);
                    if ((string.IsNullOrEmpty(title) || driver.Title.Contains(title)) && (string.IsNullOrEmpty(url) || driver.Url.Contains(url)))
                        return true;
                }
                driver.SwitchTo().Window(mainHandle);
                Thread.Sleep(100);
            } while (!IsFailed && DateTime.Now < end);
            return false;
        }

        /// <summary>Closes the browser windows other than the first one.</summary>
        public void TranClosePopup()
        {
            if (driver == null) return;
            var handles = driver.WindowHandles;
            foreach (string handle in handles.Skip(1))
            {
                driver.SwitchTo().Window(handle);
                driver.Close();
            }
            driver.SwitchTo().Window(handles[0]);
        }

        /// <summary>
        /// Waits until the element (attName "xpath"/"css" give the locator in attValue, otherwise tag[attName='attValue'])
        /// in frame (empty: the page) is present ("presence"), visible ("visible"), clickable ("clickable") or, with
        /// waitElementBool false, gone; elementText, when given, must be in its text.
        /// </summary>
        public bool TranWaitingElement(string frame, string tag, string attName, string attValue, string expectedConditions, ref string failText, bool waitElementBool, string elementText, int timeoutMs)
        {
            if (driver == null)
            {
                failText = "WaitingHtml : browser is not running";
                return false;
            }

            By by;
            if (string.Equals(attName, "xpath", StringComparison.OrdinalIgnoreCase)) by = By.XPath(attValue);
            else if (string.Equals(attName, "css", StringComparison.OrdinalIgnoreCase)) by = By.CssSelector(attValue);
            else by = By.CssSelector(string.Format("{0}[{1}='{2}']", string.IsNullOrEmpty(tag) ? "*" : tag, attName, attValue));

            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            do
            {
                try
                {
                    driver.SwitchTo().DefaultContent();
                    if (!string.IsNullOrEmpty(frame)) driver.SwitchTo().Frame(frame);
                    IWebElement element = driver.FindElements(by).FirstOrDefault();
                    bool met = element != null;
                    if (met && (expectedConditions ?? "").IndexOf("visib", StringComparison.OrdinalIgnoreCase) >= 0) met = element.Displayed;
                    if (met && (expectedConditions ?? "").IndexOf("click", StringComparison.OrdinalIgnoreCase) >= 0) met = element.Displayed && element.Enabled;
                    if (met && !string.IsNullOrEmpty(elementText)) met = element.Text.Contains(elementText);
                    if (met == waitElementBool) return true;
                }
                catch (WebDriverException) { }
                Thread.Sleep(100);
            } while (!IsFailed && DateTime.Now < end);

            failText = string.Format("WaitingHtml : {0} {1}='{2}' {3} timeout", tag, attName, attValue, waitElementBool ? "not found" : "still found");
            return false;
        }

        /// <summary>
        /// Acts on the element found as in TranWaitingElement (waiting up to timeoutMs for it): "click" clicks it,
        /// "type" types text into it, "get" reads attribute attNameToGet (or its text) into value.
        /// </summary>
        public bool TranElementAction(string frame, string tag, string attName, string attValue, string action, ref string value, ref string failText, int timeoutMs, string attNameToGet = "")
        {
            string waitFail = "";
            if (!TranWaitingElement(frame, tag, attName, attValue, "visible", ref waitFail, true, "", timeoutMs))
            {
                failText = waitFail;
                return false;
            }
            By by = string.Equals(attName, "xpath", StringComparison.OrdinalIgnoreCase) ? By.XPath(attValue)
                : string.Equals(attName, "css", StringComparison.OrdinalIgnoreCase) ? By.CssSelector(attValue)
                : By.CssSelector(string.Format("{0}[{1}='{2}']", string.IsNullOrEmpty(tag) ? "*" : tag, attName, attValue));
            IWebElement element = driver.FindElement(by);
            switch (action)
            {
                case "click": element.Click(); break;
                case "type": element.SendKeys(value ?? ""); break;
                default: value = string.IsNullOrEmpty(attNameToGet) ? element.Text : element.GetAttribute(attNameToGet); break;
            }
            return true;
        }

        /// <summary>Types text into the focused element of the page.</summary>
        public void TranTypeText(string text)
        {
            driver.SwitchTo().ActiveElement().SendKeys(text ?? "");
        }

        /// <summary>Runs a script in the page; its result as text (null when it gives none).</summary>
        public string TranExecuteScript(string script)
        {
            object result = ((IJavaScriptExecutor)driver).ExecuteScript(script);
            return result == null ? null : result.ToString();
        }
        #endregion

        #region devices
        /// <summary>xdotool's names (X key names) of the keys whose .NET name differs.</summary>
        private static readonly Dictionary<string, string> XdoKeyNames = new Dictionary<string, string>
        {
            ["Back"] = "BackSpace", ["Enter"] = "Return", ["Space"] = "space", ["PageUp"] = "Prior", ["PageDown"] = "Next", ["Capital"] = "Caps_Lock",
            ["PrintScreen"] = "Print", ["Scroll"] = "Scroll_Lock", ["NumLock"] = "Num_Lock", ["LWin"] = "Super_L", ["RWin"] = "Super_R", ["Apps"] = "Menu",
            ["Multiply"] = "KP_Multiply", ["Add"] = "KP_Add", ["Subtract"] = "KP_Subtract", ["Decimal"] = "KP_Decimal", ["Divide"] = "KP_Divide",
            ["Oem1"] = "semicolon", ["Oemplus"] = "equal", ["Oemcomma"] = "comma", ["OemMinus"] = "minus", ["OemPeriod"] = "period",
            ["OemQuestion"] = "slash", ["Oemtilde"] = "grave", ["Oem4"] = "bracketleft", ["OemPipe"] = "backslash", ["OemCloseBrackets"] = "bracketright",
            ["Oem7"] = "apostrophe",
        };

        /// <summary>Presses the key of the virtual-key code with the chosen modifiers (in xdotool's key names).</summary>
        public void TranSendKey(int vk, bool bShift, bool bAlt, bool bCtrl, bool bWin, bool bKeyDown, bool bKeyUp, bool bHangul, bool bHanja, int delayMs, bool bActiveWindow)
        {
            // Digits and the number pad are named by their digit, a letter key by its small letter (the capital is shift+letter).
            string key = vk >= 0x70 && vk <= 0x87 ? "F" + (vk - 0x6F) : vk >= 0x30 && vk <= 0x39 ? ((char)vk).ToString() : vk >= 0x41 && vk <= 0x5A ? ((char)(vk + 32)).ToString()
                : vk >= 0x60 && vk <= 0x69 ? "KP_" + (vk - 0x60) : ((System.Windows.Forms.Keys)vk).ToString();
            string name;
            if (XdoKeyNames.TryGetValue(key, out name)) key = name;
            string combination = (bCtrl ? "ctrl+" : "") + (bAlt ? "alt+" : "") + (bShift ? "shift+" : "") + (bWin ? "super+" : "") + key;
            if (delayMs > 0) Thread.Sleep(delayMs);
            Devices.Keyboard.Press(combination);
        }

        public void TranPlaySound(string beepSound, int durationSec)
        {
            Devices.Speaker.Play(beepSound, durationSec);
        }
        #endregion

        #region csv
        /// <summary>Reads a CSV file into its columns (named by the header row, or Column1..N); null when it cannot be read.</summary>
        public List<CsvData> TranCsvRead(string fileName, bool hasHeader)
        {
            try
            {
                List<string[]> rows = ReadCsvRows(fileName);
                List<CsvData> columns = new List<CsvData>();
                int count = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
                for (int c = 0; c < count; c++)
                {
                    CsvData data = new CsvData();
                    data.columnName = hasHeader ? (c < rows[0].Length ? rows[0][c] : "") : "Column" + (c + 1);
                    data.element = rows.Skip(hasHeader ? 1 : 0).Select(r => c < r.Length ? r[c] : "").ToList();
                    columns.Add(data);
                }
                return columns;
            }
            catch (Exception ex)
            {
                Logger.Info("TranCsvRead {0} : {1}", fileName, ex.Message);
                return null;
            }
        }

        /// <summary>The names of the header row of a CSV file.</summary>
        public List<string> TranCsvGetColumn(string fileName)
        {
            List<string[]> rows = ReadCsvRows(fileName);
            return rows.Count == 0 ? new List<string>() : rows[0].ToList();
        }

        private static List<string[]> ReadCsvRows(string fileName)
        {
            List<string[]> rows = new List<string[]>();
            using (var parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(fileName, Encoding.UTF8))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                while (!parser.EndOfData) rows.Add(parser.ReadFields());
            }
            return rows;
        }
        #endregion

        #region debug dialogs
        public InteractionPopupResult TranPopupInteraction(string title, string button1, string button2, string button3, bool useButton3, int timeoutMs, string timeoutAction)
        {
            using (InteractionPopup popup = new InteractionPopup(title, button1, button2, button3, useButton3, timeoutMs, timeoutAction))
            {
                popup.ShowDialog();
                return popup.InteractionResult;
            }
        }

        public void TranShowVariable(List<UserVariableManager.ShowUserVariableInfo> variables, string runText, string operationText, ShowVariableForm.EditVariableValueDelegate onEdit)
        {
            using (ShowVariableForm form = new ShowVariableForm())
            {
                foreach (var v in variables)
                {
                    if (v.isArray && v.values != null)
                        for (int i = 0; i < v.values.Count; i++) form.AddArrayVariableData(v.groupName, v.variableName, v.values[i], i);
                    else
                        form.AddNormalVariableData(v.groupName, v.variableName, v.value);
                }
                form.SetTitle(runText, operationText);
                form.SetEditVariableDelegate(onEdit);
                form.SetTreeExpandAll();
                form.ShowDialog();
            }
        }
        #endregion

        /// <summary>In test mode saves a capture of the screen as TestResultV3\name.jpg and names it in the test result.</summary>
        public void GetScreenShot(string name, K_ScreenCaptureMode captureMode, DateTime startTime, bool bDrawCursor, bool bTestResult, string siteCode)
        {
            if (!ArgosRegistry.IsTestMode || ArgosRegistry.IsNotSaveImage) return;

            string dir = UserEnvironment.PAM_RESULT_DIR + "TestResultV3";
            Directory.CreateDirectory(dir);
            string fileName = name + ".jpg";
            using (Bitmap image = ScreenCaptureUtil.GetScreenCaptureDesktop())
            {
                if (image == null) return;
                using (var file = File.Create(dir + "\\" + fileName))
                    image.Save(file, ImageFormat.Jpeg);
            }
            if (bTestResult) TestResult.ImgFileName = fileName;
            Logger.Info("GetScreenShot {0} site({1}) since {2}", fileName, siteCode, startTime);
        }
    }
}
