/*
 * Provides process-control helpers and debug-report operations for a running scenario.
 * CheckAdminPermission, KillProcessByName and TaskKillByName each act on every process matching a
 * name. CheckAdminPermission stops the transaction when a matching process owned by the current
 * user or SYSTEM needs admin permission. The two kill methods close, kill or taskkill matching
 * processes and record failures in TestResult. DebugReportRun handles one debug-report item: a
 * beep, a button popup whose choice becomes the branch action, a user-input form that stores
 * variables, or a variable viewer. It then either schedules a stop or sets prevOperationResult to
 * success. The GetPluginOptionStringValue overloads and AddSpecialLetters build space-prefixed
 * command-line fragments, quoting and escaping string-typed values.
 */
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.jalbevio.debugReport;
using net.jalbevio.forms;
using net.beltero.selenium.TransactionCommand;
using ScenarioEditorInfo;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using static net.beltero.ServiceMeasure.UserVariableExtends;

namespace net.beltero.ServiceMeasure
{
	public partial class ScenarioRun : IDisposable
	{
        /// <summary>
        /// Returns true only after the transaction has been stopped because a matching process
        /// needs admin permission. It returns false when no process matches or none triggers the
        /// warning.
        /// </summary>
        bool CheckAdminPermission(string procName)
        {
            bool bExist = false;
            
            Process[] runProcess = Process.GetProcessesByName(procName);

            var checkResult = string.Empty;
            if (runProcess != null && runProcess.Length > 0)
            {
                foreach (var process in runProcess)
                {
                    try
                    {
                        string userName = ProcessManager.GetProcessUserName(process);

                        // Processes owned by any other account are ignored, so they never trigger
                        // the warning.
                        if (userName != Environment.UserName && userName != "SYSTEM")
                            continue;

                        // checkResult is filled by the check and then passed to TranStopProcess as
                        // the stop message. The method returns on the first process that triggers,
                        // leaving any remaining processes unchecked.
                        if (CheckAdminProcess.ShowAdminPermissionRequiredMessage(process, adminPermissionWarningMessage, ref checkResult))
                        {
                            runTran.TranStopProcess(checkResult, -1, -1, "F");
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one process, such as reading its owner, is logged and does
                        // not stop the scan of the rest.
                        Logger.Info("CheckAdminPermission Exception: {0}", ex.ToString());
                        continue;
                    }

                }
            }
            return bExist;
        }

        /// <summary>
        /// Returns true when nothing matches or every matching process was handled without an
        /// exception. A failure does not stop the loop, so TestResult.Content holds the message of
        /// the last failure.
        /// </summary>
        bool KillProcessByName(string procName, bool bForce)
        {
            bool bSuccess = true;

            Process[] runProcess = Process.GetProcessesByName(procName);

            if (runProcess != null && runProcess.Length > 0)
            {
                foreach (var process in runProcess)
                {
                    try
                    {
                        Logger.Info("process kill : {0}:{1} // bForce : {2}", process.Id, process.MainWindowTitle, bForce);

                        if (!process.HasExited)
                        {
                            if (bForce)
                            {
                                // Kill ends the process immediately, while CloseMainWindow only
                                // sends a close request to its main window and may have no effect.
                                process.Kill();
                            }
                            else
                            {
                                process.CloseMainWindow();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Info("StopProcess : {0}", ex.ToString());

                        bSuccess = false;
                        TestResult.Content = string.Format("KillProcess is Failed. fire exception : {0}", ex.Message);
                    }
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns false only when starting or reading taskkill throws. A taskkill run that finds
        /// no matching image still counts as success, since only its output is logged.
        /// </summary>
        bool TaskKillByName(string processName, bool bForce)
        {
            Logger.Info("process trace kill : Name : {0} , bForce : {1}", processName, bForce);

            bool bSuccess = true;

            try
            {
                // taskkill matches image names, so a bare name gets the extension, for example
                // "notepad" becomes "notepad.exe".
                if (!processName.EndsWith(".exe"))
                    processName += ".exe";

                ProcessStartInfo startInfo = new ProcessStartInfo(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\taskkill.exe");
                // Quotes are removed from the name so it cannot close the quoted /IM argument
                // early. /T also ends the child-process tree, so "notepad" with bForce gives the
                // arguments /IM "notepad.exe" /T /F.
                startInfo.Arguments = string.Format("/IM \"{0}\" /T", processName.Replace("\"", string.Empty));

                if (bForce)
                    startInfo.Arguments += " /F";

                startInfo.CreateNoWindow = true;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;

                // Redirecting standard output requires UseShellExecute to be false.
                startInfo.RedirectStandardOutput = true;
                startInfo.UseShellExecute = false;
                using (Process process = new Process())
                {
                    process.StartInfo = startInfo;
                    process.Start();

                    // ReadToEnd blocks until taskkill closes its output, so the method returns
                    // only after taskkill has finished writing.
                    Logger.Info("Kill Child Process : {0}", process.StandardOutput.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                Logger.Info("Kill Process : {0}", ex.ToString());

                bSuccess = false;
                TestResult.Content = string.Format("KillProcess is Failed. fire exception : {0}", ex.Message);
            }


            return bSuccess;
        }


        bool DebugReportRun(ScenarioItem item, TranCommandManager runTran)
        {
            var tmpChangeBaseWindowResult = false;
            strFailedItem = "";

            DebugReportType type;
            try
            {
                // Enum.Parse throws on a null, empty or unknown type name. That case is reported
                // through SetNotAvailable and the exception is rethrown to the caller.
                type = (DebugReportType)Enum.Parse(typeof(DebugReportType), item.debugReportType);
            }
            catch (Exception ex)
            {
                SetNotAvailable(currItem.debugReportType, ex);
                throw ex;
            }
            if (!string.IsNullOrEmpty(item.debugReportType))
            {
                switch (type)
                {
                    case DebugReportType.Beep:
                        Logger.Info("Transaction Log - DebugReport Beep");
                        // A missing beep definition is only logged. The flag stays false, so the
                        // operation still ends as success.
                        if (item.beep == null)
                        {
                            Logger.Error("beep is null");
                            strFailedItem = "beep is null";
                            break;
                        }

                        Logger.Info("Beep Start type : {0}, duration : {1} sec", item.beep.beepSound, item.beep.duration);
                        runTran.TranPlaySound(item.beep.beepSound, item.beep.duration);
                        Logger.Info("Beep Done");
                        break;

                    case DebugReportType.PopupInteraction:
                        Logger.Info("Transaction Log - DebugReport PopupInteraction");
                        if (item.popupInteraction == null)
                        {
                            Logger.Error("popupInteraction is null");
                            strFailedItem = "popupInteraction is null";
                            break;
                        }

                        // Every title goes through user-variable substitution before it is shown.
                        String strTitle = GetUserVariableAppliedString(item.popupInteraction.title);
                        String strFirstButtonTitle = GetUserVariableAppliedString(item.popupInteraction.firstButtonTitle);
                        String strSecondButtonTitle = GetUserVariableAppliedString(item.popupInteraction.secondButtonTitle);
                        String strThirdButtonTitle = GetUserVariableAppliedString(item.popupInteraction.thirdButtonTitle);

                        // Blank titles fall back: the first button to "Resume scenario", and the
                        // second and third buttons to their action's display string. A third
                        // action of "Disuse" hides that button.
                        var strFirstButtonTitle2 = string.IsNullOrWhiteSpace(strFirstButtonTitle) ? "Resume scenario" : strFirstButtonTitle;
                        var strSecondButtonTitle2 = string.IsNullOrWhiteSpace(strSecondButtonTitle) ? item.popupInteraction.secondButtonAction.GetVerifyActionTypeStringValue() : strSecondButtonTitle;
                        var strThirdButtonTitle2 = item.popupInteraction.thirdButtonAction.Equals("Disuse") ? "Disuse" :
                                                string.IsNullOrWhiteSpace(item.popupInteraction.thirdButtonTitle) ? item.popupInteraction.thirdButtonAction.GetVerifyActionTypeStringValue() : strThirdButtonTitle;

                        bool bUseButton3 = item.popupInteraction.thirdButtonAction.Equals("Disuse") ? false : true;


                        string tempTimeoutValue = GetUserVariableAppliedString(item.popupInteraction.timeoutSec);
                        // The default of 3600000 ms, one hour, stays in effect when the timeout
                        // value or the timeout action is blank, when the value is negative, or
                        // when it cannot be parsed.
                        var tempTimeout = 3600000;
                        var tempTimeoutAction = item.popupInteraction.timeoutAction;

                        if (string.IsNullOrWhiteSpace(tempTimeoutValue) == false
                            && string.IsNullOrWhiteSpace(tempTimeoutAction) == false)
                        {
                            try
                            {
                               
                                // The value is in seconds and may be fractional, so "90.5" becomes
                                // 90500 ms.
                                var dTimeoutSec = double.Parse(tempTimeoutValue);

                                if (dTimeoutSec < 0)
                                {
                                    Logger.Info(string.Format("{0} :: The time value entered is negative. It operates without using timeout.", DebugReportType.PopupInteraction.GetStringValue()));
                                }
                                else if (dTimeoutSec > 2147483.0)
                                {
                                    // 2147483 seconds is the largest whole-second count whose
                                    // millisecond value fits in an int. Larger inputs are capped
                                    // here so the multiplication below cannot overflow.
                                    tempTimeout = 2147483000;
                                }
                                else
                                {
                                    tempTimeout = (int)(dTimeoutSec * 1000);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Info(string.Format("{0} is Exception ({1}), It operates without using timeout.", DebugReportType.PopupInteraction.GetStringValue(), ex.Message));
                            }
                        }

                        Logger.Info(string.Format("{0} :: timeout value is {1}, bUseButton3({2}), tempTimeoutAction({3})", DebugReportType.PopupInteraction.GetStringValue(), tempTimeout, bUseButton3, tempTimeoutAction));
                        // Only waits longer than the one-hour default report a longer probe-alive
                        // time, with 5000 ms of margin. For example, 7200 seconds gives 7200000 ms
                        // and sends 7205000.
                        if (tempTimeout > 3600000)
                        {
                            SendProbeAliveTimeByItemTimeout(tempTimeout + 5000, false);
                        }

                        var res = runTran.TranPopupInteraction(strTitle, strFirstButtonTitle2,
                                                   strSecondButtonTitle2, strThirdButtonTitle2,
                                                   bUseButton3, tempTimeout, item.popupInteraction.timeoutAction);

                        var act = new VerifyResultAction();

                        switch (res)
                        {
                            //Resume scenario
                            case net.jalbevio.debugReport.InteractionPopupResult.Resume:
                                // Resume maps to no action, so the scenario carries on with the
                                // next step.
                                act.successActionType = VerifyActionType.None.ToString();
                                break;

                            //Select Action
                            case net.jalbevio.debugReport.InteractionPopupResult.Step1:
                                act.successActionType = item.popupInteraction.secondButtonAction;
                                // A blank action value becomes 0, and a non-numeric value makes
                                // int.Parse throw.
                                act.successActionValue = string.IsNullOrWhiteSpace(item.popupInteraction.secondButtonActionValue) ? 0 : int.Parse(item.popupInteraction.secondButtonActionValue);
                                act.successStepNum = item.popupInteraction.secondButtonStepNum;
                                break;

                            case net.jalbevio.debugReport.InteractionPopupResult.Step2:
                                act.successActionType = item.popupInteraction.thirdButtonAction;
                                act.successActionValue = string.IsNullOrWhiteSpace(item.popupInteraction.thirdButtonActionValue) ? 0 : int.Parse(item.popupInteraction.thirdButtonActionValue);
                                act.successStepNum = item.popupInteraction.thirdButtonStepNum;
                                break;

                            case net.jalbevio.debugReport.InteractionPopupResult.TimeOut:
                                // On timeout the transaction is stopped. act keeps its default
                                // fields but is still passed to SetBranchVerifyAction below.
                                runTran.TranStopProcess("There was no user input.", -1, -1, "F");
                                break;
                        }

                        Logger.Info("popupInteraction selected : {0}", act.successActionType);

                        runTran.SetBranchVerifyAction(act);

                        break;

                    case DebugReportType.UserInputPopup:
                        // A missing input list sets the flag, which later schedules a stop with
                        // the message "DebugReport - UserInputPopup is null".
                        if (item.userInputs == null)
                        {
                            tmpChangeBaseWindowResult = true;
                            strFailedItem = "UserInputPopup is null";
                            break;
                        }

                        var bUseDefaultButton = false;

                        if (item.userInputs.Length > 0)
                        {
                            // The first input alone decides whether the form offers the
                            // default-value button for the whole dialog.
                            if (item.userInputs[0].IsAlwaysDefaultValue)
                            {
                                bUseDefaultButton = true;
                                Logger.Info("UserParams - Always Default Value Option Use");
                            }
                        }

                        UserInputForm userInputForm = new UserInputForm(scenario.name, scenario.hashKey, scenario.siteCode,
                            item.userInputs.Length, workingDirectory, bUseDefaultButton);

                        foreach (UserInputPopup p in item.userInputs)
                        {
                            Logger.Info("Transaction Log - UserInputPopup : variableName : {0} // description : {1} // defaultValue : {2} ", p.variableName, p.description, p.defaultValue);
                            string strUseSelectorVar = "";

                            Logger.Info("UserParams CHeckValue : {0} // {1}", p.UseSelector, p.selectorVariable == null ? "" : p.selectorVariable.VariableText);

                            // The selector variable's text is passed to GetArrayVariable only when
                            // UseSelector is set; otherwise an empty name is passed.
                            if (p.UseSelector)
                            {
                                strUseSelectorVar = p.selectorVariable == null ? "" : p.selectorVariable.VariableText;
                            }


                            userInputForm.AddUserInput(p.title, p.message, p.groupName, p.variableName, p.defaultValue, p.description, GetArrayVariable(strUseSelectorVar));
                        }

                        // Values are stored only when the dialog is confirmed with OK. Cancelling
                        // leaves the variables unchanged, and the operation still ends as success.
                        if (userInputForm.ShowDialog() == DialogResult.OK)
                        {
                            AddUserInputVariable(userInputForm.GetUserInputGroupName, userInputForm.GetUserInputNames, userInputForm.GetUserInputValues);
                        }
                        break;

                    case DebugReportType.ViewVariables:
                        Logger.Info("Transaction Log - DebugReport ViewVariables");

                        // The date and time system variables are refreshed from the Global values
                        // first, so the snapshot below shows the current time.
                        UpdateSystemVariable("year", GetUserVariableAppliedString("{{Global.year}}"));
                        UpdateSystemVariable("month", GetUserVariableAppliedString("{{Global.month}}"));
                        UpdateSystemVariable("day", GetUserVariableAppliedString("{{Global.day}}"));
                        UpdateSystemVariable("hour", GetUserVariableAppliedString("{{Global.hour}}"));
                        UpdateSystemVariable("minute", GetUserVariableAppliedString("{{Global.minute}}"));
                        UpdateSystemVariable("second", GetUserVariableAppliedString("{{Global.second}}"));

                        var dd =userVariableManager.GetAllVariableValue("", "");
                        string strRun = "";
                        string strOperation = "";

                        // An empty call list means the scenario is not inside a function call. The
                        // viewer is then labelled with the step order and name, for example
                        // "Step(3-Login)"; otherwise it is labelled "Function[name]".
                        if (callFunctionCallList.Count == 0)
                        {
                            strRun = $"Step({currStep.order}-{currStep.name})";
                            strOperation = $"Operation({currItem.order})";
                        }
                        else
                        {
                            strRun = $"Function[{currStep.name}]";
                            strOperation = $"Operation({currItem.order})";
                        }

                        // The delegate lets edits made in the variable viewer be written back
                        // through userVariableManager.InputVariableValue.
                        runTran.TranShowVariable(dd, strRun, strOperation,
                            new net.jalbevio.debugReport.ShowVariableForm.EditVariableValueDelegate(
                                userVariableManager.InputVariableValue));
                        break;
                }
            }

            // Only the UserInputPopup null case sets the flag. Every other completed path records
            // success in prevOperationResult.
            if (tmpChangeBaseWindowResult)
            {
                PrepareStopProcess(string.Format("DebugReport - {0}", strFailedItem), -1, -1, "F");
            }
            else
            {
                UpdateSystemVariable(UserVariableExtends.ConvertUserVariableText.K_SystemVariable.prevOperationResult.ToString(), "success");
            }

            return !tmpChangeBaseWindowResult;
        }

        /// <summary>
        /// A blank type or "int" gives " option value", and "str" gives " option \"value\"" without
        /// escaping. For example, ("str", "-n", "abc") gives ` -n "abc"`. Any other type returns an
        /// empty string, so the option is left out.
        /// </summary>
        string GetPluginOptionStringValue(string paramType, string optionString, string value)
        {
            string saValue = "";
            
            if (String.IsNullOrWhiteSpace(paramType) || paramType == "int")
            {
                saValue = string.Format(" {0} {1}", optionString, value);
                Logger.Info("GetPluginOptionStringValue : {0} // {1} // {2}", paramType, optionString, value);
            }
            else if (paramType == "str")
            {
                saValue = string.Format(" {0} \"{1}\"", optionString, value);
            }

            return saValue;
          
        }

        /// <summary>
        /// Every path returns the value with a leading space and wrapped in double quotes, with any
        /// inner quotes escaped. For example, abc gives ` "abc"` and say "hi" gives ` "say
        /// \"hi\""`.
        /// </summary>
        string AddSpecialLetters(string value)
        {
            string strAddFirstLetter = "";
            string strAddLastLetter = "";
            string strUserValue = "";

            // Null and empty input both end up as ` ""`.
            if (String.IsNullOrEmpty(value))
            {
                Logger.Info("value is null, set Empty String");
                value = String.Empty;
            }

            //in case of one letter
            if (value.Length == 1)
            {
                // A single character is pre-quoted so the strip step below can treat it as an
                // already-quoted value. For example, a becomes "a", is stripped back to a, and is
                // returned as ` "a"`.
                value = "\"" + value + "\"";
            }


            // A value quoted on one side only is not stripped. Its lone quote is escaped and a
            // full pair is added, so "abc gives ` "\"abc"`.
            if (!value.StartsWith("\"") && !value.EndsWith("\""))
            {
                strAddFirstLetter = "\"";
                strAddLastLetter = "\"";
            }

            if (value.StartsWith("\"") && !value.EndsWith("\""))
            {
                strAddFirstLetter = "\"";
                strAddLastLetter = "\"";
            }

            if (!value.StartsWith("\"") && value.EndsWith("\""))
            {
                strAddFirstLetter = "\"";
                strAddLastLetter = "\"";
            }

            // A trailing backslash is doubled so it cannot escape the closing quote. For example,
            // C:\dir\ gives ` "C:\dir\\"`.
            if (value.EndsWith(@"\"))
            {
                value = value + @"\";
            }

            strUserValue = value;

            // An already fully quoted value such as "a b" loses its outer quotes here, so they are
            // not escaped below and are added back once, giving ` "a b"`.
            if (!string.IsNullOrWhiteSpace(strUserValue) && strUserValue.Length > 1 && value.StartsWith("\"") && strUserValue.EndsWith("\""))
            {
                strAddFirstLetter = "\"";
                strAddLastLetter = "\"";

                strUserValue = value.Substring(1, value.Length - 2);
            }

            strUserValue = strUserValue.Replace("\"", "\\\"");

            return string.Format(" {0}{1}{2}", strAddFirstLetter, strUserValue, strAddLastLetter);
        }

        /// <summary>
        /// For "str" the value is quoted and escaped by AddSpecialLetters. Any other type,
        /// including null, passes the value through unquoted after a single leading space.
        /// </summary>
        string GetPluginOptionStringValue(string paramType, string value)
        {
            string saValue = "";

            if (paramType == "str")
            {
               
                saValue = AddSpecialLetters(value);
            }
            else
            {
                saValue = string.Format(" {0}", value);
            }

            return saValue;

        }
    }
}
