/*
 * Handles the variable-setting and repeat-bookkeeping parts of a scenario run, as one part of the
 * ScenarioRun class. SetVariableProc gets a value from the clipboard, a shared global string, the
 * current date, or a literal with user variables applied, stores it through userVariableManager,
 * or clears the variable instead. Repeat state lives in two places: fields of the main flow, and a
 * ScenarioRunInfo per step in functionRunInfoDict, which is chosen when useFunctionCounter > 0 and
 * IsCurrentProcessStep is false. The backup, restore and default methods copy this state in and
 * out around nested calls, while SetRepeatOutAfterBranch and the cancel methods end a repeat and
 * undo its last index step when a branch leaves it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using net.beltero.selenium;
using ScenarioEditorInfo;
using Net.Beltero.WebserviceClient;
using System.IO.Compression;
using net.beltero.bsl.plugin;
using System.Diagnostics;
using ArgosUxRobot.UtilsBSL;
using net.beltero.bsl.utils;
using net.beltero.ImageRecognition;

namespace net.beltero.ServiceMeasure
{
    public partial class ScenarioRun : IDisposable
    {

        #region [Variable]

        /// <summary>
        /// Static, so one value is shared by every ScenarioRun instance; SetVariableProc reads it
        /// for the GlobalVariable source type.
        /// </summary>
        static string globalTextValue = string.Empty;


        public delegate bool ChainScenairoDelegate(int sitecode);

        public delegate void ProbeAliveTimeDelegate(int aliveTime, bool bIgnore = false);

        public delegate void ProbeNotifyMessageDelegate(string message, int timeout = 5000);


        /// <summary>
        /// Callers may omit everything; the defaults then pass an empty reason, -1 for both step
        /// and item index, and a collect_status of "F".
        /// </summary>
        public delegate void SetStopScenario(string reason = "", int stepIdx = -1, int itemIdx = -1, string collect_status = "F");
        public delegate void SetPamStatusText(string stepOrder, string stepName, string operationName);

        #endregion [Variable]


        /// <summary>
        /// Works in four stages: pick the source value, clear or store the variable, re-encrypt
        /// vault values before storing, then read the stored entry back only to log it.
        /// </summary>
        private void SetVariableProc(SetVariable setVariable)
        {
            // A null request is ignored without logging.
            if (setVariable == null) return;
            Logger.Info("Transaction Log - SetVariable :[Group : {0} | Variable : {1} | IsArray : {2} | variableText : {3}]", setVariable.GroupName, setVariable.VariableName, setVariable.IsArray ? "O" : "X", setVariable.VariableText);

            string strValue = "";
            bool bNeedClear = false;
            // Enum.Parse throws when valueFromType is not a SetVariableType member name, and
            // nothing here catches it, so the exception reaches the caller.
            SetVariableType type = (SetVariableType)Enum.Parse(typeof(SetVariableType), setVariable.valueFromType);
            switch (type)
            {
                case SetVariableType.Clipboard:
                    {
                        try {
                            // WinForms clipboard access needs an STA thread and can fail while
                            // another process holds the clipboard; on any exception the retry
                            // helper is called with 20.
                            strValue = Clipboard.GetText();
                        }
                        catch(Exception e) {
                            strValue = GetClipboardTextRetry(20);
                        }
                        if(setVariable.removeLastLineFeed) {
                            // The trailing line feed is removed before user variables are applied,
                            // so it is the clipboard text's own ending that is stripped.
                            strValue = RemoveClipboardReturnString(strValue);
                        }
                        strValue = GetUserVariableAppliedString(strValue);
                        break;
                    }
                case SetVariableType.GlobalVariable:
                    {
                        strValue = globalTextValue;
                        break;
                    }
                case SetVariableType.Date:
                    {
                        // textValue is used as a .NET date format string; for example "yyyyMMdd"
                        // yields the eight-digit local date.
                        strValue = DateTime.Now.ToString(setVariable.textValue);
                        break;
                    }
                case SetVariableType.Value:
                    {
                        strValue = GetUserVariableAppliedString(setVariable.textValue);
                        break;
                    }
                case SetVariableType.Clear:
                    {
                        // Clear only sets a flag; any source type not matched here leaves strValue
                        // as the empty string, which is then stored.
                        bNeedClear = true;
                        break;
                    }

            }

            // Clearing returns before AddGroupData, so a clear never also stores a value.
            if (bNeedClear)
            {
                Logger.Info("SetVariable Clear Variable");
                userVariableManager.ClearUserVariable(setVariable.GroupName, setVariable.VariableName, setVariable.VariableText);
                return;
            }
            Logger.Info("SetVariable Set Value is : {0}", strValue);

            // vault value
            if (!string.IsNullOrWhiteSpace(setVariable.VariableText) && setVariable.VariableText.Contains("{{W_Vault") && strValue.Length > 120)
            {
                string sourcetext = TransactionCommandRun.GetDescryptText(strValue, scenario.hashKey);
                if (sourcetext.Length > 27) sourcetext = sourcetext.Substring(0, 27);
                strValue = AESUtil.markTheEncryptedPhrase(AESUtil.plainTextToEncryptString(sourcetext, AESUtil.GetSHA256Hash(scenario.hashKey), AESUtil.getIV));
            }
            // The index to write is taken from CheckVariableInVariableIndex applied to
            // VariableText.
            userVariableManager.AddGroupData(setVariable.GroupName, setVariable.VariableName, setVariable.IsArray, strValue, CheckVariableInVariableIndex(setVariable.VariableText));


            // Everything below only reads back and logs; the group comes from parsing
            // VariableText, so a blank VariableText or an unknown group skips the check.
            string groupName = "";
            if(!string.IsNullOrWhiteSpace(setVariable.VariableText)) {
                groupName = UserVariableStringInfo.GetUserVariableInfoByText(setVariable.VariableText).GroupName;
            }
            if(!string.IsNullOrWhiteSpace(groupName) && userVariableManager.userVariableManager.ContainsKey(groupName)) {
                UserVariableGroup userVariableArrayGroup = userVariableManager.getGroupVariableArray(groupName);
                // The last stored entry sits one below the current index; for example
                // GetCurrentIndex 3 reads index 2, while 0 gives -1 and returns without logging.
                int existCheckValueIndex = userVariableArrayGroup.GetCurrentIndex - 1; // 값 확인 후 -1값.
                if (existCheckValueIndex < 0) {
                    return;
                }
                if (setVariable.IsArray) {
                    // Array variables come back as List<string>; a null list logs that the value
                    // is not set and stops.
                    List<string> tempStrs = (List<string>)userVariableArrayGroup.GetVariableValue(setVariable.VariableName, existCheckValueIndex, CheckVariableInVariableIndex(setVariable.textValue));
                    if (tempStrs == null) {
                        Logger.Info("The value of the variable is not set. : {0}", setVariable.VariableName);
                        return;
                    }
                    foreach (string value in tempStrs) {
                        Logger.Info("Set Variable Value Check(Array): {0} -- {1} -- {2}", setVariable.GroupName, setVariable.VariableName, value);
                    }
                } else {
                    // For non-array variables a null value logs the not-set message and still
                    // falls through to the check line, which then prints an empty value.
                    string temp = (string)userVariableArrayGroup.GetVariableValue(setVariable.VariableName, existCheckValueIndex, "");
                    if (temp == null) {
                        Logger.Info("The value of the variable is not set. : {0}", setVariable.VariableName);
                    }
                    Logger.Info("Set Variable Value Check(Non Array): {0} -- {1} -- {2}", setVariable.GroupName, setVariable.VariableName, temp);
                }
            }
        }

        /// <summary>
        /// Static, so it is shared across all ScenarioRun instances.
        /// </summary>
        static net.beltero.selenium.SelectWindowFindInfo pCurrActiveX = new net.beltero.selenium.SelectWindowFindInfo();

        #region [For Sub Function]


        /// <summary>
        /// Turns an enum type name and member name into the StringEnum display string. The type
        /// match ignores case, so "ScenarioEditorInfo.EventType" matches; an unknown type, a blank
        /// enumType, or a failed parse (logged) all return typeName unchanged, because typeStr
        /// starts as typeName.
        /// </summary>
        string GetItemTypeString(string enumType, string typeName) {
            string typeStr = typeName;

            try
            {
                if (!string.IsNullOrWhiteSpace(enumType))
                {
                    switch (enumType.ToLower())
                    {
                        case "scenarioeditorinfo.eventtype":
                            {
                                typeStr = ScenarioEditorInfo.StringEnum.GetStringValue((EventType)Enum.Parse(typeof(EventType), typeName));
                                break;
                            }
                        case "scenarioeditorinfo.verifytype":
                            {
                                typeStr = ScenarioEditorInfo.StringEnum.GetStringValue((VerifyType)Enum.Parse(typeof(VerifyType), typeName));
                                break;
                            }
                        case "scenarioeditorinfo.debugreporttype":
                            {
                                typeStr = ScenarioEditorInfo.StringEnum.GetStringValue((DebugReportType)Enum.Parse(typeof(DebugReportType), typeName));
                                break;
                            }
                        case "scenarioeditorinfo.systemcalltype":
                            {
                                typeStr = ScenarioEditorInfo.StringEnum.GetStringValue((SystemCallType)Enum.Parse(typeof(SystemCallType), typeName));
                                break;
                            }
                        default:
                        {
                            return typeName;
                        }
                    }
                }
            }
            catch (Exception ex) {
                Logger.Info(string.Format("Debug GetItemTypeString Exception : {0})", ex.ToString()));
            }
            
            return typeStr;
        }

        /// <summary>
        /// Ends the active repeat when a branch leaves it. The guard picks main-flow or per-step
        /// state and returns if no repeat is active there. With bUseCheck false the repeat always
        /// ends; otherwise it ends only when the jump target lies past the repeat's last item.
        /// </summary>
        void SetRepeatOutAfterBranch(bool bFunction = false, bool bUseCheck = false, int moveIndex = -1) {

            ScenarioRunInfo functionRunInfo = null;
            if (useFunctionCounter == 0 || IsCurrentProcessStep)
            {
                if (!bRepeatUse)
                    return;
            }
            if (useFunctionCounter > 0 && !IsCurrentProcessStep)
            {
                // Requires an entry for currStep.index in functionRunInfoDict.
                functionRunInfo = functionRunInfoDict[currStep.index];

                if (!functionRunInfo.bRepeatUse)
                    return;
            }

            Logger.Info(string.Format("SetRepeatOutAfterBranch : {0} / {1} / {2}", bFunction, bUseCheck, moveIndex));

            if (bUseCheck == false)
            {
                Logger.Info("SetRepeat Action Exit!!");

                // The last index increment is undone only when the repeat was on its last item and
                // the failure handler has not already decreased the count, so a step is never
                // reversed twice.
                if (bRepeatLastItem == true && bFailureHandlerForRepeatOutDecreaseCount == false)
                    CancelRepeatIncreasement();

                // Which flags are cleared follows bFunction, not the state the guard checked, so
                // bFunction false inside a function clears the main-flow flags.
                if (useFunctionCounter > 0 && bFunction)
                {
                    functionRunInfo = functionRunInfoDict[currStep.index];
                    functionRunInfo.bRepeatUse = false;
                    functionRunInfo.bRepeatUseIndex = false;
                }
                else
                {
                    bRepeatUse = false;
                    bRepeatUseIndex = false;
                }

                return;
            }
            else if (moveIndex != -1)
            {
                //나가는 목표의 앞에 있는 아이템이 반복의 끝부분이면(item type), Or...

                if (currStep.items.Count > moveIndex + 1)
                {
                    ScenarioItem currItem = currStep.items[moveIndex + 1];
                    int currItemOrder = GetItemOrderByIndex(currItem.index);

                    bool bTempRepeatUse = bRepeatUse;
                    int tempRepeatEndItemOrder = repeatEndItemOrder;

                    if (useFunctionCounter > 0 && bFunction)
                    {
                        functionRunInfo = functionRunInfoDict[currStep.index];
                        bTempRepeatUse = functionRunInfo.bRepeatUse;
                        tempRepeatEndItemOrder = functionRunInfo.repeatEndItemOrder;
                    }

                    // Compares item orders rather than list positions; the repeat ends only when
                    // that item's order is greater than the repeat's end order.
                    if (bTempRepeatUse && currItemOrder > tempRepeatEndItemOrder)
                    {
                        Logger.Info(string.Format("SetRepeat Action Exit!! 2 : {0}", bRepeatLastItem));

                        if (bRepeatLastItem == true && bFailureHandlerForRepeatOutDecreaseCount == false)
                            CancelRepeatIncreasement();

                        // When main-flow state was compared, the main-flow flags are cleared
                        // instead.
                        if(!(useFunctionCounter > 0 && bFunction))
                        {
                            bRepeatUse = false;
                            bRepeatUseIndex = false;
                            return;
                        }

                        functionRunInfo.bRepeatUse = false;
                        functionRunInfo.bRepeatUseIndex = false;
                    }
                }
            }
        }

        /// <summary>
        /// Undoes one index step of an indexed repeat; for example current 5 with increment 2
        /// becomes 3, and if repeatUserVariableText is set the variable is rewritten to "3". Does
        /// nothing when bRepeatUseIndex is false.
        /// </summary>
        void CancelRepeatIncreasement() {

            if (useFunctionCounter == 0 || IsCurrentProcessStep)
            {
                if (bRepeatUseIndex)
                {
                    repeatUseIndexCurrent -= repeatUseIndexIncrement;

                    if (!string.IsNullOrWhiteSpace(repeatUserVariableText))
                    {
                        SetVariableByVariableText(repeatUserVariableText, repeatUseIndexCurrent.ToString());
                    }
                }
            }
            else
            {
                var functionRunInfo = functionRunInfoDict[currStep.index];
                if (functionRunInfo.bRepeatUseIndex)
                {
                    functionRunInfo.repeatUseIndexCurrent -= functionRunInfo.repeatUseIndexIncrement;

                    if (!string.IsNullOrWhiteSpace(functionRunInfo.repeatUserVariableText))
                    {
                        SetVariableByVariableText(functionRunInfo.repeatUserVariableText, functionRunInfo.repeatUseIndexCurrent.ToString());
                    }
                }
            }
        }



        /// <summary>
        /// Uses the same state choice and active-repeat guard as SetRepeatOutAfterBranch, then
        /// undoes one index step only if a repeat is running.
        /// </summary>
        void CancelRepeatIncreasementInFailureHandler()
        {
            if (useFunctionCounter == 0 || IsCurrentProcessStep)
            {
                if (!bRepeatUse)
                    return;
            }
            if (useFunctionCounter > 0 && !IsCurrentProcessStep)
            {
                var functionRunInfo = functionRunInfoDict[currStep.index];
                if (!functionRunInfo.bRepeatUse)
                    return;
            }

            CancelRepeatIncreasement();
        }
        #endregion [For Sub Function]



        #region [For Save Branch Info]
        /// <summary>
        /// Pairs a success and a failure retry count; the constructor takes s for success and f for
        /// failure.
        /// </summary>
        internal struct BranchActionRetryCount {

            public BranchActionRetryCount(int s, int f)
            {
                successActionRetryCount = s;
                failActionRetryCount = f;
            }
            public int successActionRetryCount;
            public int failActionRetryCount;
        }


        /// <summary>
        /// Per-step repeat and jump state used in place of the main-flow fields while a function
        /// runs; the index and order fields use -1 for unset.
        /// </summary>
        internal class ScenarioRunInfo {
            public bool bRepeatUse = false;

            public int repeatEndIndex = -1;

            public int repeatStartOrder = -1;
            public int repeatEndItemOrder = -1;

            public bool bRepeatUseIndex = false;
            public int repeatUseIndexCurrent = 0;
            public int repeatUseIndexIncrement = 0;
            public string repeatUserVariableText = "";

            public DateTime timeRepeatEnd;
            public int nRepeatCount = 0;
            public int nRepeatTimes = 0;
            public ScenarioEditorInfo.RepeatType nRepeatType;

            public int moveStepIndex = -1;
            public int moveItemIndex = -1;
            public bool bMoveStep = false;
            public bool bGotoAction = false;
            public bool bGotoActionSameStep = false;

            public bool bFunctionResultError = false;

            public bool bFunctionItem = false;

            public string testRunFolderName;
            
        }

        /// <summary>
        /// function return 전에 복사, 돌아오면 셋, SafeSubCall은 return했으니까
        /// </summary>
        class RepeatInfoForBackup {
            /// <summary>
            /// Mirrors the main-flow repeat fields, so one instance can hold a full snapshot of
            /// them.
            /// </summary>
            public int nRepeatCount;
            public DateTime timeRepeatEnd;

            public int repeatStartOrder;
            public int repeatEndItemOrder;
            public ScenarioEditorInfo.RepeatType nRepeatType;
            public int nRepeatTimes;

            public bool bRepeatUseIndex;
            public int repeatUseIndexStart;
            public int repeatUseIndexEnd;
            public int repeatUseIndexIncrement;
            public int repeatUseIndexCurrent;

            public bool bRepeatLastItem;

            public string repeatUserVariableText;

            public bool bFirstSearchImageItem;

            public bool bScenarioEndThenSuccess;

            public bool bRepeatUse;

            public int repeatEndIndex;

            public bool bIncreaseIndexByGroupData;

            public bool bFailOperation;

            public int nScreenshotIndex;

            public string testRunFolderName;

            public bool bFunctionEnd = false;

            public bool bFailureHandlerForRepeatOutCheck = false;

            public bool bFailureHandlerForRepeatOutDecreaseCount = false;
        }

        /// <summary>
        /// Snapshots every main-flow repeat field; pass the result to SetRepeatInfoBackup(backup)
        /// to restore them.
        /// </summary>
        RepeatInfoForBackup GetRepeatInfoBackup() {
            var back = new RepeatInfoForBackup();

            back.nRepeatCount = nRepeatCount;
            back.timeRepeatEnd = timeRepeatEnd;
            back.repeatStartOrder = repeatStartOrder;
            back.repeatEndItemOrder = repeatEndItemOrder;
            back.nRepeatType = nRepeatType;
            back.nRepeatTimes = nRepeatTimes;
            back.bRepeatUseIndex = bRepeatUseIndex;
            back.repeatUseIndexStart = repeatUseIndexStart;
            back.repeatUseIndexEnd = repeatUseIndexEnd;
            back.repeatUseIndexIncrement = repeatUseIndexIncrement;
            back.repeatUseIndexCurrent = repeatUseIndexCurrent;
            back.bRepeatLastItem = bRepeatLastItem;
            back.repeatUserVariableText = repeatUserVariableText;
            back.bFirstSearchImageItem = bFirstSearchImageItem;
            back.bScenarioEndThenSuccess = bScenarioEndThenSuccess;
            back.bRepeatUse = bRepeatUse;
            back.repeatEndIndex = repeatEndIndex;
            back.bIncreaseIndexByGroupData = bIncreaseIndexByGroupData;
            back.bFailOperation = bFailOperation;
            back.nScreenshotIndex = nScreenshotIndex;
            back.testRunFolderName = testRunFolderName;
            back.bFunctionEnd = bFunctionEnd;
            back.bFailureHandlerForRepeatOutCheck = bFailureHandlerForRepeatOutCheck;
            back.bFailureHandlerForRepeatOutDecreaseCount = bFailureHandlerForRepeatOutDecreaseCount;
            return back;
        }

        /// <summary>
        /// Copies only the fields ScenarioRunInfo has; index start and end, bRepeatLastItem and the
        /// other main-only fields keep their defaults, so restoring this with the one-argument
        /// overload would reset them.
        /// </summary>
        RepeatInfoForBackup GetRepeatInfoBackup(ScenarioRunInfo functionInfo)
        {
            var back = new RepeatInfoForBackup();

            back.nRepeatCount = functionInfo.nRepeatCount;
            back.timeRepeatEnd = functionInfo.timeRepeatEnd;
            back.repeatStartOrder = functionInfo.repeatStartOrder;
            back.repeatEndItemOrder = functionInfo.repeatEndItemOrder;
            back.nRepeatType = functionInfo.nRepeatType;
            back.nRepeatTimes = functionInfo.nRepeatTimes;
            back.bRepeatUseIndex = functionInfo.bRepeatUseIndex;
            back.repeatUseIndexIncrement = functionInfo.repeatUseIndexIncrement;
            back.repeatUseIndexCurrent = functionInfo.repeatUseIndexCurrent;
            back.repeatUserVariableText = functionInfo.repeatUserVariableText;
            back.bRepeatUse = functionInfo.bRepeatUse;
            back.repeatEndIndex = functionInfo.repeatEndIndex;
            back.testRunFolderName = functionInfo.testRunFolderName;

            return back;
        }


        /// <summary>
        /// Overwrites every main-flow repeat field with the snapshot, so it must run after the
        /// nested call returns, or that call's changes are lost.
        /// </summary>
        void SetRepeatInfoBackup(RepeatInfoForBackup backupData) {
            nRepeatCount = backupData.nRepeatCount;
            timeRepeatEnd = backupData.timeRepeatEnd;
            repeatStartOrder = backupData.repeatStartOrder;
            repeatEndItemOrder = backupData.repeatEndItemOrder;
            nRepeatType = backupData.nRepeatType;
            nRepeatTimes = backupData.nRepeatTimes;
            bRepeatUseIndex = backupData.bRepeatUseIndex;
            repeatUseIndexStart = backupData.repeatUseIndexStart;
            repeatUseIndexEnd = backupData.repeatUseIndexEnd;
            repeatUseIndexIncrement = backupData.repeatUseIndexIncrement;
            repeatUseIndexCurrent = backupData.repeatUseIndexCurrent;
            bRepeatLastItem = backupData.bRepeatLastItem;
            repeatUserVariableText = backupData.repeatUserVariableText;
            bFirstSearchImageItem = backupData.bFirstSearchImageItem;
            bScenarioEndThenSuccess = backupData.bScenarioEndThenSuccess;
            bRepeatUse = backupData.bRepeatUse;
            repeatEndIndex = backupData.repeatEndIndex;

            bIncreaseIndexByGroupData = backupData.bIncreaseIndexByGroupData;

            bFailOperation = backupData.bFailOperation;
            nScreenshotIndex = backupData.nScreenshotIndex;

            testRunFolderName = backupData.testRunFolderName;

            bFunctionEnd = backupData.bFunctionEnd;
            bFailureHandlerForRepeatOutCheck = backupData.bFailureHandlerForRepeatOutCheck;
            bFailureHandlerForRepeatOutDecreaseCount = backupData.bFailureHandlerForRepeatOutDecreaseCount;

        }

        /// <summary>
        /// Restores only the subset that GetRepeatInfoBackup(functionInfo) captured; move and goto
        /// flags on functionInfo are left as they are.
        /// </summary>
        void SetRepeatInfoBackup(RepeatInfoForBackup backupData, ScenarioRunInfo functionInfo)
        {
            functionInfo.nRepeatCount = backupData.nRepeatCount;
            functionInfo.timeRepeatEnd = backupData.timeRepeatEnd;
            functionInfo.repeatStartOrder = backupData.repeatStartOrder;
            functionInfo.repeatEndItemOrder = backupData.repeatEndItemOrder;
            functionInfo.nRepeatType = backupData.nRepeatType;
            functionInfo.nRepeatTimes = backupData.nRepeatTimes;
            functionInfo.bRepeatUseIndex = backupData.bRepeatUseIndex;
            functionInfo.repeatUseIndexIncrement = backupData.repeatUseIndexIncrement;
            functionInfo.repeatUseIndexCurrent = backupData.repeatUseIndexCurrent;
            functionInfo.repeatUserVariableText = backupData.repeatUserVariableText;
            functionInfo.bRepeatUse = backupData.bRepeatUse;
            functionInfo.repeatEndIndex = backupData.repeatEndIndex;
            functionInfo.testRunFolderName = backupData.testRunFolderName;

        }

        /// <summary>
        /// Returns the main flow to its no-repeat state: orders and end index become -1, and
        /// nScreenshotIndex restarts at 1, not 0.
        /// </summary>
        void SetRepeatInfoDefault()
        {
            nRepeatCount = 0;
            timeRepeatEnd = new DateTime();
            repeatStartOrder = -1;
            repeatEndItemOrder = -1;
            nRepeatType = default(RepeatType);
            nRepeatTimes = 0;

            bRepeatUseIndex = false;
            repeatUseIndexStart = 0;
            repeatUseIndexEnd = 0;
            repeatUseIndexIncrement = 0;
            repeatUseIndexCurrent = 0;

            bRepeatLastItem = false;

            repeatUserVariableText = "";

            bFirstSearchImageItem = false;

            bScenarioEndThenSuccess = false;

            bRepeatUse = false;

            repeatEndIndex = -1;

            bIncreaseIndexByGroupData = false;

            bFailOperation = false;

            nScreenshotIndex = 1;

            testRunFolderName = "";

            bFunctionEnd = false;
            bFailureHandlerForRepeatOutCheck = false;
            bFailureHandlerForRepeatOutDecreaseCount = false;
        }

        /// <summary>
        /// Resets only the repeat subset; move, goto and function flags on functionRunInfo are left
        /// unchanged.
        /// </summary>
        void SetRepeatInfoDefault(ScenarioRunInfo functionRunInfo)
        {
            functionRunInfo.nRepeatCount = 0;
            functionRunInfo.timeRepeatEnd = new DateTime();
            functionRunInfo.repeatStartOrder = -1;
            functionRunInfo.repeatEndItemOrder = -1;
            functionRunInfo.nRepeatType = default(RepeatType);
            functionRunInfo.nRepeatTimes = 0;
            functionRunInfo.bRepeatUseIndex = false;
            functionRunInfo.repeatUseIndexIncrement = 0;
            functionRunInfo.repeatUseIndexCurrent = 0;
            functionRunInfo.repeatUserVariableText = "";

            functionRunInfo.bRepeatUse = false;
            functionRunInfo.repeatEndIndex = -1;
            functionRunInfo.testRunFolderName = "";
        }

        #endregion [For Save Branch Info]



        #region [Plugin Log Root Folder]


        /// <summary>
        /// Computed on first use and then cached; it is rebuilt only while the cached field is null
        /// or blank.
        /// </summary>
        private string GetPluginLogRootFolder
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_pluginLogRootFolder))
                {
                    // When the registry value reads 1, each run gets its own folder; any other
                    // value uses one fixed folder under the result directory.
                    if ((int)ArgosRegistry.ReadArgosReg("bMaintainPluginLog", 0, @"Software\JALBEVIO\UxRobotForRPA") == 1)
                    {
                        // The name is the start time in yyyyMMdd_HHmmss form, an underscore, the
                        // process id and a trailing backslash, so two processes started in the
                        // same second still get separate folders.
                        _pluginLogRootFolder = UserEnvironment.WEBSITEMONITOR_LOG_FOLDER + @"\PluginLogs\" +
                                               startTime.ToString("yyyyMMdd_HHmmss") +
                                               string.Format(@"_{0}\", Process.GetCurrentProcess().Id.ToString());
                    }
                    else
                    {
                        // The shared folder also ends with a backslash, so callers can append a
                        // file name directly.
                        _pluginLogRootFolder = UserEnvironment.PAM_RESULT_DIR + @"PluginLogs\";
                    }
                }
                return _pluginLogRootFolder;
            }
        }
        #endregion

        /// <summary>
        /// Compares the input with each member name exactly (case-sensitive) and returns that
        /// member's StringEnum display string; any other input, null included, gives null.
        /// </summary>
        private string GetImageIndexScanDirectionStringName(string direction)
        {
            if (direction == ImageIndexScanDirection.LeftToRightUpper.ToString())
            {
                return StringEnum.GetStringValue(ImageIndexScanDirection.LeftToRightUpper);
            }
            else if (direction == ImageIndexScanDirection.LeftToRightLower.ToString())
            {
                return StringEnum.GetStringValue(ImageIndexScanDirection.LeftToRightLower);
            }
            else if (direction == ImageIndexScanDirection.BottomToTopLeft.ToString())
            {
                return StringEnum.GetStringValue(ImageIndexScanDirection.BottomToTopLeft);
            }
            else if (direction == ImageIndexScanDirection.BottomToTopRight.ToString())
            {
                return StringEnum.GetStringValue(ImageIndexScanDirection.BottomToTopRight);
            }
            else if (direction == ImageIndexScanDirection.RightToLeftLower.ToString())
            {
                return StringEnum.GetStringValue(ImageIndexScanDirection.RightToLeftLower);
            }
            else if (direction == ImageIndexScanDirection.RightToLeftUpper.ToString())
            {
                return StringEnum.GetStringValue(ImageIndexScanDirection.RightToLeftUpper);
            }
            else if (direction == ImageIndexScanDirection.TopToBottomLeft.ToString())
            {
                return StringEnum.GetStringValue(ImageIndexScanDirection.TopToBottomLeft);
            }
            else if (direction == ImageIndexScanDirection.TopToBottomRight.ToString())
            {
                return StringEnum.GetStringValue(ImageIndexScanDirection.TopToBottomRight);
            }

            return null;
        }
        /// <summary>
        /// Static, so it is shared by every ScenarioRun instance in the process.
        /// </summary>
        private static Dictionary<string, string> systemVariables = new Dictionary<string, string>();

        /// <summary>
        /// Static lock object, so holding it excludes every instance, not just this one.
        /// </summary>
        private static object screenLock = new object();
        /// <summary>
        /// In milliseconds: 60000 is one minute.
        /// </summary>
        private static int writeFileIntervalMs = 60000;
  
    }
}
