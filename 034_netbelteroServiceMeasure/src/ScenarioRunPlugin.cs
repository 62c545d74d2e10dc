/*
 * Runs a scenario item that starts a plugin and turns the plugin's outcome into variables, result
 * text and a branch decision. PluginRun reads the item's JSON module spec and builds two argument
 * strings in parallel, one to run and one with password values masked for logs, resolving user
 * variables through GetUserVariableAppliedString. It then calls pluginPpmManager.RunPlugin and
 * publishes the return code, stdout, stderr and error log as system variables. When the run
 * succeeds it can load the plugin's output file into variables through the CSV, file-copy or text
 * helpers, and it then picks a branch action from the item's result-code handlers. The remaining
 * helpers cover per-step reset, browser process naming, registry and Chrome preference setup
 * before a browser opens, clipboard reads with retries, and function lookup, which depends on
 * InitializeFunction having built dicFunctionNum. All of these share the partial class's state,
 * chiefly TestResult, bFailOperation and userVariableManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.beltero.selenium;
using net.beltero.selenium.command;
using net.beltero.selenium.TransactionCommand;
using net.beltero.Verification;
using OpenQA.Selenium;
using static net.beltero.ServiceMeasure.UserVariableExtends;
using ScenarioEditorInfo;
using System.Diagnostics;
using OpenQA.Selenium.Support.UI;
using Microsoft.Win32;
using AutoItX3Lib;
using net.beltero.selenium.browsermanager;
using net.beltero.selenium.excelcommand;
using net.beltero.selenium.commandmanager.command;
using OpenQA.Selenium.Edge;
using Microsoft.VisualBasic.FileIO;
using net.beltero.selenium.iew;
using MirelorUxRobot.WebserviceClientBSL;
using MirelorUxRobot.UtilsBSL;
using SearchOption = System.IO.SearchOption;
using System.Windows.Forms;
using net.jalbevio.debugReport;
using Console = System.Console;
using common = net.jalbevio.common;
using System.Diagnostics.CodeAnalysis;

namespace net.beltero.ServiceMeasure
{
    public partial class ScenarioRun
    {
        /// <summary>
        /// Returns false only in three cases: a blank dumpspec, a nargs count check that fails, or
        /// an item with no plugin type. A plugin that runs and exits with a non-zero code still
        /// returns true. That failure is reported through bFailOperation, TestResult.Result and the
        /// stop and branch calls made inside this method.
        /// </summary>
        private bool PluginRun(ScenarioEditorInfo.ScenarioItem item, TranCommandManager runTran)
        {
            // Both are filled by RunPlugin through ref. If an outfile path exists after the run,
            // pluginOut is replaced by that file's text.
            string pluginOut = "";
            string pluginErr = "";

            // Set only in the final else, when the item has no plugin type. The early returns
            // below bypass it.
            bool bError = false;

            // Cleared so that the stop message at the end describes only this item.
            strFailedItem = "";

            if (!string.IsNullOrEmpty(item.pluginType)) //Plugin이라면
            {
                // A plugin item with no spec stops the transaction with the NotInputValue resource
                // text before anything is parsed or run.
                if (string.IsNullOrWhiteSpace(item.pluginDumpspec))
                {
                    TestResult.Content = (string)common.CommonResources.GetCommonResources.GetResources("NotInputValue");
                    bFailOperation = true;
                    TestResult.Result = "failure";
                    runTran.TranStopProcess(TestResult.Content);
                    return false;
                }

                // The dumpspec is JSON decoded as UTF-8. The module name becomes the plugin name
                // passed to RunPlugin and the name of the plugin's log folder.
                PluginModule module = JsonUtil<PluginModule>.toJsonObject(item.pluginDumpspec, Encoding.UTF8);
                Logger.Info("Transaction Log - Plugin Module - {0}", module.name);
                // This marks recording as started in PluginEndProcess before the plugin itself
                // runs.
                if (module.name.Equals("jalbevio.screen.start_record"))
                {
                    PluginEndProcess.SetRecordingPluginStart();
                }

                string pluginName = module.name;
                string pluginOpt = "";
                // The real and the masked argument strings are always appended in the same order
                // and by the same pieces. They differ only where a password value is replaced.
                string pluginExecOpt = "";
                string pluginExecHideInputOpt = "";

                // A missing parameter list becomes an empty array, so the loop below runs zero
                // times instead of failing.
                if (module.parameters == null)
                {
                    module.parameters = new PluginOption[] { };
                }

                // Positional parameters are processed before the options loop, so in the final
                // command line they always come before every option.
                foreach (var moduleParam in module.parameters)
                {
                    // Reset for each parameter, so pluginOpt holds only the current parameter's
                    // text when it is appended.
                    pluginOpt = "";

                    if (moduleParam != null)
                    {
                        // An unselected parameter still appends GetPluginOptionStringValue("str",
                        // "") to both strings, unmasked, in place of its own value.
                        if (moduleParam.not_using_param)
                        {
                            Logger.Info("Plugin Param Check not selected Value : {0} / {1}", moduleParam.name, moduleParam.type);
                            pluginOpt = GetPluginOptionStringValue("str", "");
                            pluginExecOpt = pluginExecOpt + pluginOpt;
                            pluginExecHideInputOpt = pluginExecHideInputOpt + pluginOpt;
                        }
                        else
                        {
                            // The password flag is decided from the raw value, before variables
                            // are resolved. The {{W_Vault. reference text is only present before
                            // substitution.
                            bool isPassword = !string.IsNullOrWhiteSpace(moduleParam.input_method) && moduleParam.input_method.Equals("password");
                            if (!string.IsNullOrEmpty(moduleParam.value) && moduleParam.value.Contains("{{W_Vault."))
                            {
                                isPassword = true;
                            }

                            // Whitespace-only or null values skip variable resolution and pass
                            // through as they are, so a null value stays null here.
                            string moduleParamValue = !string.IsNullOrWhiteSpace(moduleParam.value) ? GetUserVariableAppliedString(moduleParam.value, isPassword) : moduleParam.value;
                            // Base64 encoding is applied after variable resolution. For password
                            // parameters, the masking below therefore searches for the encoded
                            // text.
                            if (!string.IsNullOrWhiteSpace(moduleParam.input_method) && moduleParam.input_method.Equals("base64") && !string.IsNullOrEmpty(moduleParamValue))
                            {
                                moduleParamValue = ConvertToBase64String(moduleParamValue);
                            }

                            string action = moduleParam.action;
                            // Without nargs the whole value is one argument, and the log shows it
                            // masked when isPassword holds.
                            if (string.IsNullOrWhiteSpace(moduleParam.nargs))
                            {
                                Logger.Info("Plugin Param Check : actionName: {0} // name: {1} // value: {2}", action, moduleParam.name, isPassword ? GetPasswordString(moduleParamValue) : moduleParamValue);
                                pluginOpt += GetPluginOptionStringValue(moduleParam.type, moduleParamValue);
                            }
                            else
                            {
                                // Multiple values share one string, separated by "|*|*|". For
                                // example "a|*|*|b" becomes ["a", "b"]. A blank value gives a null
                                // list, which the log shows as -1.
                                var nargsList = string.IsNullOrWhiteSpace(moduleParamValue) ? null : moduleParamValue.Split(new string[] { "|*|*|" }, StringSplitOptions.None);
                                Logger.Info("Plugin Param Check : actionName: {0} // optionName: {1} // optionValue: {2} // nargsList : {3}", action, moduleParam.name, isPassword ? GetPasswordString(moduleParamValue) : moduleParamValue, nargsList?.Length ?? -1);
                                // "?" fails when the split gives more than two pieces, and "+"
                                // fails when there is no value at all. Any other nargs value has
                                // no count check. A failure sets bFailOperation and Content and
                                // returns false at once, before any argument string is finished.
                                switch (moduleParam.nargs)
                                {
                                    case "?":
                                        if (nargsList != null && nargsList.Length > 2)
                                        {
                                            bFailOperation = true;
                                            TestResult.Content = "Plugin param is Invalid";
                                            return false;
                                        }
                                        break;
                                    case "+":
                                        if (nargsList == null || nargsList.Length == 0)
                                        {
                                            bFailOperation = true;
                                            TestResult.Content = "Plugin param is Invalid";
                                            return false;
                                        }
                                        break;
                                }

                                // Each non-blank piece is appended separately. For example
                                // "a|*|*||*|*|b" splits into "a", "" and "b", and only two pieces
                                // are appended.
                                if (nargsList != null)
                                {
                                    foreach (string nargs in nargsList)
                                    {
                                        if (!string.IsNullOrWhiteSpace(nargs))
                                        {
                                            pluginOpt += GetPluginOptionStringValue(moduleParam.type, nargs);
                                        }
                                    }
                                }
                            }

                            // A parameter that produced only whitespace adds nothing to either
                            // string.
                            if (!string.IsNullOrWhiteSpace(pluginOpt))
                            {
                                pluginExecOpt = pluginExecOpt + pluginOpt;
                                if (isPassword)
                                {
                                    if (!string.IsNullOrWhiteSpace(moduleParamValue) && moduleParamValue.Trim().Length > 0)
                                    {
                                        // Every occurrence of the trimmed value inside this
                                        // parameter's text is replaced by GetPasswordString's
                                        // result, and only in the masked string. The real argument
                                        // string keeps the value.
                                        pluginExecHideInputOpt = pluginExecHideInputOpt + pluginOpt.Replace(moduleParamValue.Trim(), GetPasswordString(moduleParamValue));
                                    }
                                    else
                                    {
                                        // A blank password value has nothing to hide, and Replace
                                        // would throw on an empty search string, so the text is
                                        // appended as it is.
                                        pluginExecHideInputOpt = pluginExecHideInputOpt + pluginOpt;
                                    }
                                }
                                else
                                {
                                    pluginExecHideInputOpt = pluginExecHideInputOpt + pluginOpt;
                                }
                            }
                        }
                    }
                }

                // outFile stays empty unless an outfile option sets it. File.Exists on an empty
                // string returns false, so stdout from RunPlugin is kept and result-file handling
                // is skipped.
                string outFile = "";
                // Options are resolved like parameters, except that the value always goes through
                // GetUserVariableAppliedString, which turns a null or empty raw value into "".
                foreach (var option in module.options)
                {
                    if (option != null)
                    {
                        string optionName = option.name;
                        bool isPassword = !string.IsNullOrWhiteSpace(option.input_method) && option.input_method.Equals("password");
                        if (!string.IsNullOrEmpty(option.value) && option.value.Contains("{{W_Vault."))
                        {
                            isPassword = true;
                        }
                        string optionValue = GetUserVariableAppliedString(option.value, isPassword);
                        if (!string.IsNullOrWhiteSpace(option.input_method) && option.input_method.Equals("base64") && !string.IsNullOrEmpty(optionValue))
                        {
                            optionValue = ConvertToBase64String(optionValue);
                        }

                        string action = option.action;

                        // Reset for each option, so only this option's text reaches the append
                        // step at the end of the loop body.
                        pluginOpt = "";

                        // An option with a blank name contributes nothing and is not inspected
                        // further.
                        if (!string.IsNullOrWhiteSpace(optionName))
                        {
                            // With an action set, the action decides the argument form. Without
                            // one, the switch on the option name further down decides it.
                            if (!string.IsNullOrWhiteSpace(action))
                            {
                                var optionValueDebugStr = isPassword ? GetPasswordString(optionValue) : optionValue;
                                if (!string.IsNullOrEmpty(optionValueDebugStr))
                                {
                                    Logger.Info("Plugin Option Check : actionName: {0} // optionName: {1} // optionValue: {2}", action, optionName, optionValueDebugStr);
                                }
                                // Inside these switches, continue applies to the enclosing
                                // foreach, so it skips the append step for this option entirely.
                                // break, by contrast, falls through to the append step.
                                switch (action)
                                {
                                    case "append":
                                        // Each non-blank piece is emitted with the first option
                                        // string, through the three-argument overload. For
                                        // example, flag "-i" with value "x|*|*|y" makes two calls,
                                        // one for x and one for y.
                                        var nargsList = optionValue.Split(new string[] { "|*|*|" }, StringSplitOptions.None);
                                        if (option.option_strings != null && option.option_strings.Count > 0 && option.using_option)
                                        {
                                            foreach (string nargsvalue in nargsList)
                                            {
                                                if (!string.IsNullOrWhiteSpace(nargsvalue))
                                                {
                                                    pluginOpt += GetPluginOptionStringValue(option.type, option.option_strings[0], nargsvalue);
                                                }
                                            }
                                        }
                                        break;
                                    // The bare flag is emitted only for a value of "true" in any
                                    // letter case and only when the option is enabled. For example
                                    // "TRUE" with "--fast" gives " --fast".
                                    case "storetrue":
                                        if (optionValue.ToLower() == "true")
                                        {
                                            if (option.option_strings != null && option.option_strings.Count > 0 && option.using_option)
                                            {
                                                pluginOpt += string.Format(" {0}", option.option_strings[0]);
                                            }
                                        }
                                        break;
                                    // This uses the same condition as storetrue: the flag is
                                    // emitted only when the value reads "true".
                                    case "storefalse":
                                        if (optionValue.ToLower() == "true")
                                        {
                                            if (option.using_option && option.option_strings != null && option.option_strings.Count > 0)
                                            {
                                                pluginOpt += string.Format(" {0}", option.option_strings[0]);
                                            }
                                        }
                                        break;
                                    // The value is a repeat count. For example "3" with flag "-v"
                                    // gives " -v -v -v". Text that is not a number leaves the
                                    // counter at 0 through TryParse, so the option is skipped.
                                    case "count":
                                        if (string.IsNullOrWhiteSpace(optionValue) || !option.using_option)
                                        {
                                            continue;
                                        }
                                        int counter = 0;
                                        int.TryParse(optionValue, out counter);
                                        if (counter < 1)
                                        {
                                            continue;
                                        }
                                        if (option.option_strings != null && option.option_strings.Count > 0)
                                        {
                                            for (int cnt = 0; cnt < counter; cnt++)
                                            {
                                                pluginOpt += string.Format(" {0}", option.option_strings[0]);
                                            }
                                        }
                                        break;
                                    case "store":
                                        // For a list option the flag is written once, then each
                                        // non-blank piece follows it. For example "-f" with
                                        // "a|*|*|b" gives " -f" plus the converted a and b.
                                        if (option.nargs == "+")
                                        {
                                            if (optionValue == null || !option.using_option)
                                            {
                                                continue;
                                            }
                                            if (option.option_strings != null && option.option_strings.Count > 0)
                                            {
                                                pluginOpt += string.Format(" {0}", option.option_strings[0]);
                                                foreach (string listitem in optionValue.Split(new string[] { "|*|*|" }, StringSplitOptions.None))
                                                {
                                                    Logger.Info("debug !!! nargsList  : {0} , option.type : {1}", isPassword ? GetPasswordString(listitem) : listitem, option.type);
                                                    if (!string.IsNullOrWhiteSpace(listitem))
                                                    {
                                                        pluginOpt += GetPluginOptionStringValue(option.type, listitem);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // help and dumpspec are never forwarded to the plugin.
                                            if (optionName == "help" || optionName == "dumpspec")
                                            {
                                                continue;
                                            }
                                            // outfile is not passed as an argument. It only names
                                            // the file that is read after the run, and
                                            // using_option is not checked for it. A blank value
                                            // falls back to the plugin's log folder with
                                            // GetPluginCountNumber(pluginName, true).
                                            if (optionName == "outfile")
                                            {
                                                if (!string.IsNullOrWhiteSpace(optionValue))
                                                {
                                                    outFile = optionValue;
                                                }
                                                else
                                                {
                                                    outFile = GetPluginLogRootFolder + pluginName + string.Format("\\{0}\\outfile.log", GetPluginCountNumber(pluginName, true));
                                                }
                                            }
                                            else
                                            {
                                                // Other store options need using_option and a first
                                                // option string. They produce " flag value", with
                                                // the value converted by type. For example "--name"
                                                // and "bob" give " --name" followed by the converted
                                                // "bob".
                                                if (optionValue == null || !option.using_option)
                                                {
                                                    continue;
                                                }
                                                if (option.option_strings != null && option.option_strings.Count > 0)
                                                {
                                                    string optionVariableValue = GetPluginOptionStringValue(option.type, optionValue);
                                                    pluginOpt += string.Format(" {0} {1}", option.option_strings[0], optionVariableValue);
                                                }
                                            }
                                        }
                                        break;
                                    default:
                                        // Any other action uses the same " flag value" form as a
                                        // plain store option, with the same using_option
                                        // requirement.
                                        if (optionValue == null || !option.using_option)
                                        {
                                            continue;
                                        }
                                        if (option.option_strings != null && option.option_strings.Count > 0)
                                        {
                                            string optionVariableValue = GetPluginOptionStringValue(option.type, optionValue);
                                            pluginOpt += string.Format(" {0} {1}", option.option_strings[0], optionVariableValue);
                                        }

                                        break;
                                }
                            }
                            else
                            {
                                switch (optionName)
                                {
                                    case "help":
                                        continue;

                                    case "dumpspec":
                                        continue;

                                    // verbose repeats its flag like the count action, but
                                    // using_option is not checked. For example "2" gives the flag
                                    // twice.
                                    case "verbose":
                                        if (string.IsNullOrWhiteSpace(optionValue))
                                        {
                                            continue;
                                        }
                                        int counter = 0;
                                        int.TryParse(optionValue, out counter);
                                        if (counter < 1)
                                        {
                                            continue;
                                        }
                                        if (option.option_strings != null && option.option_strings.Count > 0)
                                        {
                                            for (int cnt = 0; cnt < counter; cnt++)
                                            {
                                                pluginOpt += string.Format(" {0}", option.option_strings[0]);
                                            }
                                        }
                                        break;
                                    // This is the same default outfile path as in the action
                                    // branch, but GetPluginCountNumber is called with false.
                                    case "outfile":
                                        if (string.IsNullOrWhiteSpace(optionValue))
                                        {
                                            outFile = GetPluginLogRootFolder + pluginName + string.Format("\\{0}\\outfile.log", GetPluginCountNumber(pluginName, false));
                                        }
                                        else
                                        {
                                            outFile = optionValue;
                                        }
                                        break;
                                    default:
                                        // The same " flag value" form is used as for options that
                                        // have an action.
                                        if (optionValue == null || !option.using_option)
                                        {
                                            continue;
                                        }
                                        if (option.option_strings != null && option.option_strings.Count > 0)
                                        {
                                            string optionVariableValue = GetPluginOptionStringValue(option.type, optionValue);
                                            pluginOpt += string.Format(" {0} {1}", option.option_strings[0], optionVariableValue);
                                        }
                                        break;
                                }
                            }

                            // An option that produced only whitespace adds nothing to either
                            // string.
                            if (!string.IsNullOrWhiteSpace(pluginOpt))
                            {
                                pluginExecOpt = pluginExecOpt + pluginOpt;

                                // isPassword also holds for a W_Vault reference in the option's own
                                // value, checked above before variables are resolved.
                                if (isPassword && !string.IsNullOrWhiteSpace(optionValue))
                                {
                                    // optionValue can be blank here, for example an empty password
                                    // option. Replace with an empty search string throws, so this
                                    // path is taken only for a non-blank value.
                                    pluginExecHideInputOpt = pluginExecHideInputOpt + pluginOpt.Replace(optionValue.Trim(), GetPasswordString(optionValue));
                                }
                                else
                                {
                                    // A non-password option, or one with a blank value, goes into
                                    // the masked string unchanged.
                                    pluginExecHideInputOpt = pluginExecHideInputOpt + pluginOpt;
                                }
                            }
                        }
                    }
                }

                // This logs the masked arguments before default values are added.
                Logger.Info("Transaction Log - Plugin Module Argument Before: {0}", pluginExecHideInputOpt);

                // Defaults are added to both strings by the same call, so the real and masked
                // strings stay parallel after all parameters and options.
                pluginExecOpt = AddPluginArgumentDefaultValue(pluginName, pluginExecOpt);
                pluginExecHideInputOpt = AddPluginArgumentDefaultValue(pluginName, pluginExecHideInputOpt);
                //Plugin for Output and err files are stored here.
                if (!Directory.Exists(GetPluginLogRootFolder + pluginName))
                {
                    // The per-plugin log folder must exist before the run. The error file read
                    // after the run is looked up under it.
                    Directory.CreateDirectory(GetPluginLogRootFolder + pluginName);
                }

                string tryLogMessage = string.Format("Start Plugin : {0}", pluginName);

                // The real arguments are executed and the masked copy is passed alongside them.
                // The return code drives every decision below.
                int returnValue = pluginPpmManager.RunPlugin(pluginName, pluginExecOpt, pluginExecHideInputOpt, ref pluginOut, ref pluginErr, workingDirectory);

                // System variables are published right after the run, so later steps can see the
                // code even if result-file handling fails.
                UpdateSystemVariable(ConvertUserVariableText.K_SystemVariable.pluginReturnCode.ToString(), returnValue.ToString());           // plugin_return_code

                // An output file, when one exists, takes the place of the plugin's captured stdout
                // in the stdout variable.
                if (File.Exists(outFile))
                {
                    pluginOut = File.ReadAllText(outFile);
                }

                UpdateSystemVariable(ConvertUserVariableText.K_SystemVariable.pluginReturnStdout.ToString(), pluginOut);            // plugin_return_stdout
                UpdateSystemVariable(ConvertUserVariableText.K_SystemVariable.pluginReturnStderr.ToString(), pluginErr);            // plugin_return_stderr        

                // Usage is recorded with the module's plugin_version and the return code, whether
                // the run succeeded or not.
                CollectPluginUse.GetInstance.CheckPluginUsage(pluginName, module.plugin_version, returnValue);

                // For example, code 0 gives "Plugin Result Code : 0 ", while code 2 gives "Plugin
                // Result Code : 2 //" followed by the manager's PluginResultString.
                TestResult.Content = string.Format("Plugin Result Code : {0} {1}", returnValue,
                    returnValue != 0 ? "//" + pluginPpmManager.PluginResultString : "");
                Logger.Info("Transaction Log - Plugin Module Result Check  item.pluginResultType : {0} // pluginResultFilePath : {1} // pluginResultVariable : {2}"
                    , item.pluginResultType, item.pluginResultFilePath, item.pluginResultVariable);

                string csvResult = "";
                // Output is loaded into variables only after a zero return code, with a result
                // type set and an existing output file.
                if (returnValue == 0 && !string.IsNullOrWhiteSpace(item.pluginResultType) && File.Exists(outFile))
                {
                    try
                    {
                        // Enum.Parse matches names case-sensitively. An unknown name throws and
                        // lands in the catch below.
                        PluginReturnType pluginReturnType = (PluginReturnType)Enum.Parse(typeof(PluginReturnType), item.pluginResultType);
                        switch (pluginReturnType)
                        {
                            case PluginReturnType.Variable:
                            {
                                Logger.Info("Transaction Log - Plugin Module Result Check  item.pluginResultHasHeader : {0}"
                                    , item.pluginResultHasHeader);
                                // Variable: the output file is read as CSV, and its columns become
                                // variables of the named group.
                                PluginResultFromCSV(outFile, item.pluginResultHasHeader, item.pluginResultGroupName);
                                break;
                            }
                            case PluginReturnType.File:
                            {
                                // File: the destination path may contain variables. It is resolved
                                // without password masking before the copy.
                                string destFile = GetUserVariableAppliedString(item.pluginResultFilePath, false);
                                PluginResultToFile(outFile, destFile, item.pluginResultVariable);
                                break;
                            }
                            case PluginReturnType.LastLineToVariable:
                            {
                                // LastLineToVariable needs a target variable. Without one, a
                                // marker message is thrown, and the catch turns it into the result
                                // text.
                                if (item.pluginResultVariable == null)
                                {
                                    throw new Exception("Variable_Invailid_Setting");
                                }
                                csvResult = PluginResultToVariable(outFile, item.pluginResultVariable);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only these two marker messages replace Content. Any other exception
                        // leaves the result-code text set above.
                        if (ex.Message.Equals("Variable_Invailid_Setting") || ex.Message.Equals("NOT_DEFINED_VARIABLE"))
                        {
                            TestResult.Content = ex.Message;
                        }
                    }
                }

                // csvResult is non-empty only after LastLineToVariable ran.
                Logger.Info("Transaction Log - Plugin Run Result : {0} // {1}", outFile, csvResult);

                // With notification on, the custom message is resolved for variables. A blank
                // result falls back to "End Plugin : name , Result Code : n", which is sent to the
                // tray.
                if (item.pluginNotificationYn)      // event 설정 시
                {
                    tryLogMessage = GetUserVariableAppliedString(item.pluginNotificationMessage, false);
                    if (string.IsNullOrWhiteSpace(tryLogMessage))
                    {
                        tryLogMessage = string.Format("End Plugin : {0} , Result Code : {1}", pluginName, returnValue);
                    }
                    SendTrayMessage(tryLogMessage);
                }

                bool bResultActionIsDone = false;

                // The first handler whose resultCode equals the return code wins, because of the
                // break. When no handler matches, no branch action is set and bResultActionIsDone
                // stays false.
                if (item.pluginResultCodeHandlerList != null)
                {
                    Logger.Info("Plugin Result Code : {0}", returnValue);
                    foreach (PluginResultAction action in item.pluginResultCodeHandlerList)
                    {
                        if (returnValue == action.resultCode)
                        {
                            bResultActionIsDone = true;
                            Logger.Info("Plugin Result Code Handler: actionType({0}) / stepNum({1}) / actionValue({2}) ", action.actionType, action.stepNum, action.actionValue);
                            VerifyResultAction verifyResultAction = new VerifyResultAction();
                            // Code 0 fills the success side of the branch action. Any other code
                            // fills the fail side and also marks the step as failed.
                            if (returnValue == 0)
                            {
                                verifyResultAction.successActionType = action.actionType;
                                verifyResultAction.successActionValue = action.actionValue;
                                verifyResultAction.successStepNum = action.stepNum;
                            }
                            else
                            {
                                verifyResultAction.failActionType = action.actionType;
                                verifyResultAction.failActionValue = action.actionValue;
                                verifyResultAction.failStepNum = action.stepNum;
                                bFailOperation = true;
                                TestResult.Result = "failure";
                            }
                            runTran.SetBranchVerifyAction(verifyResultAction);
                            // Setting bResultActionIsDone above keeps the generic failure stop
                            // further down from running for a handled code.
                            break;
                        }
                    }
                }
                else
                {
                    // With no handler list at all, the transaction is told to continue, using
                    // success action value 0.
                    VerifyResultAction verifyResultAction = new VerifyResultAction();
                    verifyResultAction.successActionType = K_VerifyBranchKind.Continue.ToString();
                    verifyResultAction.successActionValue = 0;

                    runTran.SetBranchVerifyAction(verifyResultAction);
                }


                // The error file path uses GetPluginCountNumber(pluginName, false), the same way
                // the no-action outfile default does.
                string errorFilePath = GetPluginLogRootFolder + pluginName + string.Format("\\{0}\\errfile.log", GetPluginCountNumber(pluginName, false));
                if (File.Exists(errorFilePath))
                {
                    // Line breaks are removed, so the log becomes one line. For example "a\r\nb"
                    // becomes "ab". The variable is updated even when the text is empty.
                    string errorData = File.ReadAllText(errorFilePath).Replace("\n", "").Replace("\r", "");
                    UpdateSystemVariable(ConvertUserVariableText.K_SystemVariable.pluginReturnErrLog.ToString(), errorData);
                    if (!string.IsNullOrWhiteSpace(errorData))
                    {
                        // A non-blank error log takes the place of whatever result text was set
                        // earlier, including handler and marker messages.
                        TestResult.Content = errorData;
                    }
                }

                // An unhandled non-zero code fails the step and prepares a stop carrying the
                // current result text.
                if (returnValue != 0 && !bResultActionIsDone)
                {
                    bFailOperation = true;
                    TestResult.Result = "failure";
                    PrepareStopProcess(TestResult.Content);
                    // Inside a called function, the operation's order and type are appended to the
                    // call trace, and the failure flags and message are kept for the caller.
                    if (callFunctionCallList.Count > 0)
                    {
                        callFunctionCallList.Add(string.Format(" [Operation:{0}][{1}]", currItem.order, currItemType));
                        bPluginFailedInFunction = true;
                        bFailedProcessInFunction = true;
                        pluginErrorMessage = TestResult.Content;
                    }
                }
            }
            else
            {
                // An item without a plugin type fails with a fixed message and is stopped below.
                bError = true;
                strFailedItem = "Plugin Module is null";
            }

            if(bError)
            {
                PrepareStopProcess("Plugin - " + strFailedItem);
            }
            else
            {
                // This is set whenever the item has a plugin type and no early return was taken.
                UpdateSystemVariable(ConvertUserVariableText.K_SystemVariable.prevOperationResult.ToString(), "success");
            }

            // The return value only shows whether the item was a plugin item; a failed plugin run
            // is reported through bFailOperation, TestResult and the stop calls above.
            return !bError;

        }

        /// <summary>
        /// Loads a plugin CSV output into the variables of pluginGroupName. Any failure is written
        /// to bFailOperation and TestResult.Content and is not thrown. It uses the class's runTran,
        /// not a parameter.
        /// </summary>
        private void PluginResultFromCSV(string fileName, bool bColumnHeaderInclude, string pluginGroupName)
        {
            try
            {
                // Each CsvData holds one column: its name and its list of values, as
                // SetCsvVariable uses them.
                List<CsvData> readCsvData = runTran.TranCsvRead(fileName, bColumnHeaderInclude);

                //csv read Action
                if (readCsvData == null)
                {
                    // A null read counts as a failure of the step.
                    string strResult = string.Format("Csv Action Read Failed.  No value was read.");
                    Logger.Info(strResult);
                    bFailOperation = true;
                    TestResult.Content = strResult;
                    return;
                }
                // A header with no data rows clears every variable named by the header. The
                // group's columns then hold no values left over from an earlier result. The
                // non-short-circuit & has no effect here, since both sides are plain bools.
                if (readCsvData.Count == 0 & bColumnHeaderInclude)
                {
                    List<string> columns = runTran.TranCsvGetColumn(fileName);
                    if (columns != null && columns.Count > 0)
                    {
                        Logger.Info("PluginResultFromCSV Read Column Count : {0}, Data is zero, Set Clear Variable", columns.Count);
                        foreach(string columnName in columns)
                        {
                            string variableText = "{{" + pluginGroupName + "." + columnName + "}}";
                            Logger.Info("PluginResultFromCSV Clear Csv Variable : {0}",variableText);
                            userVariableManager.ClearUserVariable(pluginGroupName, columnName, variableText);
                        }
                        return;
                    }

                }
                else
                {
                    // This branch also takes zero rows without a header, and SetCsvVariable then
                    // does nothing for an empty list.
                    Logger.Info("PluginResultFromCSV Read Column Count : {0}", readCsvData.Count);
                    SetCsvVariable(readCsvData, pluginGroupName);
                }
            }
            catch (Exception e)
            {
                // Any exception from reading or storing marks the step failed and puts the
                // exception message in the result text.
                Logger.Info(string.Format("Plugin Module.. Read Csv Failed.  {0}",e.ToString()));
                bFailOperation = true;
                TestResult.Content = string.Format("Plugin Module Read Csv Failed. fire exception : {0}", e.Message);
            }
        }

        /// <summary>
        /// Copies the plugin output to destFileName, creating the destination folder first and
        /// overwriting an existing file. If us is given, the destination path, not the file's
        /// content, is stored in that variable.
        /// </summary>
        private void PluginResultToFile(string srcfileName, string destFileName, UserStructer us)
        {
            // A missing source file leaves both the destination and the variable untouched.
            if (!File.Exists(srcfileName)) return;
            FileInfo destfile = new FileInfo(destFileName);
            DirectoryInfo destDir = new DirectoryInfo(destfile.DirectoryName);
            if (!destDir.Exists) destDir.Create();
            FileInfo sourcefile = new FileInfo(srcfileName);
            sourcefile.CopyTo(destFileName, true);
            
            // Without a target variable, the copy is the only effect.
            if (us == null) return;
            userVariableManager.AddGroupData(us.GroupName, us.VariableName, false, destFileName, CheckVariableInVariableIndex(us.VariableText));
        }

        /// <summary>
        /// Stores the whole output file's text, minus one trailing line break, in the variable
        /// described by us, and returns that text. us must not be null; the caller checks this
        /// before calling.
        /// </summary>
        private string PluginResultToVariable(string fileName, UserStructer us)
        {
            // plugin_return_csv 는 마지막 Enter를 제거 필요
            string csventity = File.ReadAllText(fileName);

            // Only one trailing break is removed. For example "a,b\r\nc,d\r\n" becomes
            // "a,b\r\nc,d".
            if (csventity.EndsWith("\r\n"))
            {
                var index = csventity.LastIndexOf("\r\n");
                csventity = csventity.Substring(0, index);
            }
            else if (csventity.EndsWith("\r"))
            {
                var index = csventity.LastIndexOf("\r");
                csventity = csventity.Substring(0, index);
            }
            else if (csventity.EndsWith("\n"))
            {
                var index = csventity.LastIndexOf("\n");
                csventity = csventity.Substring(0, index);
            }
            // Remaining carriage returns are removed, so the example above ends as "a,b\nc,d".
            csventity = csventity.Replace("\r", "");


            userVariableManager.AddGroupData(us.GroupName, us.VariableName, false, csventity, CheckVariableInVariableIndex(us.VariableText));

            return csventity;
        }

        /// <summary>
        /// Defines the group with one variable per CSV column, then stores each column's list of
        /// values. An empty list does nothing.
        /// </summary>
        private void SetCsvVariable(List<CsvData> readCsvData, string groupName)
        {
            if (readCsvData.Count > 0)
            {
                // Both arrays are indexed like readCsvData, and every column is flagged true.
                string[] columnNames = new string[readCsvData.Count];
                bool[] columnCheck = new bool[readCsvData.Count];
                for (int csvCount = 0; csvCount < readCsvData.Count; csvCount++)
                {
                    columnNames[csvCount] = readCsvData[csvCount].columnName;
                    columnCheck[csvCount] = true;                }
                // The group must be defined before SetVariableValue writes its columns below.
                userVariableManager.defineGroup(groupName, columnNames, columnCheck);

                Logger.Info("Plugin Output  Csv Read Value ---------");
                foreach (CsvData csv in readCsvData)
                {
                    Logger.Info("Column Name : {0} , Count : {1}", csv.columnName, csv.element.Count);
                    // Each column is stored separately. An exception on one column is logged, and
                    // the rest are still stored.
                    try
                    {
                        string variableText = "{{" + string.Format("{0}.{1}", groupName, csv.columnName) + "}}";
                        SetVariableValue(groupName, csv.columnName, true, csv.element, variableText, true);
                    }
                    catch (Exception e)
                    {
                        Logger.Info("Plugin Output CSV SetVariableValue Run Exception : {0}", e.ToString());
                    }
                }
                Logger.Info("------------------------");
            }
        }

        /// <summary>
        /// Clears values kept from the previous step: the global text, the read text data and the
        /// verification state.
        /// </summary>
        private void BeforeRunStepInit()
        {
            globalTextValue = string.Empty;
            ReadTextData.DeleteReadTextData();
            VerifyManager.InitValue();
        }

        /// <summary>
        /// Trims the name and removes a trailing lower-case ".exe". For example " notepad.exe "
        /// becomes "notepad". "APP.EXE" keeps its extension because EndsWith is case-sensitive.
        /// Null or blank input is returned unchanged.
        /// </summary>
        private string TrimExtension(string procName)
        {
            if (string.IsNullOrWhiteSpace(procName))
            {
                return procName;
            }

            var ext = ".exe";
            procName = procName.Trim();
            if (procName.EndsWith(ext))
            {
                procName = procName.Remove(procName.Length - ext.Length);
            }
            return procName;
        }

        private string BrowserProcessName { get; set; }

        /// <summary>
        /// Maps the browser type to a process name without ".exe". Any type not listed, including
        /// an unknown one, maps to "iexplore".
        /// </summary>
        private void SetBrowserProcessName(string browserType)
        {
            switch (browserType)
            {
                case UserProfileDataExtends.ConvertUserProfileData.K_BrowserType.chrome:
                    BrowserProcessName = "chrome";
                    break;
                case UserProfileDataExtends.ConvertUserProfileData.K_BrowserType.embedie:
                    BrowserProcessName = "MirelorRPAUxRobotAgent.V3";
                    break;
                case "edge":
                    BrowserProcessName = "msedge";
                    break;
                default:
                    BrowserProcessName = "iexplore";
                    break;
            }            

        }

        /// <summary>
        /// Resolves {{...}} variables in origin through ConvertUserVariableText. Some placeholders
        /// first trigger SaveVariableInfo, so the referenced variable dumps exist before
        /// substitution. Null or empty input returns "" without touching any state.
        /// </summary>
        private string GetUserVariableAppliedString(string origin, bool bPassword = false)
        {
            if (string.IsNullOrEmpty(origin))
            {
                return "";
            }

            //rp.index 변수에 대해서 값을 확인한다
            if (origin.Contains("{{rp.index}}"))
            {
                // By default the outer repeat's state is used. Inside a function, and when not on
                // the current process step, the function's own repeat state is looked up by the
                // current step's index.
                bool bUsedIndex = bRepeatUseIndex;
                int getRrepeatUseIndexCurrent = repeatUseIndexCurrent;

                if (useFunctionCounter > 0 && !IsCurrentProcessStep)
                {
                    ScenarioRunInfo functionRunInfo = functionRunInfoDict[currStep.index];
                    bUsedIndex = functionRunInfo.bRepeatUseIndex;
                    getRrepeatUseIndexCurrent = functionRunInfo.repeatUseIndexCurrent;
                }

                if (bUsedIndex)
                {
                    Logger.Info("Repeat {{rp.index}} value was used. : ({0})", getRrepeatUseIndexCurrent.ToString());
                    // For example, with index 3, "row{{rp.index}}.csv" becomes "row3.csv". When
                    // the index is not in use, it becomes "row.csv".
                    origin = origin.Replace("{{rp.index}}", getRrepeatUseIndexCurrent.ToString());
                }
                else
                {
                    origin = origin.Replace("{{rp.index}}", "");
                    Logger.Info("Repeat 'Use Index' is not in use remove index String!! ");
                }
            }

            // This placeholder makes SaveVariableInfo(false, "") run before substitution.
            if (origin.Contains("{{Global." + ConvertUserVariableText.K_SystemVariable.allUserVarJsonPath.ToString() + "}}"))
            {
                SaveVariableInfo(false, "");
            }

            if (origin.Contains(checkGroupByString))
            {
                int lastindex = origin.Length - 1;
                List<string> foundVariables = new List<string>();

                // Collects each distinct group name that appears after checkGroupByString, so that
                // each group is saved once even when it is referenced several times.
                while (true)
                {
                    lastindex = origin.LastIndexOf(checkGroupByString, lastindex);
                    if (lastindex < 0)
                    {
                        break;
                    }

                    int endStringIndex = origin.IndexOf("}}", lastindex);

                    string fullVarName = origin.Substring(lastindex, endStringIndex - lastindex + 2);
                    string existVar = fullVarName.Substring(checkGroupByString.Length, fullVarName.Length - checkGroupByString.Length - 3);
                    if (!foundVariables.Contains(existVar))
                    {
                        foundVariables.Add(existVar);
                    }
                }

                foreach (string existVar in foundVariables)
                {
                    // Global is skipped in the per-group save; the allGlobalVarJsonPath check
                    // below is what calls SaveVariableInfo(true, "").
                    if (existVar.Equals("Global"))
                    {
                        continue;
                    }

                    SaveVariableInfo(false, existVar);
                }

            }
            if (origin.Contains("{{Global." + ConvertUserVariableText.K_SystemVariable.allGlobalVarJsonPath.ToString() + "}}"))
            {
                SaveVariableInfo(true, "");
            }

            var appliedStr = "";
            try
            {
                ConvertUserVariableText userVariable = new ConvertUserVariableText();
                // The password flag and scenario.hashKey are passed to the converter along with
                // the variable manager and index.
                appliedStr = userVariable.GetUserVariablesAppliedText(origin, userVariableManager, userVariableIndex, scenario.hashKey, bPassword);
            }
            catch (Exception e)
            {
                Logger.Info("GetUserVariableAppliedString Exception : {0} / {1}", origin, e.Message);
                // On any conversion error the caller receives the literal text "Undefined
                // variable", and that text is then used as the value, for example as a plugin
                // argument.
                appliedStr = "Undefined variable";
            }


            return appliedStr;
        }



        /// <summary>
        /// Prepares the machine before a browser opens by setting the two BHO registry switches,
        /// the Internet Explorer zoom value and, for Chrome, the crash-state cleanup.
        /// </summary>
        private void OpenBrowserInitProcess()
        {
            MirelorRegistry.EnableMirelorEditorBHO(false);
            MirelorRegistry.EnableMirelorProbeBHO(true);

            // The value 100 * 1000 = 100000 is written as a DWORD named ZoomFactor under the
            // current user's Internet Explorer Zoom key. CreateSubKey creates the key if it is
            // missing.
            int zoomLevel = 100 * 1000;
            string zoomKey = @"Software\Microsoft\Internet Explorer\Zoom";

            RegistryKey zoomRegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(zoomKey);
            zoomRegKey.SetValue("ZoomFactor", zoomLevel, RegistryValueKind.DWord);
            // The browser type is lower-cased before it is compared with the chrome constant.
            if (GetBrowserType.ToLower() == UserProfileDataExtends.ConvertUserProfileData.K_BrowserType.chrome) // chromedriver일 경우에
            {
                ChromeCrashedClear();
            }
        }

        /// <summary>
        /// Rewrites the default Chrome profile's Preferences so that an exit_type of "Crashed"
        /// reads "Normal". It does this only when no chrome process is found, so the file is never
        /// edited while Chrome is running.
        /// </summary>
        private void ChromeCrashedClear()
        {
            Process[] chromes = Process.GetProcessesByName("chrome");
            if (chromes != null && chromes.Length > 0)
            {
                return;
            }
            string prefFileName = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\AppData\\Local\\Google\\Chrome\\User Data\\Default\\Preferences";

            try
            {
                if (File.Exists(prefFileName))
                {
                    string strFileContents = File.ReadAllText(prefFileName);
                    // Only this exact text, with no spaces around the colon, is replaced. The rest
                    // of the file is written back unchanged.
                    strFileContents = strFileContents.Replace("\"exit_type\":\"Crashed\"", "\"exit_type\":\"Normal\"");

                    File.WriteAllText(prefFileName, strFileContents);
                }
            }
            catch (Exception ex)
            {
                // A read or write error is only logged, so opening the browser goes ahead.
                Logger.Info("ChromeCrashedClear Exception : {0}", ex.Message);
            }

        }


        /// <summary>
        /// Reads clipboard text, retrying by recursion after each exception. For example maxRetry 3
        /// allows three attempts. The fourth call, with 0, throws GetClipboardText_Failed, which
        /// leaves through the outer catch blocks to the caller. A starting value below 1 throws
        /// without reading.
        /// </summary>
        private string GetClipboardTextRetry(int maxRetry)
        {
            if (maxRetry < 1)
            {
                throw new Exception("GetClipboardText_Failed");
            }
            string strMessage = "";

            try
            {
                strMessage = Clipboard.GetText();
            }
            catch (Exception ex)
            {
                Logger.Info("SetVariable get Clipboard Exception!! remains retry count:{0} , {1}", maxRetry, ex.Message);
                strMessage = GetClipboardTextRetry(maxRetry - 1);
            }
            return strMessage;
        }

        private void CallFunctionProc(CallFunction functionInfo)
        {
            ScenarioEditorInfo.ScenarioStep callFunction = GetFunction(functionInfo.functionIndex);
        }

        /// <summary>
        /// Turns a function's index into its position in the sorted functionList through
        /// dicFunctionNum, so InitializeFunction must have run first.
        /// </summary>
        private ScenarioEditorInfo.ScenarioStep GetFunction(int index)
        {
            return scenario.functionList[dicFunctionNum[index]];
        }

        /// <summary>
        /// Sorts functionList with OrderScenarioStep, then maps each function's index to its
        /// position after sorting. For example, if the function with index 7 sorts first,
        /// dicFunctionNum[7] = 0. Changing the list's order afterwards would make GetFunction
        /// return the wrong step.
        /// </summary>
        private void InitializeFunction()
        {
            scenario.functionList.Sort(new ScenarioEditorInfo.OrderScenarioStep());
            int i = 0;
            foreach (ScenarioEditorInfo.ScenarioStep scenarioStep in scenario.functionList)
            {
                dicFunctionNum.Add(scenarioStep.index, i);

                Logger.Info("Add function Info check - function name : {0}, function.index : {1}, function.order(i) : {2}", scenarioStep.name, scenarioStep.index, i);
                ++i;
            }
        }

    }
}
