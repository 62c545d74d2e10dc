/*
 * Runs a scenario's steps in order and records each step's timing and verification result, with
 * step timeouts, step jumps and branch actions. RunScenario sorts the steps, creates result slots
 * in that order, and maps each step index to its sorted position in dicStepNum. It then loops over
 * the steps, running each one directly or through TimeOutThread.ExecuteStep. Jump targets that
 * CheckStepMove leaves in moveStepIndex with bMoveStep or bGotoAction redirect the loop through
 * dicStepNum. RunBranchAction turns the action chosen by runTran into the next item position or a
 * stop, and CheckNonMeanTimeout with GetBeforeDelayTime works out an item's extended time limit in
 * milliseconds.
 */
using net.beltero.bsl.utils;
using net.beltero.selenium.TransactionCommand;
using PerfReporting;
using ScenarioEditorInfo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace net.beltero.ServiceMeasure
{
    public partial class ScenarioRun : IDisposable
    {
        /// <summary>
        /// On .NET Framework this attribute lets the AccessViolationException catch in the step
        /// loop receive corrupted-state exceptions instead of the process ending; the method
        /// finishes by setting bDoneScenario whether the loop ends normally or by break.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private void RunScenario()
        {
            // Counters and the verify flag are reset so that a new run does not carry over the
            // previous run's positions.
            stepIdx = 1;
            itemIdx = 1;
            IsVerify = false;

            // 결과 보고서 쓰는 객체
            writePageTIme = new net.beltero.CollectorManager.CollectPageTime();

            // When no report object exists, no step or page result slots are built, but dicStepNum
            // is still filled below so that jumps keep working.
            if (net.beltero.CollectorManager.ResultReport.result != null)
            {
                // Both arrays have one slot per step and are filled in sorted order, so slot k
                // belongs to the k-th step after sorting.
                net.beltero.CollectorManager.ResultReport.result.stepResults = new net.beltero.bsl.collector.webclient.Argos.collect_step_result[scenario.stepList.Count];
                net.beltero.CollectorManager.ResultReport.result.pageMainResult = new net.beltero.bsl.collector.webclient.Argos.collect_main_page_result[scenario.stepList.Count];
            }

            // Sorting has to come before the slot creation and the dicStepNum fill, because both
            // record positions in the sorted list.
            scenario.stepList.Sort(new OrderScenarioStep());

            // Add Step add 
            int stepIndex = 0;
            foreach (ScenarioStep step in scenario.stepList)
            {
                if (net.beltero.CollectorManager.ResultReport.result != null)
                {
                    net.beltero.CollectorManager.ResultReport.result.stepResults[stepIndex] =
                        new net.beltero.bsl.collector.webclient.Argos.collect_step_result(); ;
                
                    net.beltero.bsl.collector.webclient.Argos.collect_step_result stepResult =
                       net.beltero.CollectorManager.ResultReport.result.stepResults[stepIndex];
                    stepResult.step_num = (int)step.index;
                    stepResult.step_numSpecified = true;

                    net.beltero.CollectorManager.ResultReport.result.pageMainResult[stepIndex] = new net.beltero.bsl.collector.webclient.Argos.collect_main_page_result();
                    net.beltero.bsl.collector.webclient.Argos.collect_main_page_result mainPageResult = net.beltero.CollectorManager.ResultReport.result.pageMainResult[stepIndex];
                    mainPageResult.page_num = (int)step.index;
                    mainPageResult.page_numSpecified = true;
                }

                // Maps step.index to its sorted position; for example, if sorting yields indices
                // 1, 3, 7 the map is {1:0, 3:1, 7:2}. Dictionary.Add throws ArgumentException on a
                // duplicate step index.
                net.beltero.CollectorManager.CollectorManager.dicStepNum.Add((int)step.index, stepIndex);
                Logger.Info("Add Step Info check - step name : {0}, step.index : {1}, step.order(i) : {2}", step.name, step.index, stepIndex);
                stepIndex++;
            }
            InitializeFunction();

            for (int i = 0; i < scenario.stepList.Count; i++)
            {
                // Checked before every step, including after a jump, so a stop, an
                // end-with-success or an event action ends the loop at the next iteration.
                if (runTran.IsStop || bScenarioEndThenSuccess || bEventAction)
                    break;

                ScenarioStep step = scenario.stepList[i];
                stepIdx = step.index;

                InitStepName(step.name, stepIdx);
                Logger.Info("Step Name : {0}, idx : {1}", step.name, stepIdx);

                BeforeRunStepInit();

                currStep = step;

                // Settings are copied before the step runs because currStep.timeOut may be
                // rewritten to int.MaxValue below, and the timeout handler must log and report the
                // original values.
                bool bTimeoutValue = currStep.useTimeOut;
                ScenarioStep.TimeoutActionType timeoutAction = currStep.timeoutActionType;
                int nTranCnt = currStep.order;
                int n_TimeOutTime = currStep.timeOut;

                // stepNo and stepName are published as system variables before the step runs, so
                // that its items can read them.
                UpdateSystemVariable(UserVariableExtends.ConvertUserVariableText.K_SystemVariable.stepNo.ToString(), currStep.order.ToString());
                UpdateSystemVariable(UserVariableExtends.ConvertUserVariableText.K_SystemVariable.stepName.ToString(), currStep.name);

                // Cleared for each step so that the finally block sees only this step's last item
                // and capture time.
                strLastItem = string.Empty;
                verifyImageCaptureTime = 0;

                try
                {
                    // Without a step timeout the step runs on this thread with no limit.
                    if (!currStep.useTimeOut) RunScenarioStep();
                    else
                    {
                        // The handle is reset before the timed run because the timeout handler may
                        // block on it afterwards.
                        waitHandle.Reset();

                        // A negative timeout becomes int.MaxValue milliseconds; for example, -1
                        // turns into 2147483647, about 24.8 days.
                        if (currStep.timeOut < 0)
                        {
                            Logger.Info("Step Timeout value is negative. Changes to int Max Value. :{0} => {1}", currStep.timeOut, int.MaxValue);
                            currStep.timeOut = int.MaxValue;
                        }

                        Logger.Info("Use Step Timeout - TimeoutMs({0}) , TimeoutAction({1})", currStep.timeOut, StringEnum.GetStringValue(currStep.timeoutActionType));
                        // When the step exceeds the limit, the TimeoutException catch below
                        // handles it.
                        TimeOutThread.ExecuteStep(RunScenarioStep, currStep.timeOut);
                    }

                    // i is set to the target position minus one because the for loop's i++ then
                    // lands on the target. For example, if moveStepIndex 7 maps to position 2, i
                    // becomes 1 and then 2. An unknown step index makes the lookup throw
                    // KeyNotFoundException, which the catch below turns into a failed stop.
                    if (bMoveStep && moveStepIndex != -1)
                    {
                        Logger.Info("Move Step Info check - moveStepIndex : {0}, step.index : {1}", moveStepIndex, step.index);
                        int tempIndex = i;
                        i = net.beltero.CollectorManager.CollectorManager.dicStepNum[moveStepIndex] - 1;
                        moveStepIndex = -1;

                        // The previous-timeout flag is cleared only when the target is not the
                        // step that just ran; jumping back to the same step keeps it.
                        if (tempIndex != i + 1)
                        {
                            UpdateSystemVariable(UserVariableExtends.ConvertUserVariableText.K_SystemVariable.isPrevStepTimeout.ToString(), "false");
                            bLastStepTimeoutUse = false;
                        }
                        // continue skips the flag reset after the if chain, but the finally block
                        // still runs.
                        continue;
                    }
                    else if (bGotoAction)
                    {
                        // The Goto path redirects the loop the same way as a step move and also
                        // clears bGotoActionSameStep.
                        Logger.Info("Move Goto Info check - moveStepIndex : {0}, step.index : {1}", moveStepIndex, step.index);
                        int tempIndex = i;
                        i = net.beltero.CollectorManager.CollectorManager.dicStepNum[moveStepIndex] - 1;
                        moveStepIndex = -1;
                        bGotoActionSameStep = false;

                        if (tempIndex != i + 1)
                        {
                            UpdateSystemVariable(UserVariableExtends.ConvertUserVariableText.K_SystemVariable.isPrevStepTimeout.ToString(), "false");
                            bLastStepTimeoutUse = false;
                        }
                        continue;
                    }

                    // Reached only when the step finished without a jump, so the next step sees
                    // that the previous step did not time out.
                    UpdateSystemVariable(UserVariableExtends.ConvertUserVariableText.K_SystemVariable.isPrevStepTimeout.ToString(), "false");
                    bLastStepTimeoutUse = false;
                
                } catch (TimeoutException) { // 타임아웃은 여기서 처리
                    // The flag stays true so that the next step sees isPrevStepTimeout as true.
                    bLastStepTimeoutUse = true;

                    Logger.Info("Step({0}) is timeout : timeoutValue({1}), timeoutAction({2})", nTranCnt, n_TimeOutTime, StringEnum.GetStringValue(timeoutAction));
                    UpdateSystemVariable(UserVariableExtends.ConvertUserVariableText.K_SystemVariable.isPrevStepTimeout.ToString(), "true");

                    // Processes are killed as soon as the timeout is handled.
                    TaskKillManager.TaskKillAllProcess();

                    // Blocks until waitHandle is signalled, except when the current item is a
                    // Function item and useFunctionCounter is 0.
                    if (currItem.itemDivisionType != ItemDivisionType.Function.ToString() || useFunctionCounter != 0)
                        waitHandle.WaitOne();

                    //timeout시 error action이 발생해야한다 !!!
                    if (bTimeoutValue && timeoutAction == ScenarioStep.TimeoutActionType.ErrorAction)
                    {
                        // With ErrorAction the run is stopped with result "F"; any other timeout
                        // action just continues with the next step.
                        runTran.TranStopProcess(string.Format("Step({0}) is Timeout({2}), operation({1}), {3}", nTranCnt, currItem.order, n_TimeOutTime, currItemType), nTranCnt, currItem.order, "F");
                    }

                    continue;

                } catch (ThreadAbortException) {
                    // A thread abort during the step is reported as a failure for an unknown
                    // reason, with the current step and item orders.
                    Logger.Info("Step({0}) is ThreadAbortException", currStep.order);
                    //Other blocker raised exception
                    runTran.TranStopProcess(string.Format("Step({0}), operation({1}) is Failed Unknown Reason!", currStep.order, currItem.order), currStep.order, currItem.order, "F");
                    continue;

                } catch (AccessViolationException e) {
                    Logger.Error("Step({0}) is AccessViolationException : {1}", currStep.order, e.ToString());
                    //Other blocker raised exception
                    runTran.TranStopProcess(string.Format("Step({0}), operation({1}) is Failed Unknown Reason!", currStep.order, currItem.order), currStep.order, currItem.order, "F");
                    continue;

                } catch (System.Collections.Generic.KeyNotFoundException e) {
                    Logger.Info("Step({0}) is KeyNotFoundException : {1}", currStep.order, e.ToString());
                    net.beltero.CollectorManager.TestResult.currentStep = currStep.order;
                    net.beltero.CollectorManager.TestResult.currentItem = currItem.order;
                    net.beltero.CollectorManager.TestResult.ItemName = currItem.itemName;
                    net.beltero.CollectorManager.TestResult.StepName = currStep.name;
                    runTran.TranStopProcess(string.Format("Step({0}), operation({1}) is Failed. Check the operation values.", currStep.order, currItem.order), currStep.order, currItem.order, "F");
                    break;

                } catch (Exception e) {
                    // Any other exception is recorded the same way and also ends the step loop.
                    Logger.Info("Step({0}) is Exception : {1}", currStep.order, e.ToString());
                    net.beltero.CollectorManager.TestResult.currentStep = currStep.order;
                    net.beltero.CollectorManager.TestResult.currentItem = currItem.order;
                    net.beltero.CollectorManager.TestResult.ItemName = currItem.itemName;
                    net.beltero.CollectorManager.TestResult.StepName = currStep.name;
                    runTran.TranStopProcess(string.Format("Step({0}), operation({1}) is Failed Unknown Reason!", currStep.order, currItem.order), currStep.order, currItem.order, "F");
                    break;

                } finally {
                    // Runs on every path out of the try, including continue and break, so each
                    // attempted step gets an end time and a process time.
                    Logger.NewLine();
                    writePageTIme.SetEndTime(stepIdx);
                    writePageTIme.SetProcessTime(stepIdx);

                    // When the last item was a WindowScreenshot verification that recorded a
                    // capture time, the times are set again using that capture time.
                    if (strLastItem.Equals(VerifyType.WindowScreenshot.ToString()) && verifyImageCaptureTime != 0)
                    {
                        writePageTIme.SetEndTime(stepIdx, verifyImageCaptureTime);
                        writePageTIme.SetProcessTime(stepIdx, verifyImageCaptureTime);
                    }

                    int IsCapture = (int)ArgosRegistry.ReadArgosReg("bDesktopScreenshot", 0, "Software\\JALBEVIO\\UxRobotForRPA");

                    //바이패스에서도 itemIdx가 증가하기 때문에 마지막 오퍼레이션의 itemIneex가 0이 되지 않는 문제 해결을 위함
                    if (!runTran.IsStop)
                        itemIdx = 1;

                    //Assistant는 사례가 있음. 즉 스텝 자체가 정상으로 넘어간 경우가 있는데 strFailedItem이 빈 문자열임
                    if (string.IsNullOrWhiteSpace(strFailedItem))
                        strFailedItem = net.beltero.CollectorManager.TestResult.Content;

                    string strReturnCode = "";
                    // && binds tighter than ||, so this reads as (currItem is a non-null Plugin
                    // item) or bPluginFailedInFunction.
                    if (currItem != null && currItem.itemDivisionType == ItemDivisionType.Plugin.ToString() || bPluginFailedInFunction)
                    {
                        // The plugin return code is read by expanding the Global pluginReturnCode
                        // user variable.
                        strReturnCode = GetUserVariableAppliedString("{{Global." + UserVariableExtends.ConvertUserVariableText.K_SystemVariable.pluginReturnCode.ToString() + "}}", false);
                    }

                    //Plugin in Function에서 실패초기화하면 하.. 안뽑히는 문제 발생. 땜빵으로 스텝말고 별도로 오퍼레이션 에러메시지 헤놓음
                    if (!ArgosRegistry.IsTestMode && bPluginFailedInFunction && !string.IsNullOrWhiteSpace(pluginErrorMessage))
                        strFailedItem = pluginErrorMessage;

                    // A verify result is written only when an item was current, so a step that
                    // reached no item writes none.
                    if (currItem != null)
                    {
                        //실패메시지 추가. Assistant에서 실패로 나와도 성공으로 보이기 위한 처리..
                        string function = string.Format(
                                "{0}", 
								callFunctionCallList.Count > 0 ? "[Function:" + string.Join(" >> ", callFunctionCallList.ToArray()) + "]" : "");

                        // A user stop overrides the failure text: a value of 1 or more gives
                        // "user_stop", and exactly 2 gives "user_stop_ondemand".
                        if (runTran.nUserStopNum > 0)
                        {
                            net.beltero.CollectorManager.TestResult.Content = strFailedItem = "user_stop";
                            if (runTran.nUserStopNum == 2)
                                net.beltero.CollectorManager.TestResult.Content = strFailedItem = "user_stop_ondemand";
                        }

                        // For example, strFailedItem "timeout", currItemType "Click" and call list
                        // A, B give "timeout [Click] [Function:A >> B]".
                        string failedstr =
                            string.Format("{1} [{0}] ", currItemType, strFailedItem) + function;


                        writePageTIme.SetVerifyResult(stepIdx, failedstr, currItem.order, strReturnCode);
                    }
                }
            }

            bDoneScenario = true;
        }

        /// <summary>
        /// Called when an item's type string cannot be parsed as an enum. In test mode it writes a
        /// failure result directly to TestResult; otherwise it stops the transaction with step and
        /// item set to -1.
        /// </summary>
        private void SetNotAvailable(string itemType, Exception e)
        {
            bNotAvailableEnum = true;
            string message = string.Format("This function is not available. Please use the latest version of PAM. : {0}", e.Message);
            net.beltero.CollectorManager.TestResult.Content = message;

            if (ArgosRegistry.IsTestMode)
            {
                currItemType = itemType;
                // TestResult is reset first so that fields from an earlier result do not leak in,
                // and Content is therefore set again after the reset.
                net.beltero.CollectorManager.TestResult.Reset();
                net.beltero.CollectorManager.TestResult.currentStep = currStep.order;
                net.beltero.CollectorManager.TestResult.currentItem = currItem.order;
                net.beltero.CollectorManager.TestResult.ItemName = currItem.itemName;
                net.beltero.CollectorManager.TestResult.StepName = currStep.name;
                net.beltero.CollectorManager.TestResult.currentFunction = currFunctionOrder;
                net.beltero.CollectorManager.TestResult.startTimestamp = net.beltero.CollectorManager.TestResult.GetCurrentTimeStampByUTC();
                net.beltero.CollectorManager.TestResult.Result = "failure";
                net.beltero.CollectorManager.TestResult.Content = message;
                net.beltero.CollectorManager.TestResult.WriteResult();
            }
            else
            {
                runTran.TranStopProcess(message, -1, -1, "F");
            }
        }

        /// <summary>
        /// Returns the item's timeOut plus an allowance in milliseconds based on the item's
        /// division type. For example, an Operation of type MouseClickText with timeOut 10000 and a
        /// before-delay of 2000 gives 10000 + 2000 + 300000 = 312000.
        /// </summary>
        private int CheckNonMeanTimeout()
        {
            int nLongTime = currItem.timeOut;

            if (currItem.itemDivisionType == ItemDivisionType.Operation.ToString())
            {
                nLongTime += GetBeforeDelayTime(currItem);

                EventType type;
                // An eventType not found in EventType is reported through SetNotAvailable and then
                // rethrown to the caller.
                try { type = (EventType)Enum.Parse(typeof(EventType), currItem.eventType); }
                catch (Exception e) { SetNotAvailable(currItem.eventType, e); throw e; }

                switch (type)
                {
                    case EventType.MouseDrag:
                        // A drag gets an extra 5 seconds.
                        nLongTime += 5000;
                        break;

                    case EventType.MouseClickText:
                        // Each text-based mouse action gets an extra 300000 ms, which is 5
                        // minutes.
                        nLongTime += 300000;
                        break;

                    case EventType.MouseDoubleClickText:
                        nLongTime += 300000;
                        break;

                    case EventType.MouseRightClickText:
                        nLongTime += 300000;
                        break;

                    case EventType.MouseHoverText:
                        nLongTime += 300000;
                        break;

                    case EventType.Delay:
                        // A Delay operation gets an extra 3600000 ms, which is one hour.
                        nLongTime += 3600000;
                        break;

                    default:
                        // Every other operation type gets an extra 30 seconds.
                        nLongTime += 30000;
                        break;
                }
            }

            if (currItem.itemDivisionType == ItemDivisionType.Function.ToString())
            {
                // Function items get an extra 20 seconds.
                nLongTime += 20000;
            }

            if (currItem.itemDivisionType == ItemDivisionType.GetScenario.ToString())
            {
                // 60 * 1000 * 60 is 3600000 ms, one hour; Plugin items below get the same amount.
                nLongTime += 60 * 1000 * 60;
            }

            if (currItem.itemDivisionType == ItemDivisionType.Plugin.ToString())
            {
                nLongTime += 60 * 1000 * 60;
            }

            // Among verifications, only DesktopScreenshot adds the before-delay; other verify
            // types keep timeOut alone, and a type that cannot be parsed is reported and rethrown.
            if (currItem.itemDivisionType == ItemDivisionType.Verification.ToString())
            {
                VerifyType type;
                try { type = (VerifyType)Enum.Parse(typeof(VerifyType), currItem.verifyType); }
                catch (Exception e) { SetNotAvailable(currItem.verifyType, e); throw e; }

                if (type == VerifyType.DesktopScreenshot)
                    nLongTime += GetBeforeDelayTime(currItem);
            }

            return nLongTime;
        }

        /// <summary>
        /// A non-blank beforeDelayTimeString overrides beforeDelayTime: after user-variable
        /// expansion it is read as seconds with the current culture and turned into milliseconds,
        /// so "1.5" gives 1500. If parsing fails, the numeric field is kept.
        /// </summary>
        private int GetBeforeDelayTime(ScenarioItem item)
        {
            int delay = item.beforeDelayTime;

            if (!string.IsNullOrWhiteSpace(item.beforeDelayTimeString))
            {
                try { delay = (int)(Convert.ToDouble(GetUserVariableAppliedString(item.beforeDelayTimeString, false)) * 1000); }
                catch { }
            }

            return delay;
        }

        /// <summary>
        /// True while retries remain; for example, max 3 with retryCount 3 gives false.
        /// </summary>
        private bool IsContinueBranchAction(int maxCount, int retryCount)
        {
            return maxCount > retryCount;
        }

        /// <summary>
        /// Parses a "step:item" jump target and records it. Outside a function, or when
        /// bMoveStepInFunction is set, it goes into moveStepIndex and moveItemIndex; inside a
        /// function it goes into that function's run info. Nothing changes when a move or goto is
        /// already pending.
        /// </summary>
        private void CheckStepMove(string actionValue, bool bGotoCall = false, bool bFunctionJumpStepToCall = false)
        {
            bool gotoActionBackup = bGotoAction;
            // bFunctionJumpStepToCall makes a jump from inside a function act on the outer steps;
            // the flag is not cleared in this method.
            if (bFunctionJumpStepToCall && useFunctionCounter > 0)
                bMoveStepInFunction = true;

            // Inside a function, the pending-goto check uses the function's own run info instead
            // of the outer bGotoAction.
            if (useFunctionCounter > 0 && !bMoveStepInFunction)
                gotoActionBackup = functionRunInfoDict[nLastFunctionIndex].bGotoAction;

            if (bMoveStep || gotoActionBackup) return;

            bool bTempValue = false;
            int _TempStep = -1;
            int _TempItem = -1;

            // Exactly one colon is required: "3:2" gives step 3 and item 2. Values such as "3" or
            // "3:2:1" leave -1 and false, and these are still written below, which clears any
            // earlier target.
            if (actionValue.Contains(":") && actionValue.Split(':').Length == 2)
            {
                string strTemp_TranNum = actionValue.Split(':')[0];
                string strTemp_OnerationOrder = actionValue.Split(':')[1];
                Logger.Info("Check Step Move Data : actionValue({0})", actionValue);

                try
                {
                    _TempStep = int.Parse(strTemp_TranNum);
                    _TempItem = int.Parse(strTemp_OnerationOrder);
                    bTempValue = true;
                }
                catch (Exception e)
                {
                    Logger.Info("Jump To Step & Operation failed : actionValue({0}) // {1}", actionValue, e.ToString());
                    _TempStep = -1;
                    _TempItem = -1;
                    bTempValue = false;
                }
            }

            //Function이 없거나 Check enum이 실패해서 0이된 경우 아니면 일반 로직을 따른다.
            if (useFunctionCounter == 0 || bMoveStepInFunction)
            {
                moveStepIndex = _TempStep;
                moveItemIndex = _TempItem;
                // A Goto call sets bGotoAction and notes whether the target is the current step,
                // leaving bMoveStep unchanged.
                if (bGotoCall)
                {
                    bGotoActionSameStep = currStep.index == moveStepIndex;
                    bGotoAction = bTempValue;
                    return;
                }
                bMoveStep = bTempValue;
            }
            //Function이 존재할 시 Function을 호출한 이후 스텝을 다시 호출하는 경우 리턴 값을 호출한 위치에서 점프해야한다.
            //아래에서는 리턴에 대한 정보를 함수 실행 정보에 갱신한다.
            else
            {
                // Only the item index and the flag are stored in the function's run info; the
                // parsed step number is not kept there.
                ScenarioRunInfo curScenarioRunInfo = functionRunInfoDict[nLastFunctionIndex];
                curScenarioRunInfo.moveItemIndex = _TempItem;
                curScenarioRunInfo.bGotoAction = bTempValue;
            }
        }

        //Success는 오퍼레이션 결과값이 FALSE일 때 실행된다.
        private bool RunBranchAction(bool bSuccess, out int moveindex, int retryCount)
        {
            bool isContinueForBranchAction = false;
            bool bBranchOff = false;

            //jump to next step
            moveindex = -1;
            string strAction = string.Empty;

            // Maps each item's index to its position in the step; a duplicate item index makes Add
            // throw ArgumentException.
            Dictionary<int, int> dicOrder = new Dictionary<int, int>();
            for (int j = 0; j < currStep.items.Count; j++)
                dicOrder.Add(currStep.items[j].index, j);

            // Scenario class version 2 and above logs 999999 as the retry maximum because no retry
            // limit is applied there.
            Logger.Info("RunBranchAction RetryMax({0}) , retryCount({1}) , bSuccess({2})", scenarioClassVersion < 2 ? runTran.GetRetryMaxCount(bSuccess) : 999999, retryCount, bSuccess);
            runTran.CalcBranchVerifyAction(bSuccess, currItem.order, out strAction);
            var currentItem_nBranchMoveItemIndex = runTran.nBranchMoveItemIndex;
            switch (currentItem_nBranchMoveItemIndex)
            {
                case TranCommand.TranBranchAction.NextOperation:
                    //실패했으나 다음 오퍼레이션으로 가는 경우, 그냥 다음 오퍼레이션 가면 됨.
                    moveindex = currStep.items.Count;
                    break;

                case TranCommand.TranBranchAction.BranchEnd:
                    //항상 FALSE인경우 Operation처럼 죽도록 실행함
                    //브랜치의 실패에 대해서 정의한 것입니다.
                    bBranchOff = true;
                    break;

                case TranCommand.TranBranchAction.BranchOnEnd:
                    //오퍼레이션 실패시에도 다음 오퍼레이션으로 가는 것을 정의
                    moveindex = currStep.items.Count;
                    isContinueForBranchAction = true;
                    break;

                case TranCommand.TranBranchAction.Retry:
                    //재시도
                    //1.0 버전은 옛날로직에 맞추어서 실패시 결과가 참일때 까지 무한루프.
                    if (scenarioClassVersion < 2 && !IsContinueBranchAction(runTran.GetRetryMaxCount(bSuccess), retryCount))
                    {
                        //SAC Web, Web V1
                        //Result Success를 패스한 경우
                        bBranchOff = true;
                        break;
                    }

                    //스텝이동
                    int tempIndex = -1;
                    // The retry target is the item whose index equals actionValue; for example,
                    // with item indices 10, 20, 30 an actionValue of 20 gives position 1. An
                    // unknown index leaves -1 and stops the run.
                    try { tempIndex = dicOrder[runTran.currBranchAction.actionValue]; }
                    catch (Exception) { }

                    Logger.Info("Index Order check :tempIndex {0} // actionValue {1}", tempIndex, runTran.currBranchAction.actionValue);
                    if (tempIndex != -1)
                        moveindex = tempIndex;
                    //옴겨가는 OperationID or Name을 찾을 수 없는 경우
                    else
                    {
                        Logger.Info("Goto Branch Setting is Wrong!!!!!   action Value is Problem,  please check! : {0}", strAction);
                        string message = string.Format("Step({0}), operation({1}) action Value is Wrong!! from {2}", currStep.order, currItem.order, strAction);
                        runTran.TranStopProcess(message, currStep.order, currItem.order, "F");
                    }

                    break;
                case TranCommand.TranBranchAction.StepJump:
                    //스텝이동
                    int tempIndex2 = -1;
                    try
                    {
                        // If a step move with a valid target was set, the action text is appended
                        // and true is returned at once, which skips the branch-end handling and
                        // the prevOperationResult update. If bMoveStep is set with no target, the
                        // step restarts at position 0.
                        CheckStepMove(runTran.currBranchAction.moveStepInfo);
                        if (bMoveStep && moveStepIndex != -1)
                        {
                            if (!net.beltero.CollectorManager.TestResult.Content.Contains("Result handler"))
                                net.beltero.CollectorManager.TestResult.Content += " " + strAction;

                            return true;
                        }

                        else if(bMoveStep)
                            tempIndex2 = 0;
                    }
                    catch (Exception) { }

                    Logger.Info("StepJump Index Order check :tempIndex {0} // actionValue {1}", tempIndex2, runTran.currBranchAction.actionValue);
                    // A StepJump that produced no move (tempIndex2 still -1) stops the run as a
                    // wrong action value.
                    if (tempIndex2 != -1)
                        moveindex = tempIndex2;
                    //옴겨가는 OperationID or Name을 찾을 수 없는 경우
                    else
                    {
                        Logger.Info("StepJump Branch Setting is Wrong!!!!!   action Value is Problem,  please check! : {0}", strAction);
                        string message = string.Format("Step({0}), operation({1}) action Value is Wrong!! from {2}", currStep.order, currItem.order, strAction);
                        runTran.TranStopProcess(message, currStep.order, currItem.order, "F");
                    }

                    break;

                case TranCommand.TranBranchAction.FunctionErrorStop:
                    // Leaves the step and, inside a function, marks that function's result as an
                    // error for the caller to see.
                    moveindex = currStep.items.Count;

                    //실패 정보에 대해서 갱신해야한다.
                    if (useFunctionCounter > 0)
                        functionRunInfoDict[nLastFunctionIndex].bFunctionResultError = true;
                    //호출한 함수가 없는데 플래그 검사가 필요한 경우
                    else
                    {
                        Logger.Info("Warning!!, Use Function Count is Zero, FunctionError Not Process!!");
                    }

                    break;

                case TranCommand.TranBranchAction.Next:
                    //Nothing.
                    break;

                default:

                    if (scenarioClassVersion < 2 && !IsContinueBranchAction(runTran.GetRetryMaxCount(bSuccess), retryCount))
                    {
                        //SAC Web, Web V1
                        //Result Success를 패스한 경우
                        bBranchOff = true;
                        break;

                    }

                    //넘어가는 타입이 없으므로 지정된 아이디로 넘어 간다.
                    if (runTran.nBranchMoveItemIndex < 1 || runTran.nBranchMoveItemIndex > currStep.items.Count)
                    {
                        Logger.Info("Branch Setting is Wrong!!!!!   action Value is Problem,  please check! : {0}", strAction);
                        string message = string.Format("Step({0}), operation({1}) action Value is Wrong!! from {2}", currStep.order, currItem.order, strAction);
                        runTran.TranStopProcess(message, currStep.order, currItem.order, "F");
                    }
                    else
                    {
                        //다음 실행 OperationID를 설정한다.
                        moveindex = runTran.nBranchMoveItemIndex - 1;
                        Logger.Info("Scenario Item is Branch Off !!! MoveItemIndex to : {0}", moveindex + 1);
                        //index로 오기 때문에... 아래 for문에서 +1이 되므로 하나를 빼준다.
                    }
                    break;

            }

            //다음 스텝으로 넘어가던가, STOP 해야하는 조건 이었지만 그 다음 동작을 할 수 없는 상황일때 여기 들어온다.
            if (bBranchOff)
            {
                string message = string.Format("Step({0}), operation({1}) is Branch End!! retry({2})", currStep.order, currItem.order, retryCount);

                message = strFailedItem;

                PrepareStopProcess(message, currStep.order, currItem.order, "F");

                if (bSuccess)
                    net.beltero.CollectorManager.TestResult.Result = "success";

                Logger.Info("Step({0}),operation({1}) is Branch End!! retry({2}) , failed operation : {3}, verifyResult Action : {4}", currStep.order, currItem.order, retryCount, currItemType, strAction);
            }
            else
            {
                //back. restore.
                UpdateSystemVariable(UserVariableExtends.ConvertUserVariableText.K_SystemVariable.prevOperationResult.ToString(), "success");
            }

            // The action text is appended once unless Content already holds a result-handler
            // message; the StepJump early return does the same before returning.
            if (!net.beltero.CollectorManager.TestResult.Content.Contains("Result handler"))
                net.beltero.CollectorManager.TestResult.Content += " " + strAction;

            return isContinueForBranchAction;
        }
    }
}
