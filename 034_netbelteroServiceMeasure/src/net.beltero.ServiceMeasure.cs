/*
 * Supports a scenario runner. It adds default log-file options to plugin arguments, reads and
 * writes user variables named by "{{group.name}}" text, and runs Python scripts and other external
 * processes. It also drives repeat loops and expands typed-text values and placeholders in browser
 * scripts. Repeat state lives either in fields of this class or in the ScenarioRunInfo stored
 * under the current step's index in functionRunInfoDict. The code uses the fields when
 * useFunctionCounter is 0 or IsCurrentProcessStep is set, and the ScenarioRunInfo otherwise.
 * SetRepeatAction must run before RunRepeatAction, which advances the loop that SetRepeatAction
 * set up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.utils;
using ScenarioEditorInfo;
using net.jalbevio.forms;

namespace net.beltero.ServiceMeasure
{
    public partial class ScenarioRun : IDisposable
    {
        /// <summary>
        /// Builds the folder path as GetPluginLogRootFolder, then pluginName, then "\" and the
        /// plugin count, with no separator added between root and plugin name. It then appends
        /// outfile, errfile, statfile and logfile options that point into that folder. For example,
        /// root "C:\Log\", plugin "P" and count 2 give "C:\Log\P\2\outfile.log" and so on.
        /// </summary>
        private string AddPluginArgumentDefaultValue(string pluginName, string argument)
        {
            // Runnning Node의 Log 폴더 밑에  Transaction 폴더 생성, 그 다음에 pluginName 폴더를 생성한다
            string logBaseFolder = GetPluginLogRootFolder + pluginName + string.Format("\\{0}", GetPluginCountNumber(pluginName, false));
            DirectoryInfo logBaseFolderInfo = new DirectoryInfo(logBaseFolder);
            // The folder is created before the options are built, so every log path handed to the
            // plugin points into an existing directory.
            if (false == logBaseFolderInfo.Exists)
                logBaseFolderInfo.Create();

            string retVal = argument;
            // Options are appended in this fixed order, each only when the argument does not
            // already mention it.
            retVal = AddPluginOption("outfile", retVal, logBaseFolder);
            retVal = AddPluginOption("errfile", retVal, logBaseFolder);
            retVal = AddPluginOption("statfile", retVal, logBaseFolder);
            retVal = AddPluginOption("logfile", retVal, logBaseFolder);

            return retVal;
        }

        /// <summary>
        /// The check is a plain substring test. An argument that contains "outfile" anywhere, even
        /// inside another word or path, keeps its text and gets no --outfile option.
        /// </summary>
        private String AddPluginOption(string optionName, string argument, string logBaseFolder)
        {
            string retVal = argument;
            if (false == argument.Contains(optionName))
                retVal += string.Format(" --{0} \"{1}\\{2}.log\"", optionName, logBaseFolder, optionName);

            return retVal;
        }

        /// <summary>
        /// Strips any trailing run of CR and LF characters, in any mix, and returns null or empty
        /// input unchanged. For example, "abc\r\n\r\n" loses one "\r" then one "\n" per pass and
        /// ends as "abc".
        /// </summary>
        private static string RemoveClipboardReturnString(string setValue)
        {
            if (!string.IsNullOrEmpty(setValue))
            {
                if (setValue.EndsWith("\r") || setValue.EndsWith("\n"))
                {
                    int lastIndex = 0;
                    do
                    {
                        if (setValue.EndsWith("\r"))
                        {
                            lastIndex = setValue.LastIndexOf("\r");
                            setValue = setValue.Substring(0, lastIndex);
                        }
                        if (setValue.EndsWith("\n"))
                        {
                            lastIndex = setValue.LastIndexOf("\n");
                            setValue = setValue.Substring(0, lastIndex);
                        }
                    } while (setValue.EndsWith("\r") || setValue.EndsWith("\n"));
                }
            }

            return setValue;
        }

        /// <summary>
        /// Stores a single value through AddGroupData, then reads it back at the group's current
        /// index minus one only to log it. Nothing is read back when that index is 0 or below.
        /// </summary>
        private void SetVariableValue(string groupName, string variableName, bool IsArray, string setValue)
        {
            userVariableManager.AddGroupData(groupName, variableName, IsArray, setValue);

            UserVariableGroup group = userVariableManager.getGroupVariableArray(groupName);
            Logger.Info("debug value check2 GetCurrentIndex : {0}", group.GetCurrentIndex);
            int workerIndex = group.GetCurrentIndex - 1;
            if (workerIndex < 0)
                return;

            // 쓰레드에 의해서 포인팅한 Index 번호를 이용해서 해당 위치의 Value를 가져온다.
            if (IsArray)
            {
                // The stored object is cast directly, so an array variable must hold a
                // List<string> here.
                List<string> value = (List<string>)group.GetVariableValue(variableName, workerIndex);
                if (value == null)
                    Logger.Info("The value of the variable is not set. : {0}", variableName);
                // The empty-list fallback lets the loop run after the missing value has been
                // logged instead of throwing on null.
                foreach (string s in value ?? new List<string>())
                {
                    Logger.Info("Set Variable Value Check(Array): {0} -- {1} -- {2}", groupName, variableName, s);
                }
            }
            else
            {
                string value = (string)group.GetVariableValue(variableName, workerIndex);
                if (value == null)
                    Logger.Info("The value of the variable is not set. : {0}", variableName);
                Logger.Info("Set Variable Value Check(Non Array): {0} -- {1} -- {2}", groupName, variableName, value);
            }
        }

        /// <summary>
        /// Checks only the shape of a reference: at least 7 characters, starting with "{{", ending
        /// with "}}" and containing a dot. "{{a.b}}" is exactly 7 characters and passes, while
        /// "{{ab}}" fails.
        /// </summary>
        private bool CheckVariableText(string variableText)
        {
            if (string.IsNullOrWhiteSpace(variableText)
                || variableText.Length < 7
                )
                return false;

            string dot_string = ".";
            string curly_brace = "{{";
            string reverse_curly_brace = "}}";

            if (!variableText.StartsWith(curly_brace))
                return false;
            if (!variableText.EndsWith(reverse_curly_brace))
                return false;
            if (!variableText.Contains(dot_string))
                return false;

            return true;
        }

        /// <summary>
        /// Writes a list of values to the variable named by variableText. Malformed text throws
        /// "NOT_DEFINED_VARIABLE". A vault group stores only the first value and returns without
        /// the read-back log. An empty or null list stores nothing, but the current value is still
        /// read and logged.
        /// </summary>
        private void SetVariableValue(string groupName, string variableName, bool IsArray, List<string> setValues, string variableText, bool bUseVariableManager = true)
        {
            if (!CheckVariableText(variableText))
                throw new Exception("NOT_DEFINED_VARIABLE");

            // CheckVariableText has already rejected blank text, so the group and name parsed from
            // the text replace the ones passed in.
            if (!string.IsNullOrWhiteSpace(variableText))
            {
                UserVariableStringInfo info = UserVariableStringInfo.GetUserVariableInfoByText(variableText);
                groupName = info.GroupName;
                variableName = info.VariableName;
            }

            // The exception is thrown only when both parts are blank; a reference with one part
            // blank goes on.
            if (string.IsNullOrWhiteSpace(groupName)
                && string.IsNullOrWhiteSpace(variableName) )
                throw new Exception("NOT_DEFINED_VARIABLE");

            if (setValues != null && setValues.Count > 0)
            {
                if (userVariableManager.IsWindowsVaultGroup(groupName))
                {
                    userVariableManager.SetWindowsVaultString(variableName, setValues[0]);
                    return;
                }
                else
                {
                    userVariableManager.AddGroupDataByArrayvalue(groupName, variableName, setValues.ToArray(), variableText);
                }

            }

            UserVariableGroup group = userVariableManager.getGroupVariableArray(groupName);
            Logger.Info("debug value check3 GetCurrentIndex : {0}", group.GetCurrentIndex);

            // As in the single-value overload, the logged row is the current index minus one.
            int workerIndex = group.GetCurrentIndex - 1;
            if (workerIndex < 0)
                return;

            // 쓰레드에 의해서 포인팅한 Index 번호를 이용해서 해당 위치의 Value를 가져온다.
            if (IsArray)
            {
                List<string> value = (List<string>)group.GetVariableValue(variableName, workerIndex, CheckVariableInVariableIndex(variableText));
                if (value == null)
                    Logger.Info("The value of the variable is not set. : {0}", variableName);
                foreach (string s in value ?? new List<string>())
                {
                    Logger.Info("SetVariableValue() : Set Variable Value Check(Array): {0} -- {1} -- {2}", groupName, variableName, s);
                }
            }
            else
            {
                string value = (string)group.GetVariableValue(variableName, workerIndex);
                if (value == null)
                    Logger.Info("The value of the variable is not set. : {0}", variableName);
                Logger.Info("SetVariableValue() : Set Variable Value Check(Non Array): {0} -- {1} -- {2}", groupName, variableName, value);
            }
        }

        /// <summary>
        /// Resolves a "{{group.name}}" reference to a list of values: one element for plain, Global
        /// and vault variables, or the stored list for array variables. It returns null when the
        /// group's current index is negative or no value is set, and throws "NOT_DEFINED_VARIABLE"
        /// for malformed text.
        /// </summary>
        private List<string> GetVariableValue(string groupName, string variableName, string variableText)
        {
            if (!CheckVariableText(variableText))
                throw new Exception("NOT_DEFINED_VARIABLE");

            if (!string.IsNullOrWhiteSpace(variableText))
            {
                // A "{{rp.index}}" marker is replaced by the current repeat index before parsing.
                // With index use on and index 3, "{{data.col{{rp.index}}}}" becomes
                // "{{data.col3}}". With index use off, the marker is removed, giving
                // "{{data.col}}".
                if (variableText.Contains("{{rp.index}}"))
                {
                    bool bNowUseIndex = bRepeatUseIndex;
                    int tmp_repeatUseIndexCurrent = repeatUseIndexCurrent;
                    // Inside a function that is not the current process step, the index comes from
                    // that step's ScenarioRunInfo. A missing entry for currStep.index throws
                    // KeyNotFoundException.
                    if (useFunctionCounter > 0 && false == IsCurrentProcessStep)
                    {
                        ScenarioRunInfo functionRunInfo = functionRunInfoDict[currStep.index];
                        bNowUseIndex = functionRunInfo.bRepeatUseIndex;
                        tmp_repeatUseIndexCurrent = functionRunInfo.repeatUseIndexCurrent;
                    }

                    if (bNowUseIndex)
                    {
                        Logger.Info("Repeat {{rp.index}} value was used. : ({0})", tmp_repeatUseIndexCurrent.ToString());
                        variableText = variableText.Replace("{{rp.index}}", tmp_repeatUseIndexCurrent.ToString());
                    }
                    else
                    {
                        variableText = variableText.Replace("{{rp.index}}", "");
                        Logger.Info("Repeat 'Use Index' is not in use remove index String!! ");
                    }
                }

                UserVariableStringInfo info = UserVariableStringInfo.GetUserVariableInfoByText(variableText);
                groupName = info.GroupName;
                variableName = info.VariableName;
            }

            if (string.IsNullOrWhiteSpace(groupName)
                && string.IsNullOrWhiteSpace(variableName))
                throw new Exception("NOT_DEFINED_VARIABLE");

            List<string> retVal = null;
            // The group name comparison is case-sensitive. Global names are resolved by the
            // system-variable converter and never touch userVariableManager.
            if (groupName.Equals("Global"))
            {
                UserVariableExtends.ConvertUserVariableText cv = new UserVariableExtends.ConvertUserVariableText();
                string value = cv.GetSystemVariableText(variableName);
                retVal = new List<string>();
                retVal.Add(value);
                return retVal;
            }
            else if (userVariableManager.IsWindowsVaultGroup(groupName))
            {
                // Windows Vault String은 항상 사용 시점에 변경된 값으로 적용해야 함
                WindowsVaultInputForm wvForm = new WindowsVaultInputForm(variableName);
                // The handler is attached before the form is handed to GetWindowsVaultString, so a
                // value confirmed with OK is written back to the vault group when the form closes.
                wvForm.FormClosed += (object e, FormClosedEventArgs f) =>
                {
                    if (wvForm.DialogResult == DialogResult.OK)
                    {
                        userVariableManager.SetWindowsVaultString(variableName, wvForm.VariableValue);
                    }
                };

                string getVal = userVariableManager.GetWindowsVaultString(variableName, wvForm);
                retVal = new List<string>();
                retVal.Add(getVal);
                return retVal;
            }

            UserVariableGroup group = userVariableManager.getGroupVariableArray(groupName);

            // Whether the variable is an array is taken from the group, not from the caller.
            bool isArray = group.IsArrayValue(variableName);

            Logger.Info("GetVariableValue :: " +
                " group.GetCurrentIndex({0})" +
                " // isArray : ({1})" +
                " // groupName({2})" +
                " // variableName : ({3})", group.GetCurrentIndex, isArray, groupName, variableName);

            // Unlike the two setters, this read uses the current index with no minus-one offset.
            int workerIndex = group.GetCurrentIndex;
            if (workerIndex < 0)
                return null;

            // 쓰레드에 의해서 포인팅한 Index 번호를 이용해서 해당 위치의 Value를 가져온다.
            if (isArray)
            {
                retVal = (List<string>)group.GetVariableValue(variableName, workerIndex, CheckVariableInVariableIndex(variableText));
                if (retVal == null)
                {
                    Logger.Info("The value of the variable is not set. : {0}", variableName);
                    return null;
                }

                foreach (string s in retVal)
                {
                    Logger.Info("GetVariableValue() :: Set Variable Value Check(Array): {0} -- {1} -- {2}", groupName, variableName, s);
                }
            }
            else
            {
                string getValue = (string)group.GetVariableValue(variableName, workerIndex);
                if (getValue == null)
                {
                    Logger.Info("The value of the variable is not set. : {0}", variableName);
                    return null;
                }

                retVal = new List<string>();
                retVal.Add(getValue);
                Logger.Info("GetVariableValue() :: Set Variable Value Check(Non Array): {0} -- {1} -- {2}", groupName, variableName, getValue);
            }

            return retVal;
        }


        /// <summary>
        /// Uses the path stored under the registry name "pythonPath", passing the bundled
        /// pythonw.exe path as the second argument. It puts that interpreter's folder and Scripts
        /// folder on PATH, runs pip installs, and then runs the script with its arguments.
        /// </summary>
        private void StartPythonTemplate(string pythonSrcFile, string excuteArguments, int timeOut)
        {
            Logger.Info("Transaction Log - StartPythonTemplate");

            string python_w = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Utils\\WinPython-32bit-3.6.3.0Zero\\python-3.6.3" + "\\pythonw.exe";

            var result = ArgosRegistry.ReadArgosReg("pythonPath", python_w);
            string pythonPath = (string)result;

            // Removing "\pythonw.exe" leaves the interpreter's folder. For example,
            // "D:\Py\pythonw.exe" gives "D:\Py", which is added to PATH along with
            // "D:\Py\Scripts".
            SetEnvironmentPython(pythonPath.Replace("\\pythonw.exe", ""));

          
            // pip's path is found by replacing the executable name, so "D:\Py\pythonw.exe" gives
            // "D:\Py\Scripts\pip.exe". Each install waits for its process to exit before the next
            // starts.
            RunCommandLine(pythonPath.Replace("pythonw.exe", "Scripts\\pip.exe"), "install selenium", 0); 
            RunCommandLine(pythonPath.Replace("pythonw.exe", "Scripts\\pip.exe"), "install XlsxWriter", 0);
            // Extra packages are installed only when the script file name contains this particular
            // name.
            if (pythonSrcFile.Contains("linkedin.py"))
            {
                RunCommandLine(pythonPath.Replace("pythonw.exe", "Scripts\\pip.exe"), "install openpyxl", 0);
                RunCommandLine(pythonPath.Replace("pythonw.exe", "Scripts\\pip.exe"), "install jdcal", 0);
                RunCommandLine(pythonPath.Replace("pythonw.exe", "Scripts\\pip.exe"), "install et-xmlfile", 0);
            }

            String arguments = pythonSrcFile + " " + excuteArguments;
            // The script path and its arguments are joined with one space and passed to the
            // interpreter, and the call blocks until the script exits.
            RunCommandLine(pythonPath, arguments, timeOut);
        }

        /// <summary>
        /// Appends the Python folder and its Scripts folder to this process's PATH when they are
        /// missing. Processes started afterwards inherit the change. For example, PATH "C:\A" with
        /// base "D:\Py" becomes "C:\A;D:\Py;D:\Py\Scripts;".
        /// </summary>
        private void SetEnvironmentPython(string pythonBasePath)
        {
            string originalPath = System.Environment.GetEnvironmentVariable("PATH");
            string original = originalPath;
            // The trailing ";" keeps a new entry from merging with the last existing one. It also
            // lets an existing last entry match the Contains test, which looks for the path
            // followed by ";".
            if (originalPath.Length > 0 && !originalPath.EndsWith(";"))
                originalPath += ";";

            bool bChanged = false;
            if (false == originalPath.Contains(pythonBasePath + ";"))
            {
                originalPath = originalPath + pythonBasePath + ";";
                bChanged = true;
            }
            if (false == originalPath.Contains(pythonBasePath + "\\Scripts;"))
            {
                originalPath = originalPath + pythonBasePath + "\\Scripts;";
                bChanged = true;
            }

            // PATH is written, and its old value logged, only when at least one entry was added.
            if (bChanged)
            {
                Logger.Info("Before Set Path Value : {0}", original);
                System.Environment.SetEnvironmentVariable("PATH", originalPath);
            }
        }

        /// <summary>
        /// Starts a process with standard output redirected. When asked to wait, it reads all
        /// output before WaitForExit, so the child cannot block on a full output pipe. Otherwise it
        /// returns at once and leaves the process running.
        /// </summary>
        private void RunCommandLineUsingInternalCommand(string exePath, string arguments, bool bWaitExit = false)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = exePath;
            info.RedirectStandardOutput = true;
            info.UseShellExecute = false;
            info.Arguments = arguments;
            using (var process = Process.Start(info))
            {
                if (bWaitExit)
                {
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
            }
        }


        /// <summary>
        /// Starts the process with no window and blocks until it exits.
        /// </summary>
        private void RunCommandLine(string exePath, string arguments, int timeout)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.FileName = exePath;
            info.Arguments = arguments;

            var process = Process.Start(info);
            process.WaitForExit();
        }


        /// <summary>
        /// Returns the 1-based position of the item with the given index in the current step, or -1
        /// when no item has it. For item indexes [10, 20, 30], index 20 gives 2.
        /// </summary>
        private int GetItemOrderByIndex(int index)
        {
            for (int i = 0; i < currStep.items.Count; i++)
            {
                if (currStep.items[i].index == index)
                    return i + 1;
            }
            return -1;
        }

        private void SetVariableByVariableText(string variableText, string setValue)
        {
            userVariableManager.AddGroupData("", "", false, setValue, variableText);
        }

        /// <summary>
        /// Prepares a repeat loop that starts at the current item and ends at item nEndItem. Both
        /// are recorded in the same 1-based order numbering that GetItemOrderByIndex uses. For
        /// items [10, 20, 30] with current item 20 and end item 30, the start order is 2 and the
        /// end order is 3.
        /// </summary>
        private void SetRepeatAction(int nEndItem, ScenarioEditorInfo.RepeatType repeatType, int repeatCount, int repeatSecond
            , bool bUseIndex , int startIndex, int endIndex, int increment, 
            bool bUseUserVariable=false, UserStructer userStructure=null)
        {
            // Maps each item index to its 0-based position. A duplicate item index throws
            // ArgumentException here, outside the try block.
            Dictionary<int, int> dicIndex = new Dictionary<int, int>();
            int currOrderIndex = -1;
            for (int i = 0; i < currStep.items.Count; i++)
            {
                dicIndex.Add(currStep.items[i].index, i);
            }
            // If the current item is not in the step, the lookup failure is swallowed and
            // currOrderIndex stays -1, so the stored start order keeps its previous value.
            try
            {
                currOrderIndex = dicIndex[currItem.index];
            }
            catch(Exception)
            {

            }
            
            string setVariableText = "";
            if (userStructure != null)
            {
                setVariableText = CheckVariableInVariableIndex(userStructure.VariableText);
            }

            // The main path writes the class fields, while a function run writes the
            // ScenarioRunInfo of its own step.
            if (useFunctionCounter == 0 || IsCurrentProcessStep)
            {
                if (currOrderIndex != -1)
                    repeatStartOrder = currOrderIndex + 1;
                repeatEndItemOrder = GetItemOrderByIndex(nEndItem);
                nRepeatType = repeatType;
                repeatEndIndex = nEndItem;
                // The count starts at 1 because the first pass is already running. With
                // repeatCount 3, RunRepeatAction sees counts 2, 3 and 4 and ends the loop at 4,
                // giving three passes.
                nRepeatCount = 1;
                bRepeatUse = true;
                bRepeatLastItem = false;

                nRepeatTimes = repeatCount;
                // The time limit is fixed now, measured from when the loop is set up.
                timeRepeatEnd = DateTime.Now.AddSeconds(repeatSecond);

                userVariableUsingGroupListAtRepeat.Clear();

                bRepeatUseIndex = bUseIndex;
                repeatUseIndexStart = startIndex;
                repeatUseIndexEnd = endIndex;
                repeatUseIndexIncrement = increment;
                repeatUseIndexCurrent = startIndex;

                repeatUserVariableText = "";
                // When the index is driven by a user variable, the start value comes from that
                // variable's current value instead of startIndex, and is written back as text. If
                // parsing fails, the out value is 0 and the variable is not written.
                if (bRepeatUseIndex && bUseUserVariable
                    && userStructure != null
                    )
                {
                    repeatUserVariableText = setVariableText;
                    if (CheckRepeatIndexVariable(userStructure.VariableText, out repeatUseIndexCurrent))
                    {
                        SetVariableByVariableText(repeatUserVariableText, repeatUseIndexCurrent.ToString());
                    }
                }
            }
            else
            {
                // The same loop settings go into the step's ScenarioRunInfo, so this function run
                // keeps its own counters, index and end time.
                ScenarioRunInfo functionRunInfo = functionRunInfoDict[currStep.index];
                if (currOrderIndex != -1)
                    functionRunInfo.repeatStartOrder = currOrderIndex + 1;

                functionRunInfo.repeatEndItemOrder = GetItemOrderByIndex(nEndItem);
                functionRunInfo.nRepeatType = repeatType;
                functionRunInfo.repeatEndIndex = nEndItem;
                functionRunInfo.nRepeatCount = 1;
                functionRunInfo.bRepeatUse = true;

                functionRunInfo.nRepeatTimes = repeatCount;
                functionRunInfo.timeRepeatEnd = DateTime.Now.AddSeconds(repeatSecond);

                functionRunInfo.bRepeatUseIndex = bUseIndex;
                functionRunInfo.repeatUseIndexIncrement = increment;
                functionRunInfo.repeatUseIndexCurrent = startIndex;

                functionRunInfo.repeatUserVariableText = "";
                if (bUseIndex && bUseUserVariable
                    && userStructure != null
                    )
                {
                    functionRunInfo.repeatUserVariableText = setVariableText;
                    if (CheckRepeatIndexVariable(userStructure.VariableText, out functionRunInfo.repeatUseIndexCurrent))
                    {
                        SetVariableByVariableText(functionRunInfo.repeatUserVariableText, functionRunInfo.repeatUseIndexCurrent.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the variable text to a string and parses it as the start index. A blank value
        /// gives 1 and returns true. A non-integer stops the transaction and returns false; for
        /// example, "5" gives 5, while "abc" stops the run.
        /// </summary>
        private bool CheckRepeatIndexVariable(string variableText, out int startIndex)
        {
            string strCurrent = GetUserVariableAppliedString(variableText, false);
            if (string.IsNullOrWhiteSpace(strCurrent))
            {
                startIndex = 1;
                Logger.Info("Set Repeat Start Index :: The value of the user variable is empty. It is set to 1.");
            }
            else
            {
                if (!Int32.TryParse(strCurrent, out startIndex))
                {
                    runTran.TranStopProcess("The index start value of Repeat is set incorrectly. Please check the setting value of the user variable.");
                    return false;
                }

                Logger.Info("Set Repeat Start Index :: The value of the index is set to the following value. : {0}", startIndex);
            }
            return true;
        }

        /// <summary>
        /// Runs at the end of each pass and sets moveIndex to the start order to jump back to, or
        /// -1 to leave the loop. It increments the pass count and advances the repeat index before
        /// deciding. A repeat type other than Count or Time always gives -1.
        /// </summary>
        private void RunRepeatAction(out int moveIndex)
        {
            moveIndex = -1;

            int order = repeatStartOrder;
            int count = 0;
            int total = 0;

            // These defaults come from the class fields and are replaced by the step's
            // ScenarioRunInfo values in the function branch.
            DateTime time = timeRepeatEnd;
            RepeatType repeatType = nRepeatType;
            if (useFunctionCounter == 0 || IsCurrentProcessStep)
            {
                nRepeatCount++;
                count = nRepeatCount;
                total = nRepeatTimes;

                if (bRepeatUseIndex)
                {
                    // The index moves before the next pass and is pushed into the user variable,
                    // so that pass reads the new value. With start 1 and increment 2, the passes
                    // see 1, 3 and 5.
                    repeatUseIndexCurrent += repeatUseIndexIncrement;
                    if (false == string.IsNullOrWhiteSpace(repeatUserVariableText))
                        SetVariableByVariableText(repeatUserVariableText, repeatUseIndexCurrent.ToString());
                }
            }
            else
            {
                ScenarioRunInfo functionRunInfo = functionRunInfoDict[currStep.index];
                functionRunInfo.nRepeatCount++;
                count = functionRunInfo.nRepeatCount;
                total = functionRunInfo.nRepeatTimes;

                time = functionRunInfo.timeRepeatEnd;
                order = functionRunInfo.repeatStartOrder;
                repeatType = functionRunInfo.nRepeatType;


                if (functionRunInfo.bRepeatUseIndex)
                {
                    functionRunInfo.repeatUseIndexCurrent += functionRunInfo.repeatUseIndexIncrement;
                    if (false == string.IsNullOrWhiteSpace(functionRunInfo.repeatUserVariableText))
                        SetVariableByVariableText(functionRunInfo.repeatUserVariableText, functionRunInfo.repeatUseIndexCurrent.ToString());
                }
            }

            // Count ends once the incremented count exceeds the total. Time ends only when a pass
            // finishes after the end time, so the last pass may run past that time.
            switch (repeatType)
            {
                case RepeatType.Count:
                    moveIndex= order;
                    if (count > total)
                        moveIndex = -1;
                    break;
                case RepeatType.Time:
                    moveIndex= order;
                    if (DateTime.Now > time)
                        moveIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Chooses the text to type by comparing the typeTextType string with the enum names.
        /// Property looks up the site value for this equipment, falling back to the scenario
        /// default. SavedText uses globalTextValue. UserVariable returns the "{{group.name}}"
        /// reference without resolving it. Anything else uses keyValue.
        /// </summary>
        private String GetTypeTextInputValue(ScenarioEditorInfo.ScenarioItem item)
        {
            string value = "";

            if (false == string.IsNullOrWhiteSpace(item.typeText.typeTextType)
                && item.typeText.typeTextType.Equals(TypeTextType.Property.ToString()))
            {
                string res = string.Empty;
                // The variable code is keyValue unless variableCode is set. Convert.ToInt32 throws
                // FormatException on a non-numeric code, and the first matching site value wins.
                if (siteVariableValue != null)
                {
                    string variableCode = item.typeText.keyValue;
                    if (false == string.IsNullOrWhiteSpace(item.typeText.variableCode))
                        variableCode = item.typeText.variableCode;

                    foreach (SiteScenarioVariableValue s in siteVariableValue)
                    {
                        if (s == null)
                            continue;

                        if ((s.equipCode == Convert.ToInt32(equipcode)) && (s.variableCode == Convert.ToInt32(variableCode)))
                        {
                            res = s.variableValue;
                            break;
                        }
                    }
                    // The defaults loop has no break, so when several defaults share the code, the
                    // last one wins.
                    if (string.IsNullOrWhiteSpace(res))
                    {
                        foreach (VariableDefaultValue v in scenario.variableDefaultValue)
                        {
                            if (v == null)
                                continue;

                            if (v.variableCode == Convert.ToInt32(variableCode))
                            {
                                res = v.defaultValue;
                            }
                        }
                    }
                }
                else
                {
                    // Without site values, only typeText.variableCode is used as the code, never
                    // keyValue.
                    foreach (VariableDefaultValue v in scenario.variableDefaultValue)
                    {
                        if (v.variableCode == Convert.ToInt32(item.typeText.variableCode))
                        {
                            res = v.defaultValue;
                        }
                    }

                    if (string.IsNullOrEmpty(res))
                    {
                        Logger.Info("TypeText Property variableDefaultValue is none");
                    }
                }
                value = res;
            }
            else if (false == string.IsNullOrWhiteSpace(item.typeText.typeTextType)
                && item.typeText.typeTextType.Equals(TypeTextType.SavedText.ToString()))
            {
                value = globalTextValue;
            }
            else if (false == string.IsNullOrWhiteSpace(item.typeText.typeTextType)
                && item.typeText.typeTextType.Equals(TypeTextType.UserVariable.ToString()))
            {
                // For example, group "G" and name "N" give "{{G.N}}". A non-blank userVariableText
                // replaces that built reference.
                string setValue = "{{" + string.Format("{0}.{1}", item.typeText.userVariableGroup, item.typeText.userVariableName) + "}}";
                if (false == string.IsNullOrWhiteSpace(item.typeText.userVariableText))
                    setValue = item.typeText.userVariableText;

                value = setValue;
            }
            else
            {
                value = item.typeText.keyValue;
            }

            return value;
        }

        /// <summary>
        /// Expands placeholders in two passes. First, "{{SAVED_TEXT}}" and "{{SAVED_TEXT:ranges}}"
        /// become parts of globalTextValue. Then every other "{{name}}" or "{{name:ranges}}"
        /// becomes the value from GetScriptVariableValue, cut by GetInputText. The saved-text pass
        /// must run first, or the second pass would look up SAVED_TEXT as a variable name.
        /// </summary>
        private string CheckBrowserScriptText(string scriptText)
        {
            string retVal = scriptText;

            // Saved text 처리
            string saved_text = "SAVED_TEXT";
            // Group 2 holds the range list after the optional colon. With saved text "abcdef",
            // "{{SAVED_TEXT:2-4}}" becomes "bcd". String.Replace changes every copy of the matched
            // text.
            string savedTextRegExp = "{{" + string.Format(@"({0}:?)([-,|,,0-9]*)?", saved_text)  + "}}";
            foreach (Match match in Regex.Matches(retVal, savedTextRegExp))
            {
                if (match.Success)
                {
                    string conditionValue = match.Groups[2].Value;
                    string savedString = globalTextValue;
                    savedString = GetInputText(savedString, conditionValue);
                    retVal = retVal.Replace(match.Groups[0].Value, savedString);
                }
            }

            // Saved text가 아닌 것들을 처리한다
            string setRegExp = "{{" + string.Format(@"([^{{}}]*)([:])?([-,|,,0-9]*)?") + "}}";
            // string.Format turns the doubled braces inside the pattern into single ones, so group
            // 1 matches any text without braces. Matches are taken from the string as it was
            // before the loop, and reassigning retVal does not change them.
            foreach (Match match in Regex.Matches(retVal, setRegExp))
            {
                if (match.Success)
                {
                    // Group 1 is greedy and takes the colon and the ranges too, so the name and
                    // ranges are split on ':' here.
                    string[] value_array = match.Groups[1].Value.Split(':');
                    string value = GetScriptVariableValue(value_array[0]);

                    value = GetInputText(value, value_array.Length == 1 ? "" : value_array[1]);
                    retVal = retVal.Replace(match.Groups[0].Value, value);
                    Logger.Info("CheckBrowserScriptText : ChangeText By VariableCode : {0}", retVal);
                }
            }

            return retVal;
        }

        /// <summary>
        /// With site values, returns the first value for this equipment whose numeric code or name
        /// equals valueName. Without them, it takes the last scenario default whose code equals
        /// valueName, and Convert.ToInt32 throws FormatException on a non-numeric name. A blank
        /// name gives an empty string.
        /// </summary>
        private string GetScriptVariableValue(string valueName)
        {
            string value = string.Empty;

            Logger.Info("GetScriptVariableValue : 11111 : {0}", valueName);

            if (false == string.IsNullOrWhiteSpace(valueName))
            {
                if (siteVariableValue != null)
                {
                    string variableCode = valueName;
                    int parsedCode;
                    foreach (SiteScenarioVariableValue s in siteVariableValue)
                    {
                        if (s.equipCode == Convert.ToInt32(equipcode))
                        {
                            if ((int.TryParse(variableCode, out parsedCode) && s.variableCode == parsedCode) || (s.variableName.Equals(valueName)))
                            {
                                value = s.variableValue;
                                break;
                            }
                        }
                    }

                    Logger.Info("GetScriptVariableValue : 2222 : {0}", value);
                }
                else
                {
                    foreach (VariableDefaultValue v in scenario.variableDefaultValue)
                    {
                        if (v.variableCode == Convert.ToInt32(valueName))
                        {
                            value = v.defaultValue;
                        }
                    }
                    if (string.IsNullOrEmpty(value))
                    {
                        Logger.Info("GetScriptVariableValue  variableDefaultValue is none");
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Cuts origin by a comma-separated list of 1-based inclusive ranges "a-b" or single
        /// positions "a" and joins the pieces. For example, "abcdef" with "1,3-4" gives "a" plus
        /// "cd", which is "acd". A blank condition returns origin unchanged.
        /// </summary>
        private string GetInputText(string origin, string condition)
        {
            Logger.Info("jdoe debug GetInputText : {0} // {1}", origin, condition);
            string inputText = string.Empty;

            if (string.IsNullOrWhiteSpace(condition))
                return origin;

            string[] conditions = condition.Split(',');
            foreach (string s in conditions)
            {
                // An empty piece ends the whole loop, so for "1,,3" only position 1 is used.
                if (string.IsNullOrWhiteSpace(s))
                    break;

                string[] ss = s.Split('-');
                if (ss.Length == 0)
                    continue;

                // Converts the 1-based start to 0-based and clamps it at 0. A start past the end
                // of origin skips that piece.
                int startIndex = Convert.ToInt32(ss[0]) - 1;
                if (startIndex < 0)
                    startIndex = 0;
                if (startIndex >= origin.Length)
                    continue;
                int length = 1;
                if (ss.Length > 1 && false == string.IsNullOrWhiteSpace(ss[1]))
                {
                    // A 1-based inclusive end equals a 0-based exclusive end, so "2-4" gives start
                    // 1 and length 3. An end past origin is clamped to the remaining length.
                    length = Convert.ToInt32(ss[1]) - startIndex;
                    if (length + startIndex > origin.Length)
                        length = origin.Length - startIndex;
                }

                inputText += origin.Substring(startIndex, length);
            }

            return inputText;
        }
    }
}
