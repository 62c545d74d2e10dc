/*
 * Runs the items of one scenario function in order, and handles a failed operation by running its
 * configured failure handler before deciding whether to stop the whole run. RunScenarioFunction
 * walks the sorted items and resets per-operation flags on each pass. It follows goto requests
 * stored in the function's ScenarioRunInfo, runs each item, and sends the results of branch-style
 * items to RunBranchAction along with per-item retry counts. Errors go to PrepareStopProcess,
 * which first tries RunFailureHandler; that handler can call a step, or call RunScenarioFunction
 * again recursively, and then resume or goto. The loop and the handler share currStep, currItem,
 * itemIdx, repeat state, useFunctionCounter and bMoveStepInFunction, and the other helpers mask
 * text, expand variables, check plugin purchases, Base64-encode text and write variable values to
 * JSON files.
 */
using RestApiClient;
using RestApiClient.security;
using ScenarioEditorInfo;
using ScenarioEditorInfo.ObjectClass.SettingObject;
using ScenarioEditorInfo.ReportUtil;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.beltero.selenium;
using net.beltero.selenium.command;
using net.beltero.selenium.TransactionCommand;
using net.beltero.selenium.utils;
using net.beltero.selenium.websitechecker;
using net.beltero.selenium.WindowsOSCommand;
using net.beltero.excel;
using WebserviceClient;
using net.beltero.selenium.WebserviceCommand;
using net.beltero.CollectorManager.NodeExplorer;
using System.Xml.Serialization;
using net.beltero.Verification.Command;
using net.beltero.ExtractionBy.Command;
using net.beltero.Verification;
using net.beltero.CollectorManager.MailMonitor;
using net.beltero.CollectorManager.MailTrigger;
using net.beltero.CollectorManager.Command;
using net.beltero.CollectorManager.Events;
using net.beltero.selenium.CommandIO;
using System.Runtime.InteropServices;
using net.beltero.selenium.JShellScriptCommand;
using net.beltero.selenium.ImageMatch;
using System.Data;
using net.beltero.selenium.wait;
using net.beltero.selenium.RoboticSoftwareProcessAutomationCommand;
using net.beltero.WinApis;
using net.beltero.CollectorManager.ObjectClass.Settings.ScenarioEventSettings;
using net.beltero.selenium.DataBaseCommand;
using PerfReporting;
using net.beltero.CollectorManager.WinAppAutomation;
using net.beltero.selenium.RestApiCommand;
using ScenarioManager.Extends;
using net.beltero.core.net.core.exceptions;
using net.beltero.selenium.MailTriggerCommand;
using net.beltero.selenium.MonitoringCommand;
using net.beltero.selenium.MonitoringCommand.MirelorMonitoring;
using net.beltero.selenium.NetworkTestCommand;
using net.beltero.selenium.ApplicationCommand;
using Json;
using static net.beltero.ServiceMeasure.UserVariableExtends;
using static net.beltero.ServiceMeasure.UserVariableExtends.ConvertUserVariableText;
using ScenarioPluginManager.Plugin;
using CollectOptions;
using net.jalbevio.common;

namespace net.beltero.ServiceMeasure
{
    public partial class ScenarioRun : IDisposable
    {
        /// <summary>
        /// index is a function index, used as the key of both functionRunInfoDict and
        /// dicFunctionNum. bUseStepTimeout means the caller is running under a step timeout, so a
        /// ThreadAbortException is logged as a step timeout instead of stopping the run. The method
        /// returns early when a failure-handler goto (bMoveStepInFunction) or a branch step move
        /// (bMoveStep) asks to leave the function, and it breaks out when the run is stopped.
        /// </summary>
        private void RunScenarioFunction(int index, bool bUseStepTimeout = false)
        {
            // Records that a function, not a process step, is now running; RunFailureHandler
            // checks this together with useFunctionCounter to decide which repeat state to back
            // up.
            IsCurrentProcessStep = false;
            // The run info is created once per function index and reused on later calls; the
            // fields that matter are reset below.
            if (!functionRunInfoDict.ContainsKey(index))
            {
                functionRunInfoDict.Add(index, new ScenarioRunInfo());
            }

            // A nested function call overwrites nLastFunctionIndex, so after each branch check it
            // is set back to this function's index.
            nLastFunctionIndex = index;
            var functionRunInfo = functionRunInfoDict[index];
            // A nested call can set this flag, and the branch handling after the item then forces
            // the result to failure.
            functionRunInfo.bFunctionResultError = false;

            var function = GetFunction(index);

            // Sorting makes position follow item order. The goto arithmetic puts the item with
            // order N at position N - 1, so it expects orders to start at 1 with no gaps.
            function.items.Sort(new OrderScenarioItem());

            currStep = function;

            /******** Event 초기화 *************/
            CollectBrowserEvent.IsDocumentComplete = false;
            // Browser event flags and the event list are cleared so this function's items do not
            // see events left over from earlier operations.
            CollectBrowserEvent.IsNavigateError = false;
            CollectBrowserEvent.InitBrowserEventList(true);
            /**************************/
            TimeOutThread threadOp = new TimeOutThread();
            // Set for Verification and CaseEvent items; it routes the result through branch
            // handling and the timeout catch, not only timeout use.
            bool bUseTimeout = false;

            // Success and fail retry counters per item index. The dictionary is local, so the
            // counts start again at zero on each call of the function.
            Dictionary<int, BranchActionRetryCount> opCountDict = new Dictionary<int, BranchActionRetryCount>();

            bool result = false;
            /****Retry 후 중지를 위한 설정*****/
            functionRunInfo.bRepeatUse = false;
            functionRunInfo.repeatEndIndex = -1;
            // dicFunctionNum holds a zero-based position, so a value of 2 gives funcOrder 3 and a
            // folder suffix of Function_3.
            int funcOrder = dicFunctionNum[index] + 1;
            currFunctionOrder = funcOrder;
            currStep.order = 0; //function call and start 의 step order를 0으로 고정.
            // The suffix is added to the current folder name, so a nested call gives a path like
            // "Run\\Function_3\\Function_1".
            currTestrunFolderName = functionRunInfo.testRunFolderName = string.Format("{0}\\Function_{1}", currTestrunFolderName, funcOrder);

            /*******함수 콜 디버깅용******/
            callFunctionCallList.Add(string.Format("Func({0}{1})", funcOrder, ""));
            // These flags decide how an item's result is handled after it runs: site checks,
            // plugin items and the collect-content variants each take the branch or goto path
            // below.
            bool bSiteStatusCheckInOperation = false;
            bool bCalcFunctionOperation = false;
            bool bCollectContentValue = false;
            bool bCollectFailContentValue = false;

            // With currItem still null, disabled items at the start of the function skip the
            // repeat-index movement.
            currItem = null;
            for (int opIdx = 0; opIdx < function.items.Count; opIdx++)
            {
                // All per-operation flags, including the two set by RunFailureHandler during this
                // item, are cleared before each item.
                bUseTimeout = false;
                bFailOperation = false;
                bSiteStatusCheckInOperation = false;
                bCalcFunctionOperation = false;
                bCollectContentValue = false;
                bCollectFailContentValue = false;
                bFailureHandlerForRepeatOutCheck = false;
                bFailureHandlerForRepeatOutDecreaseCount = false;
				// A failure-handler goto that targets something outside this function sets this
				// flag; every nested level returns here until the outermost handler call clears
				// it.
				if (bMoveStepInFunction)
				{
					Logger.Info("*********Failure Handler Goto Process ** Function Out");
					return;
				}
				// A goto request from a branch action or a failure handler. The active repeat is
				// kept only when the target lies after the repeat start and no later than the
				// repeat end. For example, with start 3 and end 6, a goto to order 5 keeps the
				// repeat, while a goto to 8 or to 2 cancels it.
				if (functionRunInfo.bGotoAction)
                {
                    int actualGotoOrder = GetItemOrderByIndex(functionRunInfo.moveItemIndex);

                    if (functionRunInfo.bRepeatUse && functionRunInfo.repeatStartOrder < actualGotoOrder)
                    {
                        if (functionRunInfo.repeatEndItemOrder < actualGotoOrder)
                        {
                            functionRunInfo.bRepeatUse = false;
                        }
                    }
                    else
                    {
                        if (functionRunInfo.bRepeatUse)
                            functionRunInfo.bRepeatUse = false;
                    }

                    // Minus 2 because continue increments opIdx and positions are zero-based: a
                    // goto to order 5 sets opIdx to 3, and the next pass runs position 4, the
                    // fifth item.
                    opIdx = actualGotoOrder - 2;

                    // The goto request is used once here and then cleared, so it cannot fire again
                    // on the next pass.
                    functionRunInfo.moveItemIndex = -1;
                    functionRunInfo.bGotoAction = false;
                    functionRunInfo.bGotoActionSameStep = false;
                    continue;
                }
                var op = function.items[opIdx];

                // Disabled items still pass through the repeat logic, so a disabled last item of a
                // repeat block can still move opIdx back to the block start.
                if (op.Disabled)
                {
                    if (opIdx != 0 && currItem != null)
                    {
                        opIdx = GetRepeatMoveIndex(opIdx, true, op.index);

                        CheckRepeatOut(true, op.index);
                    }

                    continue;
                }

                // The stop request is checked only after the disabled-item check, so the loop ends
                // before the next enabled item runs.
                if (runTran.IsStop)
                    break;

                // currItem and itemIdx are shared fields. RunFailureHandler, the opCountDict
                // lookups and the screenshot name read them later in this pass.
                currItem = op;
                int operationNo = currItem.order;

                /*************************시스템 변수 갱신*******************************/
                UpdateSystemVariable(K_SystemVariable.functionOperationNo.ToString(), currItem.order.ToString());
                // Scenario text can read the current function name, operation order and operation
                // name through these system variables.
                UpdateSystemVariable(K_SystemVariable.functionName.ToString(), currStep.name);
                UpdateSystemVariable(K_SystemVariable.functionOperationName.ToString(), currItem.itemName);
                itemIdx = currItem.index;
                /***********************************************************/
                try
                {
                    #region Operation 타임아웃 체크
                    //Operation 타임아웃 체크
                    int timeout = CheckNonMeanTimeout();
                    // For plugin items, a pluginTimeOut of 0 means no limit. Any other value
                    // becomes pluginTimeOut plus a 5000 ms margin; for example, 30000 gives 35000.
                    bool bUnlimitedTimeoutForPlugin = false;
                    bool bUsePluginTimeoutSetting = false;

                    if (currItem.itemDivisionType == ItemDivisionType.Plugin.ToString()) //플러그인 오퍼레이션일 경우의 타임아웃 설정 변경
                    {
                        if (currItem.pluginTimeOut == 0)//플러그인 타임아웃 설정이 0으로 들어있으면
                        {
                            bUnlimitedTimeoutForPlugin = true;//타임아웃을 무한으로 설정하고 
                        }
                        else
                        {
                            timeout = currItem.pluginTimeOut + 5000;//플러그인에 설정된 타임아웃으로 바꿈.
                            currItem.timeOut = currItem.pluginTimeOut;//showroom 로그에 표시하기 위해 실제 값을 currItem에 저장. pluginTimeOut은 결과 값 저장용.
                            bUsePluginTimeoutSetting = true;
                        }
                    }

                    //[SendHttpPostProbeAliveTime] 함수 호출 skip 옵션 설정
                    SendProbeAliveTimeByItemTimeout(timeout, bUnlimitedTimeoutForPlugin);
                    #endregion

                    //사이트 체크와 브랜치 체크는 조건 성공이냐 실패냐에 따라 서브 브랜치를 수행하여야 하므로 이에 대한 처리.
                    if (currItem.itemDivisionType == ItemDivisionType.Verification.ToString() || currItem.eventType == EventType.CaseEvent.ToString())//operation이 branch 형식인지 체크.
                    {
                        // Branch items need a retry-count entry, because RunBranchAction reads
                        // opCountDict[itemIdx] after the item and would throw KeyNotFoundException
                        // if the entry were missing.
                        bUseTimeout = true;
                        //브랜치 조건이 없을 시 현재 노드의 리트라이 상태를 저장하는 값이 없을 수 있으니 재설정.
                        //RunBranchCondition 함수 내의 타임아웃에 의해서도 초기화가 일어날 수 있으니 그럴 것을 대비해 처리.
                        if (!opCountDict.ContainsKey(itemIdx))
                        {
                            opCountDict.Add(itemIdx, new BranchActionRetryCount(0, 0));
                        }
                    }

                    // Site status and load speed debug reports are treated as conditions that take
                    // the branch path; every debug report gets a retry-count entry.
                    if (currItem.itemDivisionType == ItemDivisionType.DebugReport.ToString())
                    {
                        if (currItem.debugReportType == DebugReportType.SiteStatusCheck.ToString() || currItem.debugReportType == DebugReportType.SiteLoadSpeedCheck.ToString())
                            bSiteStatusCheckInOperation = true;

                        //Argos와 같은 사유로 Debug에 조건 추가
                        if (!opCountDict.ContainsKey(itemIdx))
                        {
                            opCountDict.Add(itemIdx, new BranchActionRetryCount(0, 0));
                        }
                    }

                    if (currItem.itemDivisionType == ItemDivisionType.Operation.ToString())
                    {
                        // All three collect-content variants get a retry-count entry. The Fail
                        // variant sets bCollectContentValue and goes through the branch path; the
                        // Error variant sets bCollectFailContentValue and uses the goto path after
                        // the item.
                        if (currItem.eventType == EventType.CollectContentValue.ToString() ||
                            currItem.eventType == EventType.CollectContentValueFail.ToString() ||
                            currItem.eventType == EventType.CollectContentValueError.ToString())
                        {
                            if (currItem.eventType == EventType.CollectContentValueFail.ToString())
                                bCollectContentValue = true;

                            if (currItem.eventType == EventType.CollectContentValueError.ToString())
                                bCollectFailContentValue = true;

                            if (!opCountDict.ContainsKey(itemIdx))
                            {
                                opCountDict.Add(itemIdx, new BranchActionRetryCount(0, 0));
                            }
                        }
                    }

                    if (currItem.itemDivisionType == ItemDivisionType.Plugin.ToString())
                    {
                        // Plugin items always take the branch path, because a plugin can return
                        // either success or failure.
                        bCalcFunctionOperation = true;

                        //플러그인이 리턴에 실패 및 성공 값을 가질 수 있어 플러그인 타임아웃 관련 동작 중에도 브랜치 조건을 체크해야 되기에 추가해 준 것.
                        if (!opCountDict.ContainsKey(itemIdx))
                        {
                            opCountDict.Add(itemIdx, new BranchActionRetryCount(0, 0));
                        }
                    }

                    if (currItem.itemDivisionType == ItemDivisionType.Verification.ToString())
                    {
                        Logger.Info("Operation Timeout Check : {0}", timeout);
                    }

                    // Only plugin items with a positive plugin timeout run on the TimeOutThread,
                    // so only they can hit the timeout limit. Every other item runs on this
                    // thread, and its timeout value is used only for logging and the probe-alive
                    // call.
                    if (bUsePluginTimeoutSetting)
                    {
                        Logger.Info("Operation Timeout Check : {0}", timeout);
                        result = threadOp.Run(RunScenarioItem, timeout, false, bUsePluginTimeoutSetting);
                    }
                    else
                    {
                        result = RunScenarioItem();
                    }

                    // After a stop, result handling is skipped, but the finally block still saves
                    // the image and ends the thread.
                    if (!runTran.IsStop)
                    {

                        // In test mode the result is recorded. bFailOperation overrides it to
                        // failure, and the branch kind defaults to F when none was set.
                        if (MirelorRegistry.IsTestMode)
                        {
                            TestResult.Result = result ? "success" : "failure";
                            if (bFailOperation)
                            {
                                TestResult.Result = "failure";
                                if (string.IsNullOrWhiteSpace(TestResult.conditionalBranch))
                                {
                                    TestResult.conditionalBranch = K_VerifyBranchKind.F.ToString();
                                }

                            }
                            Logger.Info("Transaction Log (In Function) - {0} operation Done", currItemType);
                        }
                        //정상적으로 이루어 진 경우

                        opIdx = GetRepeatMoveIndex(opIdx, true);

                        CheckRepeatOut(true);

                        // The branch path also covers plain CollectContentValue items, which are
                        // found by comparing the current item type string.
                        if (bUseTimeout || bSiteStatusCheckInOperation || currItemType.Equals(GetItemTypeString(typeof(EventType).ToString(), EventType.CollectContentValue.ToString())) || bCalcFunctionOperation || bCollectContentValue)
                        {
                            // The run stops if no run info exists for the last entered function.
                            if (!functionRunInfoDict.ContainsKey(nLastFunctionIndex))
                            {
                                Logger.Info("***************************Not Find Function Info : {0}", nLastFunctionIndex);
                                runTran.TranStopProcess(string.Format("Not Find Function Info : {0}", nLastFunctionIndex));
                                break;                                
                            }

                            // A failure reported by a nested function call overrides a successful
                            // result here.
                            if(functionRunInfoDict[nLastFunctionIndex].bFunctionResultError)
                            {
                                result = false;
                            }

                            nLastFunctionIndex = index;

                            // A plugin can report failure through bFailOperation even when
                            // RunScenarioItem returned true.
                            if (bCalcFunctionOperation && bFailOperation)
                            {
                                result = false;
                            }


                            int moveStepIndex = -1;

                            // RunBranchAction receives the outcome and the retry count for that
                            // outcome. It returns whether the scenario should end as a success,
                            // and it outputs a position to jump to, or -1.
                            bScenarioEndThenSuccess = RunBranchAction(result, out moveStepIndex, result ? opCountDict[itemIdx].successActionRetryCount : opCountDict[itemIdx].failActionRetryCount);

                            // A branch step move leaves the whole function after the repeat state
                            // is closed.
                            if (functionRunInfo.bMoveStep)
                            {
                                bScenarioEndThenSuccess = false;
                                SetRepeatOutAfterBranch(true, false);
                                return;
                            }

                            if (moveStepIndex != -1)
                            {
                                // moveStepIndex is the zero-based position of the next item to
                                // run. For example, 4 sets opIdx to 3, and the loop increment
                                // brings it to 4.
                                opIdx = moveStepIndex - 1;
                                SetRepeatOutAfterBranch(true, true, opIdx);
                            }
                        }

                        else if (bCollectFailContentValue)
                        {
                            // Collect-content Error items skip RunBranchAction and jump to the
                            // stored moveItemIndex, using the same order - 2 arithmetic as a goto.
                            SetRepeatOutAfterBranch(true, true, GetItemOrderByIndex(functionRunInfo.moveItemIndex) - 2);
                        }

                        // A failure-handler goto during this item ends any active repeat.
                        if (bFailureHandlerForRepeatOutCheck)
                        {
                            SetRepeatOutAfterBranch(true, false);
                        }
                        // An event action stops the loop after this item and clears the end-step
                        // flag so it does not carry over.
                        if (bEventAction || bEventActionEndStep)
                        {
                            bEventActionEndStep = false;
                            SetRepeatOutAfterBranch(true, false);
                            break;
                        }

                    }
                }
                catch (TimeoutException e)
                {
                    result = false;
                    // For branch-style items a timeout counts as a failed condition: the fail
                    // retry count goes up, and RunBranchAction runs with false, so the fail branch
                    // decides what happens next.
                    if (bUseTimeout || bSiteStatusCheckInOperation || bCalcFunctionOperation || bCollectContentValue)
                    {
                        int moveStepIndex = -1;

                        if (opCountDict.ContainsKey(itemIdx))
                        {
                            BranchActionRetryCount branchActionRetryCount = opCountDict[itemIdx];

                            if (result)
                            {
                                branchActionRetryCount.successActionRetryCount++;
                            }
                            else
                            {
                                branchActionRetryCount.failActionRetryCount++;
                            }
                            // BranchActionRetryCount is written back to the dictionary after it is
                            // changed, which keeps the count even if the type is a struct.
                            opCountDict[itemIdx] = branchActionRetryCount;
                        }

                        bScenarioEndThenSuccess = RunBranchAction(false, out moveStepIndex, result ? opCountDict[itemIdx].successActionRetryCount : opCountDict[itemIdx].failActionRetryCount);

                        if (functionRunInfo.bMoveStep)
                        {
                            bScenarioEndThenSuccess = false;

                            SetRepeatOutAfterBranch(true, false);
                            return;
                        }

                        if (moveStepIndex != -1)
                        {
                            opIdx = moveStepIndex - 1;
                            SetRepeatOutAfterBranch(true, true, opIdx);
                        }

                        TestResult.Result = result ? "success" : "failure";
                    }
                    else
                    {
                        // Other items stop through PrepareStopProcess, which may still run the
                        // item's failure handler and let the run go on.
                        String strStopMessage = String.Format("Step({0}), operation({1}) is Timeout({2}), {3}", currStep.order, currItem.order, currItem.timeOut, currItemType);
                        PrepareStopProcess(strStopMessage, currStep.order, currItem.order, "F");

                        Logger.Info("Step({0}),operation({1}) is timeout : timeoutValue({2}) , failed operation : {3}", currStep.order, currItem.order, currItem.timeOut, currItemType);
                    }
                }

                catch (ThreadAbortException e)
                {
                    // Under a step timeout the abort is logged and isPrevStepTimeout is set, with
                    // no stop. On .NET Framework the runtime throws the abort again after catch
                    // and finally, so the loop does not carry on.
                    if (bUseStepTimeout)
                    {
                        Logger.Info("Function({3}), operation({0}) ,{1} is ThreadAbortException by Step Timout : {2}", operationNo, currItemType, e.Message, function.name);
                        UpdateSystemVariable(K_SystemVariable.isPrevStepTimeout.ToString(), "true");
                    }
                    else
                    {
                        string stopMessage = string.Format("Function({0}), operation({1}) is ThreadAbortException, operationType : {2}", function.order, currItem.order, currItemType);
                        PrepareStopProcess(stopMessage, currStep.order, currItem.index, "F");
                    }
                }
                catch (Exception e)
                {
                    // Any other exception goes to PrepareStopProcess with step and item indexes of
                    // -1, and the full exception text is logged.
                    PrepareStopProcess(String.Format("operation({0}) is Failed, {1}", currItem.order, currItemType), -1, -1, "F");
                    Logger.Error("operation({0}) ,{1} is Exception : {2}", currItem.order, currItemType, e.ToString());
                }
                finally
                {
                    // This runs after every item, including failed and aborted ones: the image is
                    // saved and the timeout thread ends.
                    SaveOperationImage();
                    threadOp.EndThread();
                    if (MirelorRegistry.IsTestMode)
                    {
                        long endTimestamp = TestResult.endTimestamp;
                        TestResult.currentFunction = funcOrder;
                        // The screenshot name comes from the folder path with backslashes
                        // replaced; for example, "Run\\Function_3" and itemIdx 7 give
                        // "Run_Function_3_Operation[007]".
                        runTran.GetScreenShot($"{currTestrunFolderName.Replace("\\", "_")}_Operation[{itemIdx:D3}]", nCaptureMode, startTime, false, true, sitecode);
                        TestResult.WriteResult();
                        TestResult.endTimestamp = endTimestamp; //Save Screen 호출하는 WriteResult Method가 Stack을 쌓기 때문에 함수 끝나기 전에 Operation 결과 쓴 시간을 남김.
                    }
                }
            }

            if (!runTran.IsStop && callFunctionCallList.Count > 0)
            {
                // On a normal exit this function's entry is removed from the call list. After a
                // stop it stays, so the list shows the path to the failure.
                callFunctionCallList.RemoveAt(callFunctionCallList.Count - 1);
            }

            //콜 스택을 맞추기 위해 실패한 operation을 추가 해 주는 역할. 중복되어 operation이 표시되는 것은 피해야 함.
            if (callFunctionCallList.Count > 0 && runTran.IsStop && !bFailedProcessInFunction)
            {
                // The flag makes sure the failed operation is added only once, even while several
                // nested function levels unwind after the stop.
                bFailedProcessInFunction = true;
                callFunctionCallList.Add(string.Format(" [Operation:{0}][{1}]", currItem.order, currItemType));
            }
        }

        /// <summary>
        /// Returns one asterisk for each character, so "abc" gives "***"; null or empty input gives
        /// "".
        /// </summary>
        private string GetPasswordString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";

            int pwLen = text.Length;
            string maskPassword = "";

            for (int i = 0; i < pwLen; i++)
            {
                maskPassword += "*";
            }
            return maskPassword;
        }

        /// <summary>
        /// 해당 변수 명이 ArrayVariable인지 체크. 전체 mapping 시 arrayName을 들고 회전하도록 수정.
        /// </summary>
        /// <param name="variableText"></param>
        /// <returns></returns>
        private List<string> GetArrayVariable(string variableText)
        {
            // Variable에서 Variable를 갖고 오는 Case를 위하여
            if (string.IsNullOrWhiteSpace(variableText))
                return null;

            // Returns null for blank input. Otherwise it expands variables and splits the result
            // on commas, so "a,b,c" gives three entries and an empty expansion gives one empty
            // entry.
            List<string> ret = new List<string>();
            string value = GetUserVariableAppliedString(variableText, false);

            Logger.Info("GetArrayVariable : {0}", value);

            ret.AddRange(value.Split(','));

            return ret;
        }

        /// <summary>
        /// 변수 명 인덱스에 변수가 있는 체크한다. 
        /// 만약 인덱스에 변수가 있다면 인덱스를 변수 값으로 변환해 준다
        /// </summary>
        /// <param name="variableText"></param>
        /// <returns></returns>
        private string CheckVariableInVariableIndex(string variableText)
        {
            // Returns the input unchanged when it is blank or has no index. When it has an index,
            // the variable reference is rebuilt with the expanded index; for example, an index of
            // "{{G.i}}" whose value is 2 gives "{{Group.Name(2)}}".
            string ret = variableText;
            UserVariableStringInfo tempUserVariableInfo = null;
            if (!string.IsNullOrWhiteSpace(variableText))
            {
                tempUserVariableInfo = UserVariableStringInfo.GetUserVariableInfoByText(variableText);

                string groupName = tempUserVariableInfo.GroupName;
                string variableName = tempUserVariableInfo.VariableName;
                string strIndex = GetUserVariableAppliedString(tempUserVariableInfo.VariableIndex, false);

                if (!string.IsNullOrWhiteSpace(tempUserVariableInfo.VariableIndex))
                {
                    string textconverted = GetUserVariableAppliedString(tempUserVariableInfo.VariableIndex, false);
                    ret = "{{" + groupName + "." + variableName + "(" + strIndex + ")" + "}}";
                }
            }

            return ret;
        }

        /// <summary>
        /// 입력된 플러그인 리스트에서 구매되지 않은 플러그인 리스트 추출
        /// </summary>
        /// <param name="pluginListString"></param>
        /// <param name="notPurchaseList"></param>
        /// <returns></returns>
        private Boolean GetNotPurchasedPlugin(List<string> pluginListString, out List<CheckPurchasedPluginResponseData> notPurchaseList)
        {
            // Returns false only when no device account is registered, even after the registration
            // check; the list is then empty. Otherwise it returns true together with the backend's
            // list of plugins that have not been purchased.
            notPurchaseList = new List<CheckPurchasedPluginResponseData>();
            PerfReporting.PerfReporting.AddPerfReportingLog(ActionNameType.CheckPurchasedPlugin, PerfReporting.ActionStep.Start, "check purchase plugin-start");

            ChiefBackendApi chiefBackendApi = new ChiefBackendApi(GetApiHost());

            // The client id is the "deviceAccount" registry value, with an empty string as the
            // default.
            string clientId = (String)MirelorRegistry.ReadMirelorReg("deviceAccount", "");

            if (string.IsNullOrWhiteSpace(clientId))
            {
                // The message box blocks until the user closes it. After that, the registration
                // check process runs and the registry is read again.
                MessageBox.Show("PAM is not yet registerd. Please use after registration");
                CheckRegistUxRobot();
                clientId = (String)MirelorRegistry.ReadMirelorReg("deviceAccount", "");
                if (string.IsNullOrWhiteSpace(clientId))
                {
                    return false;
                }
            }

            notPurchaseList = chiefBackendApi.CheckPurchasedPlugin(clientId, pluginListString);

            PerfReporting.PerfReporting.AddPerfReportingLog(ActionNameType.CheckPurchasedPlugin, PerfReporting.ActionStep.End, "check purchase plugin-end");
            
            return true;
        }
        private void CheckRegistUxRobot()
        {
            // Runs the tray executable under the base folder with the "CheckRegist" argument and
            // no window, and blocks until that process exits.
            var p = new Process();
            p.StartInfo.FileName = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + @"Win\MirelorRPAUxRobotTray.exe";
            p.StartInfo.Arguments = "CheckRegist";
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            p.WaitForExit();
        }
        private string GetApiHost()
        {
            // The configured API host is used when it is set; blank or whitespace falls back to
            // the built-in default host.
            string host = UserEnvironment.GetServerInfo.ApiHost;

            if (string.IsNullOrWhiteSpace(host))
            {
                return "https://api.robot-backend.example";
            }
            return host;
        }

        /// <summary>
        /// 플러그인 Script가 Run 될 때 PluginName별 호출횟수를 관리해주는 함수
        /// </summary>
        /// <param name="pluginName"></param>
        /// <param name="bIncrease"></param>
        /// <returns></returns>
        private int GetPluginCountNumber(string pluginName, bool bIncrease = false)
        {
            try
            {
                // A plugin name seen for the first time starts at 0.
                if(!pluginRunCounter.ContainsKey(pluginName))
                {
                    pluginRunCounter.Add(pluginName, 0);
                }

                // With bIncrease the count is pre-incremented, so the first counted run returns 1;
                // without it the current count is returned unchanged.
                return bIncrease ? ++pluginRunCounter[pluginName] : pluginRunCounter[pluginName];

            }
            catch(Exception e)
            {
                Logger.Info("GetPluginCountNumber Exception : {0}", e.Message);
                // Any failure, such as a null plugin name, which Dictionary rejects, is logged and
                // returns 0.
                return 0;
            }
        }

        /// <summary>
        /// string 을 base 64를 이용한 encoding
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string ConvertToBase64String(string input)
        {
            //multi delimiter로 정의 된 것에 대해 예외 처리. 
            //훼손가능성을 배제하기 위해 추가 로직으로 처리
            if(!string.IsNullOrWhiteSpace(input) && input.Contains("|*|*|"))
            {
                // Each part between the multi-delimiters is encoded on its own and the parts are
                // joined with the delimiter again, so "a|*|*|b" becomes Base64(a), the delimiter,
                // then Base64(b), and the delimiter survives encoding.
                string[] strArr = input.Split(new[] { "|*|*|" }, StringSplitOptions.None);
                string ret = string.Empty;
                foreach(string str in strArr)
                {
                    byte[] newAscii = Encoding.UTF8.GetBytes(str);

                    if (string.IsNullOrEmpty(ret))
                    {
                        ret = Convert.ToBase64String(newAscii);
                    }
                    else
                    {
                        ret = ret + "|*|*|" + Convert.ToBase64String(newAscii);
                    }

                }
                return ret;
            }

            // Without the delimiter, the whole string is encoded as UTF-8 bytes in one piece.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(input));
        }

		private string GetFullPathByCurrentDirectory(string relPath)
		{
			string returnValue = "";
			try
			{
				// FileInfo resolves a relative path against the process's current directory.
				returnValue = new FileInfo(relPath).FullName;
			}
			catch (Exception e)
			{
				Logger.Info("GetFullPathByCurrentDirectory Exception : {0}, inputPath : {1}", e.Message, relPath);
			}
			if (string.IsNullOrWhiteSpace(returnValue))
			{
				// When resolution throws or gives nothing, the input path is returned unchanged.
				return relPath;
			}
			return returnValue;
		}

		private void PrepareStopProcess(String reason = "", int stepIdx = -1, int itemIdx = -1, string collect_status= "F")
        {
            // The reason is stored in prevOperationResult as "failure(reason)" so the next
            // operations can read why the last one failed.
            Logger.Info("PrepareStopProcess : {0}", reason);
            UpdateSystemVariable(K_SystemVariable.prevOperationResult.ToString(), string.Format("failure({0})", reason));

            // 이 부분에서 실패시 Failure Handler을 호출하면 됨.
            if (!RunFailureHandler())
            {
                // The transaction stops only when no failure handler took over; otherwise the run
                // continues and the reason becomes the test result content.
                runTran.TranStopProcess(reason, stepIdx, itemIdx, collect_status);
            }
            else
            {
                TestResult.Content = reason;
            }
        }

        private bool RunFailureHandler()
        {
            // Returns true only when an enabled handler has a resume or goto action. A handler
            // that only calls a step or function returns false, so the run still stops after that
            // call.
            if (currItem == null)
            {
                return false;
            }

            // A failureHandlerIndex below 1 means the item has no failure handler.
            if (currItem.failureHandlerIndex < 1)
            {
                return false;
            }

            // The handler is looked up by its index field in the scenario's failure handler list.
            var fhImsi = scenario.failureHandlerList.Find(f => f.index == currItem.failureHandlerIndex);

            Logger.Info("Run Failure Handler : ({0}){1}", currItem.failureHandlerIndex, fhImsi.failureHandlerName);

            if(fhImsi.disabled)
            {
                return false;
            }

            if (fhImsi.actionCallStepFunction)
            {
                // The called step or function replaces currStep, so the current step is kept here
                // and restored after the call.
                var bckupStep = currStep;
                switch (fhImsi.actionCallStepFunctionType)
                {
                    case 0: // step call
						Logger.Info("Run Failure Handler : Call Step : {0}", fhImsi.callStepNum);

						// When the failure happened on a repeat block's last item, the pending
						// repeat increment is cancelled, and a flag tells the repeat logic to take
						// the count back.
						if (bRepeatLastItem)
                        {
                            CancelRepeatIncreasementInFailureHandler();

                            bFailureHandlerForRepeatOutDecreaseCount = true;
                        }

						RepeatInfoForBackup repeatInfo = null;
						ScenarioRunInfo runInfo = null;
						// At top level, or in a process step, the scenario-level repeat state is
						// backed up and reset so the called step starts without a repeat. Inside a
						// function, the calling function's run info is used instead.
						if ( (useFunctionCounter == 0 || IsCurrentProcessStep) && bRepeatUse)
						{
							repeatInfo = GetRepeatInfoBackup();
							SetRepeatInfoDefault();
						}
						
						if (useFunctionCounter > 0 && !IsCurrentProcessStep)
						{
							runInfo = functionRunInfoDict[bckupStep.index];

							if (runInfo.bRepeatUse)
							{
								repeatInfo = GetRepeatInfoBackup(runInfo);

								SetRepeatInfoDefault(runInfo);
							}
						}

						currStep = GetStep(fhImsi.callStepNum);
                        // The timeout settings are copied before the step runs so the timeout log
                        // and the Stop check use the called step's values even if currStep
                        // changes.
                        bool bUseTimeout = currStep.useTimeOut;
                        var timeoutActionType = currStep.timeoutActionType;
                        int stepOrder = currStep.order,
                            timeOut = currStep.timeOut;
                        if (!currStep.useTimeOut)
                        {
                            RunScenarioStep();
                        }
                        else
                        {
                            waitHandle.Reset();
                            // A negative step timeout is turned into int.MaxValue, which in effect
                            // means no limit.
                            if (currStep.timeOut < 0)
                            {
                                Logger.Info("Step Timeout value is negative. Changes to int Max Value. :{0} => {1}", currStep.timeOut, int.MaxValue);
                                currStep.timeOut = int.MaxValue;
                            }
                            Logger.Info("Failure Handler CallStep :: Use Step Timeout" + " - TimeoutMs({0}) , TimeoutAction({1})", currStep.timeOut, StringEnum.GetStringValue(currStep.timeoutActionType));
                            try
                            {
                                // ExecuteStep throws TimeoutException when the step runs too long.
                                // All tracked processes are then killed, and the code waits on
                                // waitHandle, which was reset before the run.
                                TimeOutThread.ExecuteStep(RunScenarioStep, currStep.timeOut);
                            }
                            catch (TimeoutException e)
                            {
                                bLastStepTimeoutUse = true;
                                Logger.Info("Step({0}) is timeout : timeoutValue({1}), timeoutAction({2})", stepOrder, timeOut, StringEnum.GetStringValue(timeoutActionType));
                                UpdateSystemVariable(K_SystemVariable.isPrevStepTimeout.ToString(), "true");
                                TaskKillManager.TaskKillAllProcess();
                                waitHandle.WaitOne();

                                // Only the Stop timeout action ends the run; any other action lets
                                // the failure handler carry on.
                                if (bUseTimeout && timeoutActionType == ScenarioEditorInfo.ScenarioStep.TimeoutActionType.Stop)
                                {
                                    runTran.TranStopProcess(string.Format("Step({0}) is Timeout({2}), operation({1}), {3}", stepOrder, currItem.order, timeOut, currItemType), stepOrder, currItem.order, "F");
                                }
                            }
                        }

                        // The repeat state backed up before the call is restored to the same owner
                        // it was taken from.
                        if ((useFunctionCounter == 0 || IsCurrentProcessStep) && bRepeatUse)
                        {
	                        if(repeatInfo != null)
								SetRepeatInfoBackup(repeatInfo);
                        }

						if (useFunctionCounter > 0 && !IsCurrentProcessStep)
						{
							runInfo = functionRunInfoDict[bckupStep.index];

							if (runInfo.bRepeatUse && repeatInfo != null)
							{
								SetRepeatInfoBackup(repeatInfo, runInfo);
							}
						}
                        break;
                    case 1: // function call
						Logger.Info("Run Failure Handler : Call Function : {0}", fhImsi.callFunctionNum);

						if (bRepeatLastItem)
                        {
                            CancelRepeatIncreasementInFailureHandler();

                            bFailureHandlerForRepeatOutDecreaseCount = true;
                        }

						try
						{
							// useFunctionCounter counts nested handler calls into functions. The
							// finally block decrements it even when an exception occurs, and it
							// clears bMoveStepInFunction only once the outermost call has
							// returned.
							useFunctionCounter++;
							// This is a recursive call: RunScenarioFunction leads to
							// PrepareStopProcess, then RunFailureHandler, then RunScenarioFunction
							// again.
							RunScenarioFunction(fhImsi.callFunctionNum, false);
						}
						finally
						{
							useFunctionCounter--;
							if (useFunctionCounter == 0)
								bMoveStepInFunction = false;
						}
						break;
                }
                currStep = bckupStep;
            }

            if (fhImsi.actionResumeOrGoto)
            {
                switch(fhImsi.actionResumeOrGotoType)
                {
                    case 0: // resume
						// Resume returns true without moving anything, so the failed item's loop
						// continues with the next item.
						Logger.Info("Run Failure Handler : Resume");
						break;
                    case 1: // goto
						// The goto target is "step:item"; for example, step 2 and item 5 give
						// "2:5", which is passed to CheckStepMove. The flag set below then makes
						// the loop close any active repeat.
						string moveStep = String.Format("{0}:{1}", fhImsi.goToStepNum, fhImsi.goToItemNum);

						Logger.Info("Run Failure Handler : Goto => {0}", moveStep);

						CheckStepMove(moveStep, true, true);

                        bFailureHandlerForRepeatOutCheck = true;
						break;
                }
                return true;
            }

            return false;
        }

        private ScenarioEditorInfo.ScenarioStep GetStep(int index)
        {
            // The step index is mapped through dicStepNum to a position in stepList; an unknown
            // index throws KeyNotFoundException.
            int id = CollectorManager.CollectorManager.dicStepNum[index];
            return scenario.stepList[id];
        }

        /// <summary>
        /// 다국어 지원으로 인한 분리 및 수정
        /// </summary>
        private void InitAdminPermissionMessage()
        {
            // Loads the localized text of the message that warns admin rights are needed.
            adminPermissionWarningMessage = (String)CommonResources.GetCommonResources.GetResources("Message_NeedAdminRun");
        }

        /// <summary>
        /// 변수 값을 저장하는 Json 파일 생성
        /// </summary>
        private void SaveVariableInfo(bool bGlobal = true, string groupName = "")
        {
            // There are three modes. Global refreshes the date and time system variables and
            // writes allGlobal.json. A named group writes allUserDefined_{group}.json. Otherwise
            // allUserDefined.json is written. Each path is also stored in a system variable so
            // scenarios can find the file.
            var savedir = UserEnvironment.PAM_RESULT_DIR;
            string filePath = "";
            string contents = "";

            JsonUtil<List<ScenarioEditorInfo.UserVariableManager.ShowUserVariableInfo>> jsonUtil = new JsonUtil<List<ScenarioEditorInfo.UserVariableManager.ShowUserVariableInfo>>();

            if (bGlobal == true)
            {

                // The date and time system variables are refreshed from the Global values so the
                // saved file shows the current time.
                UpdateSystemVariable("year", GetUserVariableAppliedString("{{Global.year}}"));
                UpdateSystemVariable("month", GetUserVariableAppliedString("{{Global.month}}"));
                UpdateSystemVariable("day", GetUserVariableAppliedString("{{Global.day}}"));
                UpdateSystemVariable("hour", GetUserVariableAppliedString("{{Global.hour}}"));
                UpdateSystemVariable("minute", GetUserVariableAppliedString("{{Global.minute}}"));
                UpdateSystemVariable("second", GetUserVariableAppliedString("{{Global.second}}"));

                string globalVarFilePath = UserEnvironment.PAM_RESULT_DIR + "allGlobal.json";

                UpdateSystemVariable(K_SystemVariable.allGlobalVarJsonPath.ToString(), globalVarFilePath);

                filePath = globalVarFilePath;
                List<ScenarioEditorInfo.UserVariableManager.ShowUserVariableInfo> allGlobalVariableValue = userVariableManager.GetAllVariableValue("", "Global");
                contents = jsonUtil.toJsonSerialized(allGlobalVariableValue);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(groupName))
                {
                    // For example, group "Order" writes allUserDefined_Order.json, and its path
                    // goes into the system variable allUserVarJsonPath_Order.
                    string groupFilePath = UserEnvironment.PAM_RESULT_DIR + string.Format("allUserDefined_{0}.json", groupName);
                    UpdateSystemVariable(K_SystemVariable.allUserVarJsonPath.ToString() + "_" + groupName, groupFilePath);

                    filePath = groupFilePath;
                    List<ScenarioEditorInfo.UserVariableManager.ShowUserVariableInfo> allUserVariableValue = userVariableManager.GetAllVariableValue("Global", groupName);
                    contents = jsonUtil.toJsonSerialized(allUserVariableValue);
                }
                else
				{
					string allUserVarFilePath = UserEnvironment.PAM_RESULT_DIR + "allUserDefined.json";

					UpdateSystemVariable(K_SystemVariable.allUserVarJsonPath.ToString(), allUserVarFilePath);

					filePath = allUserVarFilePath;
					List<ScenarioEditorInfo.UserVariableManager.ShowUserVariableInfo> allUserVariableValue = userVariableManager.GetAllVariableValue("Global", "");
					contents = jsonUtil.toJsonSerialized(allUserVariableValue);
				}

            }

            //현재 작업 폴더에 Json 형식으로 변수 값 저장
            try
            {
                // The result directory is created if it is missing, and the file is overwritten
                // each time. Write errors are only logged.
                if (!Directory.Exists(savedir))
                {
                    Directory.CreateDirectory(savedir);
                }

                File.WriteAllText(filePath, contents);
            }
            catch (Exception e)
            {
                Logger.Info("Write Variable Json Failed : {0}", e.ToString());
            }
        }

        /// <summary>
        /// 시나리오 실행시 Variable(User defined, Global 제외)들의 초기값을 갱신한다.
        /// </summary>
        private void InitInitialValue()
        {
            foreach (string groupName in scenario.userVariableGroupList)
            {
                // Groups whose names contain "Global" or "W_Vault" anywhere are skipped, because
                // this is a substring check, not an exact match.
                if(!groupName.Contains("Global") && !groupName.Contains("W_Vault"))
                {
                    // Only variables with a non-empty initial value are reset.
                    List<ScenarioEditorInfo.UserStructer> tempVariableList = this.scenario.userVariableList.FindAll(u => u.GroupName == groupName && !string.IsNullOrEmpty(u.InitialValue));
                    
                    if(tempVariableList != null && tempVariableList.Count > 0)
                    {
                        tempVariableList.ForEach((o) => 
                        {
                            // The initial value is expanded before it is assigned. The target is
                            // the variable's own text, or "{{Group.Name}}" when that text is
                            // blank.
                            var applyValue = GetUserVariableAppliedString(o.InitialValue);
                            var varText = string.IsNullOrWhiteSpace(o.VariableText) ? "{{" + o.GroupName + "." + o.VariableName + "}}" : o.VariableText;

                            this.SetVariableByVariableText(varText, applyValue);
                            
                        });
                    }
                }
            }
        }

        private void InitOpenApiVariableInfo()
        {
            // The user id system variable holds the device account read from the registry, or an
            // empty string if it is missing.
            string userId = (String)MirelorRegistry.ReadMirelorReg("deviceAccount", "");
            UpdateSystemVariable(K_SystemVariable.userId.ToString(), userId);
        }

        private string GetOpenApiJobInfo()
        {
            // pamKey/currTime(: 분 까지만)/site code
            string pamKey = PamKeyManager.GetPamKey;
            // The run start time is converted to UTC and formatted down to the minute as
            // yyyyMMddHHmm.
            string currTime = this.startTime.ToUniversalTime().ToString("yyyyMMddHHmm");
            string siteCode = this.sitecode;

            // Returns an empty string when the key, time or site code is blank.
            if(string.IsNullOrWhiteSpace(pamKey) || string.IsNullOrWhiteSpace(currTime) || string.IsNullOrWhiteSpace(siteCode))
            {
                return string.Empty;
            }

            string key = "<OPEN_API_KEY_BASE64>";

            // The three parts are joined with ":::" and AES-256 encrypted, using as the key the
            // UTF-8 text decoded from the Base64 constant.
            return RestApiClient.security.AES256Util.AESEncrypt256($"{pamKey}:::{currTime}:::{siteCode}", Encoding.UTF8.GetString(Convert.FromBase64String(key)));
        }
    }
}
