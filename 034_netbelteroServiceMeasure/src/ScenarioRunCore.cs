using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.beltero.selenium.command;
using net.beltero.selenium.TransactionCommand;
using RestApiClient;
using ScenarioEditorInfo;
using static net.beltero.ServiceMeasure.UserVariableExtends.ConvertUserVariableText;

namespace net.beltero.ServiceMeasure
{
    /// <summary>
    /// Runs one scenario: its steps in order, each item of a step through runTran and the item runners
    /// (VerifyRun, SystemcallRun, PluginRun, DebugReportRun, SetVariableProc, functions, repeats, gotos).
    /// </summary>
    public partial class ScenarioRun : IDisposable
    {
        #region [Fields]
        private TranCommandManager runTran;
        private Scenario scenario;
        private ScenarioEditorInfo.ScenarioStep currStep;
        private ScenarioEditorInfo.ScenarioItem currItem;

        private UserVariableManager userVariableManager = new UserVariableManager();
        private int userVariableIndex = 0;
        private List<string> userVariableUsingGroupListAtRepeat = new List<string>();
        private string checkGroupByString = "{{Global." + K_SystemVariable.allUserVarJsonPath.ToString() + "(";

        private Dictionary<int, ScenarioRunInfo> functionRunInfoDict = new Dictionary<int, ScenarioRunInfo>();
        private Dictionary<int, int> dicFunctionNum = new Dictionary<int, int>();
        private List<string> callFunctionCallList = new List<string>();
        private Dictionary<string, int> pluginRunCounter = new Dictionary<string, int>();

        private PluginPpmManager pluginPpmManager = new PluginPpmManager();
        private ImageServer imageServer = new ImageServer();
        private K_ScreenCaptureMode nCaptureMode = K_ScreenCaptureMode.Desktop;
        private EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
        private CollectPageTime writePageTIme;
        private CheckProcess cp = new CheckProcess();
        private IEnumerable<net.beltero.bsl.collector.webclient.Argos.SiteScenarioVariableValue> siteVariableValue;

        private DateTime startTime;
        private long verifyImageCaptureTime;
        private double scenarioClassVersion;

        private string sitecode;
        private string equipcode;
        private string workingDirectory;
        private string browserType;
        private string uixRobotImagePath = "";
        private string currTestrunFolderName = "";
        private string testRunFolderName = "";
        private string strFailedItem = "";
        private string strLastItem = "";
        private string currItemType = "";
        private string pluginErrorMessage = "";
        private string adminPermissionWarningMessage = "";
        private string adminPermissionCheckMessage = "";
        private string _pluginLogRootFolder;

        private bool bRepeatUse, bRepeatUseIndex, bRepeatLastItem;
        private int repeatEndIndex = -1, repeatStartOrder = -1, repeatEndItemOrder = -1;
        private int repeatUseIndexStart, repeatUseIndexEnd, repeatUseIndexIncrement, repeatUseIndexCurrent;
        private string repeatUserVariableText = "";
        private RepeatType nRepeatType;
        private int nRepeatCount, nRepeatTimes;
        private DateTime timeRepeatEnd;

        private bool bMoveStep, bMoveStepInFunction, bGotoAction, bGotoActionSameStep;
        private int moveStepIndex = -1, moveItemIndex = -1;
        private int useFunctionCounter, nLastFunctionIndex, currFunctionOrder;
        private int itemIdx, stepIdx, nScreenshotIndex = 1;

        private bool bFailOperation, bScenarioEndThenSuccess, bEventAction, bEventActionEndStep;
        private bool bFailureHandlerForRepeatOutCheck, bFailureHandlerForRepeatOutDecreaseCount;
        private bool bPluginFailedInFunction, bFailedProcessInFunction, bNotAvailableEnum, bAndroidOcrtest;
        private bool bChangeProcessName, bNeedChangeProcessName, isBeforeItemAppType, bDoneScenario;
        private bool bLastStepTimeoutUse, bFirstSearchImageItem, bIncreaseIndexByGroupData, bFunctionEnd;

        /// <summary>The host's PAM status text (step order, step name, operation name).</summary>
        public SetPamStatusText OnPamStatusText;
        /// <summary>Tells the host how long the next item may take before it counts as hung.</summary>
        public ProbeAliveTimeDelegate OnProbeAliveTime;
        /// <summary>A message for the tray.</summary>
        public ProbeNotifyMessageDelegate OnNotifyMessage;
        /// <summary>Stops the run (the host's stop button and stop hot-key).</summary>
        public SetStopScenario StopScenario => runTran.TranStopProcess;
        #endregion

        public string GetBrowserType => string.IsNullOrWhiteSpace(browserType) ? UserProfileDataExtends.ConvertUserProfileData.K_BrowserType.chrome : browserType;
        public bool IsCurrentProcessStep { get; private set; }
        public bool IsVerify { get; private set; }
        public bool IsDone => bDoneScenario;

        public ScenarioRun(Scenario scenario, string sitecode, string equipcode = "0", IEnumerable<net.beltero.bsl.collector.webclient.Argos.SiteScenarioVariableValue> siteVariableValue = null)
        {
            this.scenario = scenario;
            this.sitecode = sitecode;
            this.equipcode = equipcode;
            this.siteVariableValue = siteVariableValue;
            this.workingDirectory = scenario.workingDirectory;
            this.browserType = scenario.browserType;
            this.scenarioClassVersion = scenario.scenarioClassVersion;
            runTran = new TranCommandManager(true);
        }

        /// <summary>
        /// Runs the scenario; false when it stopped on a failure (the reason is in TestResult.Content and the result report).
        /// The plug-ins it uses must be bought by the device account.
        /// </summary>
        public bool Run()
        {
            startTime = DateTime.Now;
            CollectorManager.CollectorManager.dicStepNum.Clear();
            TestResult.Reset();
            TestResult.Result = "success";
            InitAdminPermissionMessage();
            foreach (string group in scenario.userVariableGroupList)
                userVariableManager.getGroupVariableArray(group);
            UpdateSystemVariable(K_SystemVariable.computerName.ToString(), Environment.MachineName);
            UpdateSystemVariable(K_SystemVariable.userName.ToString(), Environment.UserName);
            UpdateSystemVariable(K_SystemVariable.temp.ToString(), Path.GetTempPath());
            UpdateSystemVariable(K_SystemVariable.pamPid.ToString(), Process.GetCurrentProcess().Id.ToString());
            UpdateSystemVariable(K_SystemVariable.userProfile.ToString(), Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            UpdateSystemVariable(K_SystemVariable.runningMode.ToString(), ArgosRegistry.IsTestMode ? "test" : "run");
            InitOpenApiVariableInfo();
            InitInitialValue();
            writePageTIme = new CollectPageTime();
            writePageTIme.SetScenarioStartTime();

            List<string> plugins = PluginChecker.GetUsingPluginListOnlyName(PluginChecker.GetUsingPluginList(scenario.stepList.Concat(scenario.functionList).ToList()));
            if (plugins.Count > 0)
            {
                List<CheckPurchasedPluginResponseData> notPurchased;
                if (!GetNotPurchasedPlugin(plugins, out notPurchased))
                    runTran.TranStopProcess("PAM is not yet registered.");
                else if (notPurchased.Count > 0)
                    runTran.TranStopProcess("Plugin not purchased : " + string.Join(", ", notPurchased.Select(p => p.plugin_name)));
                if (runTran.IsStop)
                    return false;
            }

            OpenBrowserInitProcess();
            RunScenario();
            return !runTran.IsStop;
        }

        public void Dispose()
        {
            runTran.TranBrowserClose();
            imageServer.Dispose();
            waitHandle.Close();
        }

        #region [Step and item]
        private void RunScenarioStep()
        {
            ScenarioEditorInfo.ScenarioStep step = currStep;
            Dictionary<int, BranchActionRetryCount> opCountDict = new Dictionary<int, BranchActionRetryCount>();
            TimeOutThread threadOp = new TimeOutThread();
            step.items.Sort(new OrderScenarioItem());
            bMoveStep = false;
            bRepeatUse = false;
            repeatEndIndex = -1;
            currTestrunFolderName = testRunFolderName = string.Format("Step_{0}", step.order);
            writePageTIme.SetStartTime(stepIdx);
            try
            {
                for (int opIdx = 0; opIdx < step.items.Count; opIdx++)
                {
                    currStep = step;
                    IsCurrentProcessStep = true;
                    bFailOperation = false;
                    bFailureHandlerForRepeatOutCheck = false;
                    bFailureHandlerForRepeatOutDecreaseCount = false;

                    // A goto to this step (or one that brought the run here) continues at its item, or at the step's first
                    // item when the item is not in it (a handler's "go to step" with no item picked has item 0).
                    if (bGotoAction)
                    {
                        if (moveStepIndex != -1 && moveStepIndex != step.index)
                            return;
                        int gotoOrder = Math.Max(GetItemOrderByIndex(moveItemIndex), 1);
                        if (bRepeatUse && (gotoOrder <= repeatStartOrder || gotoOrder > repeatEndItemOrder))
                            SetRepeatOutAfterBranch(false, false);
                        opIdx = gotoOrder - 2;
                        bGotoAction = bGotoActionSameStep = false;
                        moveStepIndex = moveItemIndex = -1;
                        continue;
                    }
                    if (bMoveStep || runTran.IsStop || bScenarioEndThenSuccess || bEventAction)
                        return;

                    var op = step.items[opIdx];
                    if (op.Disabled)
                    {
                        opIdx = GetRepeatMoveIndex(opIdx, false, op.index);
                        CheckRepeatOut(false, op.index);
                        continue;
                    }

                    currItem = op;
                    itemIdx = op.index;
                    UpdateSystemVariable(K_SystemVariable.operationNo.ToString(), op.order.ToString());
                    UpdateSystemVariable(K_SystemVariable.operationName.ToString(), op.itemName);
                    OnPamStatusText?.Invoke(step.order.ToString(), step.name, op.itemName);

                    bool bPlugin = op.itemDivisionType == ItemDivisionType.Plugin.ToString();
                    bool bBranch = bPlugin || op.itemDivisionType == ItemDivisionType.Verification.ToString() || op.itemDivisionType == ItemDivisionType.DebugReport.ToString() || op.eventType == EventType.CaseEvent.ToString();
                    int timeout = CheckNonMeanTimeout();
                    if (bPlugin && op.pluginTimeOut != 0)
                        timeout = op.pluginTimeOut + 5000;
                    SendProbeAliveTimeByItemTimeout(timeout, bPlugin && op.pluginTimeOut == 0);

                    bool result;
                    try
                    {
                        result = bPlugin && op.pluginTimeOut != 0 ? threadOp.Run(RunScenarioItem, timeout, false, true) : RunScenarioItem();
                    }
                    catch (TimeoutException)
                    {
                        PrepareStopProcess(string.Format("Step({0}), operation({1}) is Timeout({2}), {3}", step.order, op.order, op.pluginTimeOut, currItemType), step.order, op.order, "F");
                        break;
                    }
                    finally
                    {
                        SaveOperationImage();
                        if (ArgosRegistry.IsTestMode)
                        {
                            runTran.GetScreenShot(string.Format("{0}_Operation[{1:D3}]", currTestrunFolderName, itemIdx), nCaptureMode, startTime, false, true, sitecode);
                            TestResult.WriteResult();
                        }
                    }
                    if (runTran.IsStop)
                        break;

                    opIdx = GetRepeatMoveIndex(opIdx, false);
                    CheckRepeatOut(false);

                    if (bBranch)
                    {
                        if (bFailOperation)
                            result = false;
                        if (!opCountDict.ContainsKey(itemIdx))
                            opCountDict.Add(itemIdx, new BranchActionRetryCount(0, 0));
                        BranchActionRetryCount count = opCountDict[itemIdx];
                        if (result) count.successActionRetryCount++; else count.failActionRetryCount++;
                        opCountDict[itemIdx] = count;

                        int moveIndex;
                        bScenarioEndThenSuccess = RunBranchAction(result, out moveIndex, result ? count.successActionRetryCount - 1 : count.failActionRetryCount - 1);
                        if (bMoveStep)
                        {
                            bScenarioEndThenSuccess = false;
                            SetRepeatOutAfterBranch(false, false);
                            return;
                        }
                        if (moveIndex != -1)
                        {
                            opIdx = moveIndex - 1;
                            SetRepeatOutAfterBranch(false, true, opIdx);
                        }
                    }
                    if (bFailureHandlerForRepeatOutCheck)
                        SetRepeatOutAfterBranch(false, false);
                    if (bEventAction || bEventActionEndStep)
                    {
                        bEventActionEndStep = false;
                        SetRepeatOutAfterBranch(false, false);
                        break;
                    }
                }
            }
            finally
            {
                threadOp.EndThread();
                waitHandle.Set();
            }
        }

        /// <summary>Runs currItem by its kind; false when it failed.</summary>
        private bool RunScenarioItem()
        {
            ScenarioEditorInfo.ScenarioItem item = currItem;
            ItemDivisionType division;
            try { division = (ItemDivisionType)Enum.Parse(typeof(ItemDivisionType), item.itemDivisionType); }
            catch (Exception e) { SetNotAvailable(item.itemDivisionType, e); throw e; }

            switch (division)
            {
                case ItemDivisionType.Verification: currItemType = GetItemTypeString(typeof(VerifyType).ToString(), item.verifyType); break;
                case ItemDivisionType.SystemCall: currItemType = GetItemTypeString(typeof(SystemCallType).ToString(), item.systemCallType); break;
                case ItemDivisionType.DebugReport: currItemType = GetItemTypeString(typeof(DebugReportType).ToString(), item.debugReportType); break;
                case ItemDivisionType.Plugin: currItemType = item.pluginType; break;
                default: currItemType = GetItemTypeString(typeof(EventType).ToString(), item.eventType); break;
            }

            if (ArgosRegistry.IsTestMode)
            {
                TestResult.Reset();
                TestResult.currentStep = currStep.order;
                TestResult.currentItem = item.order;
                TestResult.ItemName = item.itemName;
                TestResult.StepName = currStep.name;
                TestResult.currentFunction = useFunctionCounter > 0 ? currFunctionOrder : 0;
                TestResult.startTimestamp = TestResult.GetCurrentTimeStampByUTC();
            }

            int delay = GetBeforeDelayTime(item);
            if (delay > 0)
                Thread.Sleep(delay);

            bool result = true;
            switch (division)
            {
                case ItemDivisionType.Operation:
                    result = OperationRun(item);
                    break;
                case ItemDivisionType.Verification:
                    IsVerify = true;
                    strLastItem = item.verifyType;
                    if (item.verifyResultAction != null)
                        runTran.SetBranchVerifyAction(item.verifyResultAction);
                    result = VerifyRun(item, runTran);
                    break;
                case ItemDivisionType.SystemCall:
                    result = SystemcallRun(item, runTran);
                    break;
                case ItemDivisionType.DebugReport:
                    result = DebugReportRun(item, runTran);
                    break;
                case ItemDivisionType.Plugin:
                    result = PluginRun(item, runTran);
                    break;
                default:
                    SetNotAvailable(item.itemDivisionType, new NotSupportedException(item.itemDivisionType));
                    return false;
            }
            if (ArgosRegistry.IsTestMode)
            {
                TestResult.Result = result && !bFailOperation ? "success" : "failure";
                TestResult.endTimestamp = TestResult.GetCurrentTimeStampByUTC();
            }
            return result;
        }

        /// <summary>The operations (item kind Operation): browser, keyboard, flow and variables.</summary>
        private bool OperationRun(ScenarioEditorInfo.ScenarioItem item)
        {
            strFailedItem = "";
            EventType type;
            try { type = (EventType)Enum.Parse(typeof(EventType), item.eventType); }
            catch (Exception e) { SetNotAvailable(item.eventType, e); throw e; }

            Logger.Info("Transaction Log - Operation {0} : {1}", type, item.itemName);
            bool bRet = true;
            string value = "";
            switch (type)
            {
                case EventType.Navigate:
                    runTran.TranBrowserRun(GetBrowserType, GetUserVariableAppliedString(item.navigate.URL, false));
                    break;
                case EventType.MouseClick:
                    bRet = runTran.TranElementAction(item.mouseClick.frameName, item.mouseClick.tagName, item.mouseClick.attName,
                        GetUserVariableAppliedString(item.mouseClick.attValue, false), "click", ref value, ref strFailedItem, item.timeOut);
                    break;
                case EventType.InputKey:
                    value = GetUserVariableAppliedString(GetTypeTextInputValue(item), item.typeText.useSecurityCard);
                    runTran.TranTypeText(value);
                    break;
                case EventType.HTMLAction:
                    HTMLAction html = item.htmlAction;
                    string attName = html.attName, attValue = GetUserVariableAppliedString(html.attValue, false);
                    if (html.findType == FindElementFindType.XPath.ToString())
                    {
                        attName = "xpath";
                        attValue = GetUserVariableAppliedString(html.xPath, false);
                    }
                    string action = html.getValueVariable != null ? "get" : string.IsNullOrEmpty(html.sendValue) ? "click" : "type";
                    value = GetUserVariableAppliedString(html.sendValue ?? "", false);
                    bRet = runTran.TranElementAction(html.frameName, html.tagName, attName, attValue, action, ref value, ref strFailedItem, item.timeOut, html.attNameToGetValue);
                    if (bRet && html.getValueVariable != null)
                        SetVariableByVariableText(html.getValueVariable.VariableText, value);
                    break;
                case EventType.BrowserScript:
                    try
                    {
                        value = runTran.TranExecuteScript(CheckBrowserScriptText(GetUserVariableAppliedString(item.browserScript.script, false))) ?? "";
                        if (item.browserScript.removeQuotesFromResult)
                            value = value.Trim('"');
                        if (item.browserScript.saveScriptResult && item.browserScript.userStructure != null)
                            SetVariableByVariableText(item.browserScript.userStructure.VariableText, value);
                    }
                    catch (Exception e)
                    {
                        strFailedItem = "BrowserScript : " + e.Message;
                        bRet = item.browserScript.ignoreScriptError;
                    }
                    break;
                case EventType.TypeKeys:
                    TypeKeys keys = item.typeKeys;
                    runTran.TranSendKey((int)keys.keyCode, keys.lshift || keys.rshift, keys.lalt || keys.ralt, keys.lcontrol || keys.rcontrol, keys.lWin || keys.rWin, false, false, false, false, 0, true);
                    break;
                case EventType.Delay:
                    Thread.Sleep((int)(Convert.ToDouble(GetUserVariableAppliedString(item.delay.delay, false)) * 1000));
                    break;
                case EventType.Repeat:
                    Repeat repeat = item.repeat;
                    int times = string.IsNullOrWhiteSpace(repeat.repeatTimesString) ? repeat.repeatTimes : Convert.ToInt32(GetUserVariableAppliedString(repeat.repeatTimesString, false));
                    int seconds = string.IsNullOrWhiteSpace(repeat.forSecondsString) ? repeat.forSeconds : Convert.ToInt32(GetUserVariableAppliedString(repeat.forSecondsString, false));
                    SetRepeatAction(repeat.endItemNum, (RepeatType)Enum.Parse(typeof(RepeatType), repeat.repeatType), times, seconds,
                        repeat.useIndex, repeat.startIndex, repeat.endIndex, repeat.incrementIndex, repeat.useUserVariable, repeat.userStructure);
                    break;
                case EventType.Goto:
                    CheckStepMove(string.Format("{0}:{1}", item.gotoAction.stepNum, item.gotoAction.itemNum), true);
                    break;
                case EventType.GotoStep:
                    CheckStepMove(string.Format("{0}:{1}", item.gotoAction.stepNum, item.gotoAction.itemNum));
                    break;
                case EventType.CallFunction:
                    var backupStep = currStep;
                    try
                    {
                        useFunctionCounter++;
                        RunScenarioFunction(item.callFunction.functionIndex, currStep.useTimeOut);
                    }
                    finally
                    {
                        useFunctionCounter--;
                        if (useFunctionCounter == 0)
                            bMoveStepInFunction = false;
                        currStep = backupStep;
                        currItem = item;
                        IsCurrentProcessStep = useFunctionCounter == 0;
                    }
                    bRet = !runTran.IsStop;
                    break;
                case EventType.SetVariable:
                    SetVariableProc(item.setVariable);
                    break;
                case EventType.Scroll:
                    MouseScrollRun(item.mouseScroll);
                    break;
                case EventType.OtherWindow:
                    bRet = SelectWindowRun(item);
                    break;
                case EventType.ReadImageText:
                    bRet = ReadImageTextRun(item);
                    break;
                case EventType.SearchImage:
                    bRet = SearchImageRun(item);
                    break;
                case EventType.ReadMessageFinal:
                    bRet = ReadMessageRun(item.readMessage);
                    break;
                case EventType.ClearCache:
                    runTran.TranClearCache(item.clearCache.bClearInternetTemp, item.clearCache.bClearCookie);
                    break;
                case EventType.BlockInputPFhdSdk:
                    runTran.TranBlockUserInput(item.blockUserInput.bBlockUserInput);
                    break;
                case EventType.CaseEvent:
                    // The handler of the case the variable's value names, else noCase, is the branch taken after the item.
                    ResultHandler handler;
                    if (item.caseAction.cases == null || !item.caseAction.cases.TryGetValue(GetUserVariableAppliedString(item.caseAction.variable.VariableText, false), out handler))
                        handler = item.caseAction.noCase;
                    int caseItemIndex;
                    runTran.SetBranchVerifyAction(new VerifyResultAction { successActionType = handler.actionType, successActionValue = int.TryParse(handler.itemIndex, out caseItemIndex) ? GetItemOrderByIndex(caseItemIndex) : 0, successStepNum = handler.stepNum });
                    break;
                case EventType.EndStep:
                    bEventActionEndStep = true;
                    break;
                case EventType.EndScenario:
                    bEventAction = true;
                    break;
                case EventType.CSV:
                    bRet = CsvRun(item.csv);
                    break;
                case EventType.Excel:
                    bRet = ExcelRun(item.excel);
                    break;
                case EventType.SendEmail:
                    bRet = SendEmailRun(item.sendEmail);
                    break;
                case EventType.RunScenario:
                    bRet = ExecuteScenarioRun(item.executeScenario);
                    break;
                default:
                    SetNotAvailable(item.eventType, new NotSupportedException(item.eventType));
                    return false;
            }

            if (!bRet)
            {
                bFailOperation = true;
                PrepareStopProcess(string.Format("Step({0}), operation({1}) is Failed, {2} : {3}", currStep.order, item.order, currItemType, strFailedItem), currStep.order, item.order, "F");
                return false;
            }
            UpdateSystemVariable(K_SystemVariable.prevOperationResult.ToString(), "success");
            return true;
        }
        #endregion

        #region [Repeat]
        /// <summary>
        /// After the last item of the active repeat: the index of the item before the repeat's first one while it goes
        /// on (bRepeatLastItem), otherwise opIdx.
        /// </summary>
        private int GetRepeatMoveIndex(int opIdx, bool inFunction, int itemIndex = -1)
        {
            bRepeatLastItem = false;
            bool useFunctionInfo = useFunctionCounter > 0 && !IsCurrentProcessStep;
            ScenarioRunInfo info = useFunctionInfo ? functionRunInfoDict[currStep.index] : null;
            bool repeatUse = useFunctionInfo ? info.bRepeatUse : bRepeatUse;
            int endIndex = useFunctionInfo ? info.repeatEndIndex : repeatEndIndex;
            if (!repeatUse || endIndex != (itemIndex == -1 ? currItem.index : itemIndex))
                return opIdx;

            int moveIndex;
            RunRepeatAction(out moveIndex);
            if (moveIndex == -1)
                return opIdx;
            bRepeatLastItem = true;
            return moveIndex - 1;
        }

        /// <summary>Ends the repeat whose last item has just run without going round again.</summary>
        private void CheckRepeatOut(bool inFunction, int itemIndex = -1)
        {
            if (bRepeatLastItem)
                return;
            int index = itemIndex == -1 ? currItem.index : itemIndex;
            if (useFunctionCounter > 0 && !IsCurrentProcessStep)
            {
                ScenarioRunInfo info = functionRunInfoDict[currStep.index];
                if (info.bRepeatUse && info.repeatEndIndex == index)
                    info.bRepeatUse = info.bRepeatUseIndex = false;
            }
            else if (bRepeatUse && repeatEndIndex == index)
            {
                bRepeatUse = bRepeatUseIndex = false;
            }
        }
        #endregion

        #region [System variables, host]
        private void UpdateSystemVariable(string name, string value)
        {
            systemVariables[name] = value;
            userVariableManager.AddGroupData("Global", name, false, value);
        }

        public static string GetSystemVariable(string name)
        {
            string value;
            return systemVariables.TryGetValue(name, out value) ? value : "";
        }

        private void InitStepName(string name, int idx)
        {
            // The step being collected, which a fail reason marks failed (ResultReport.SetScenarioFailReason).
            ArgosRegistry.WriteMirelorReg("PageNum", idx, Microsoft.Win32.RegistryValueKind.DWord);
            OnPamStatusText?.Invoke(idx.ToString(), name, "");
        }

        private void SendProbeAliveTimeByItemTimeout(int ms, bool bIgnore)
        {
            OnProbeAliveTime?.Invoke(ms, bIgnore);
        }

        private void SendTrayMessage(string message)
        {
            OnNotifyMessage?.Invoke(message);
        }

        /// <summary>The screen after an operation, as the upload of operation images finds it (TempSubResult).</summary>
        private void SaveOperationImage()
        {
            if (ArgosRegistry.IsNotSaveImage || ArgosRegistry.IsTestMode)
                return;
            lock (screenLock)
            {
                using (var image = ScreenCaptureUtil.GetScreenCaptureDesktop())
                {
                    if (image == null)
                        return;
                    string dir = UserEnvironment.PAM_RESULT_DIR + "TempSubResult";
                    Directory.CreateDirectory(dir);
                    using (var file = File.Create(string.Format("{0}\\{1}.{2}.sns.jpg", dir, sitecode, nScreenshotIndex++)))
                        image.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
        }

        /// <summary>The values entered in a user input popup, into their group.</summary>
        private void AddUserInputVariable(string groupName, string[] names, string[] values)
        {
            for (int i = 0; i < names.Length; i++)
                userVariableManager.AddGroupData(groupName, names[i], false, values[i]);
        }
        #endregion
    }
}
