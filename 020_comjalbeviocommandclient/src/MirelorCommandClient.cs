/*
 * Connects to a Socket.IO server and listens on two shared channels plus one channel for the given
 * pam key and one for the user. Incoming "command" messages become local actions: launching the
 * robot agent executable through cmd, queueing an on-demand scenario with a manager service, or
 * asking a running agent window to stop. Each message goes from onMessageFromWeb through an
 * optional busy check to doCommand, which picks a handler by command name, and sendResponseMessage
 * sends the result back on the message's src_channel. Process checks count only processes of the
 * current Windows user. The socket is a static field shared by all instances, so
 * startSocketIOService must run before any send or stop call.
 */
using net.beltero.bsl.utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quobject.SocketIoClientDotNet.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using SocketIOClilent.MessageStructure;

namespace com.jalbevio.command_client
{
    public class MirelorCommandClient
    {
        /// <summary>
        /// Endpoint used by startSocketIOService. The constructor replaces it unless passed null,
        /// and a value starting with "https" also changes the process-wide TLS settings.
        /// </summary>
        public string webSocketUrl = "https://api.rpa-command.example/";        
        /// <summary>
        /// Channels that get a handler when the service starts. The constructor adds "pam:" plus
        /// the pam key and "user:" plus the user id to the two shared ones, so key "K1" and user
        /// "u7" give four entries. Entries added after startSocketIOService has run are not
        /// subscribed.
        /// </summary>
        public List<string> socketMyChannel = new List<string> { "pam:_mirelor_common", "user:_mirelor_all" };
        /// <summary>
        /// Static, so every instance reads and writes the same socket. Starting the service on a
        /// second instance replaces the socket that the first instance sends and stops through.
        /// </summary>
        private static Socket socket;
        private string userId;
        private string pamKey;

        /// <summary>
        /// Process name without extension, as Process.GetProcessesByName expects it; ".exe" is
        /// appended where the file is checked and launched.
        /// </summary>
        private const string pamAgentFileName = "MirelorRPAUxRobotAgent.V3";
        /// <summary>
        /// Process name checked by IsExecuteScenarioRun before most commands are run.
        /// </summary>
        private const string excuteScenarioFileName = "MirelorExecuteScenarioManager";
        
        /// <summary>
        /// Queue position passed to the manager service. Its ToString() text, "ADD" or "APPEND", is
        /// what SetOndemandScenarioQueue sends, so renaming a member changes the value sent.
        /// </summary>
        public enum QueueInsertType
        {
            ADD = 0,
            APPEND = 1
        }

        /// <summary>
        /// A null url keeps the field default. userId and pamKey are stored for error responses,
        /// where response_source becomes "userId/pamKey". A null id or key adds a channel that ends
        /// right after the colon, because string concatenation treats null as empty.
        /// </summary>
        public MirelorCommandClient(string userId, string pamKey, string webSocketUrl = "https://api.rpa-command.example/")
        {
            if (webSocketUrl != null)
            {
                this.webSocketUrl = webSocketUrl;
            }

            this.userId = userId;
            this.pamKey = pamKey;
            socketMyChannel.Add("pam:" + pamKey);
            socketMyChannel.Add("user:" + userId);            
        }

        /// <summary>
        /// Builds the socket with auto-connect and reconnection on, then registers onMessageFromWeb
        /// for each channel in socketMyChannel. Failures are only logged and leave socket unset or
        /// as it was before, so a later sendMessage would then throw.
        /// </summary>
        public void startSocketIOService()
        {
            try
            {
                Logger.Info("Start Socket IO Service : {0}", webSocketUrl);

                Quobject.SocketIoClientDotNet.Client.IO.Options socketOpt = new Quobject.SocketIoClientDotNet.Client.IO.Options();
                socketOpt.AutoConnect = true;
                socketOpt.Reconnection = true;
                
                // Only https urls change the TLS settings; plain http urls leave
                // ServicePointManager untouched.
                if (webSocketUrl.StartsWith("https"))
                {
                    //For Https connection, Setting security protocols.
                    SetEnabledSSLSecureChannel();
                }

                socket = Quobject.SocketIoClientDotNet.Client.IO.Socket(webSocketUrl, socketOpt);
                // ToArray iterates over a copy, so a change to the public list during registration
                // does not break this loop.
                foreach (var subscribeChannel in socketMyChannel.ToArray())
                {
                    socket.On(subscribeChannel, onMessageFromWeb);
                }
            }
            catch (Exception ex)
            {
                Logger.Info("startSocketIOService  Exception!!! : {0}", ex.ToString());
            }
        }
        

        /// <summary>
        /// Sets static ServicePointManager values. These apply to every connection made through
        /// ServicePointManager in the whole process, not only to this socket.
        /// </summary>
        public void SetEnabledSSLSecureChannel()
        {
            ServicePointManager.Expect100Continue = true;

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                                                 | SecurityProtocolType.Tls11
                                                 | SecurityProtocolType.Tls12;
            
        }

        /// <summary>
        /// Disconnect is called before Close. If the service never started, the socket is null and
        /// the resulting exception is only logged.
        /// </summary>
        public void stopSocketIOService()
        {
            try
            {
                socket.Disconnect();
                socket.Close();
            }
            catch (Exception ex)
            {
                Logger.Info("stopSocketIOService exception : {0}", ex.Message);
            }
        }

        /// <summary>
        /// Expects a JSON array whose first item is the source channel string and whose second item
        /// is the message object. Only messages of type "command" are handled; anything else is
        /// dropped without a reply. Any exception while parsing or handling, such as a payload that
        /// is not an array, is logged and no reply is sent.
        /// </summary>
        private void onMessageFromWeb(object data)
        {
            try
            {
                JArray array = data as JArray;
                string src_channel = (string)array[0];
                MirelorSocketIOMessage Data = ((JObject)array[1]).ToObject<MirelorSocketIOMessage>();

                System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();

                Logger.Info("SocketIO - receive Data : {0}", data);

                stopWatch.Start();

                if (Data.type == "command")
                {
                    //pam 상태 체크
                    int runProcessId = -1;
                    // Stop, Add, Append, StopAndAdd, and RunScenarioByAPI carrying api_call_info
                    // skip this busy check. Every other command is refused with 503 while the
                    // agent or the execute-scenario process runs for this user. For
                    // RunScenarioByAPI, a null parameter makes the dynamic member access throw,
                    // which ends in the catch below.
                    if (!(Data.command.name.ToLower() == MirelorSocketIOCommandName.Stop.ToString().ToLower()
                        || Data.command.name.ToLower() == MirelorSocketIOCommandName.Add.ToString().ToLower()
                        || Data.command.name.ToLower() == MirelorSocketIOCommandName.Append.ToString().ToLower()
                        || Data.command.name.ToLower() == MirelorSocketIOCommandName.StopAndAdd.ToString().ToLower()
                        || (Data.command.name.ToLower() == "RunScenarioByAPI".ToLower() ? ((Data.command.parameter as dynamic).api_call_info != null ? true : false) : false)))
                    {
                        // The agent is checked first, so it is reported even when the
                        // execute-scenario process also runs. Both replies are identical apart
                        // from the log line.
                        if (IsPamRun(out runProcessId))
                        {
                            Logger.Info("Pam Run Failed. There is a running PAM. : pid({0})", runProcessId);

                            MirelorSocketIOCommandResponse responseData = new MirelorSocketIOCommandResponse();
                            responseData.status = 503;
                            responseData.response_source = "0";
                            responseData.data = new KeyValuePair<string, string>("result", "failure");

                            sendResponseMessage(Data, responseData);

                            return;
                        }

                        if (IsExecuteScenarioRun(out runProcessId))
                        {
                            Logger.Info("Pam Run Failed. There is a running Execute Scenario. : pid({0})", runProcessId);

                            MirelorSocketIOCommandResponse responseData = new MirelorSocketIOCommandResponse();
                            responseData.status = 503;
                            responseData.response_source = "0";
                            responseData.data = new KeyValuePair<string, string>("result", "failure");

                            sendResponseMessage(Data, responseData);

                            return;
                        }
                    }
                    
                    
                    // doCommand catches its own errors and returns a response on every path, so a
                    // reply is sent from here.
                    MirelorSocketIOCommandResponse responseMessage = doCommand(Data);

                    // sendResponseMessage alters Data in place, turning its type into
                    // "command:response" and dropping the parameter, so Data is not reused after
                    // this call.
                    sendResponseMessage(Data, responseMessage);

                    stopWatch.Stop();

                    // The measured time covers the busy checks, the command and emitting the
                    // reply, but not parsing the payload.
                    Logger.Info("Response Time Elapsed : {0} ms", stopWatch.ElapsedMilliseconds);
                }
            }
            catch (Exception ex)
            {
                Logger.Info("onMessageFromWeb Exception : {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Tries handlers in a fixed order: a command name found as a key in the CommandDef
        /// resources, then RunScenarioByAPI with api_call_info, then Stop, then Add, StopAndAdd or
        /// Append. Any other name gets 404. The status starts at 200 with response_source "0". The
        /// final catch turns any unhandled error into 500, with the exception message as data and
        /// response_source set to "userId/pamKey".
        /// </summary>
        private MirelorSocketIOCommandResponse doCommand(MirelorSocketIOMessage commandMessage)
        {
            MirelorSocketIOCommand command = commandMessage.command;
            MirelorSocketIOCommandResponse responseData = new MirelorSocketIOCommandResponse();

            responseData.data = null;
            responseData.response_source = "0";
            responseData.status = 200;

            try
            {

                // The key match is an exact, case-sensitive comparison, unlike the lower-cased
                // checks further down, and the first matching entry wins. The entry's value is a
                // format string whose placeholders are filled from the arguments.
                foreach (System.Collections.DictionaryEntry kv in CommandDef.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true))
                {
                    if ((string)kv.Key == command.name)
                    {
                        List<string> arguments = new List<string>();

                        try
                        {
                            // A missing parameter or arguments list is only logged here and leaves
                            // the list empty. A format string with placeholders then fails inside
                            // String.Format and reaches the outer catch as a 500.
                            foreach (object arg in command.parameter.arguments)
                            {
                                arguments.Add(arg.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Info("MirelorSocketIOCommandResponse doCommand Exception : {0}", ex);
                        }


                        // startCommand returns only 200 or 500, so one of the two branches below
                        // always sets data.
                        responseData.status = startCommand(5000, (string)kv.Value, arguments.ToArray());

                        if (responseData.status == 200)
                        {
                            responseData.data = new KeyValuePair<string, string>("result", "success");
                        }
                        else if (responseData.status == 500)
                        {
                            responseData.data = new KeyValuePair<string, string>("result", "failure");
                        }

                        Logger.Info("Receive Remote Command : {0} / Result : {1}", command.name, responseData.status);

                        return responseData;
                    }
                }


                #region OpenAPI Run

                // The ternary keeps the dynamic api_call_info lookup from running for any other
                // command name.
                if (command.name.ToLower() == "RunScenarioByAPI".ToLower() 
                    ? (command.parameter as dynamic).api_call_info != null 
                    : false)
                {
                    bool isQueueSucrico = false;
                    
                    try
                    {
                        //json 내용 전체 파일로 생성하고 그 파일 경로를 pam에 전달.
                        string argumentString = JsonConvert.SerializeObject(commandMessage).Replace("\r\n", "");
                        // Each request gets its own file name from a new GUID. The path is formed
                        // by plain concatenation, so APP_DATA_BASE_DIR must already end with a
                        // separator.
                        string paramFileName = UserEnvironment.APP_DATA_BASE_DIR + string.Format("OndemandInfo_{0}", Guid.NewGuid().ToString());
                        string paramContent = "";

                        Logger.Info("OpenAPi Param Check : {0}", argumentString);

                        try
                        {
                            File.WriteAllText(paramFileName, argumentString);
                            paramContent = paramFileName;
                        }
                        catch (Exception ex)
                        {
                            paramContent = argumentString;
                            Logger.Info("OpenApi parameter file create Failed : {0}", ex.Message);
                        }

                        // The key is the first 16 characters of a SHA-256 hash string of a fixed
                        // text. The same encrypted value is used for both the queue route and the
                        // command-line route.
                        AES256Util aesUtil = new AES256Util(AESUtil.GetSHA256HashString("<API_CALL_KEY>").Substring(0, 16));

                        string apiOption = "";
                        // apiOption stays empty when task_option is absent, which skips queueing
                        // and goes straight to launching the agent below.
                        if ((command.parameter as dynamic).api_call_info.task_option != null)
                        {
                            apiOption = (command.parameter as dynamic).api_call_info.task_option;

                            Logger.Info("OpenAPi Task Option : {0}", apiOption);

                            // Only these three options queue the request. Any other option value
                            // falls through to the launch route, where only StopAndAdd has extra
                            // meaning.
                            if (apiOption.ToLower() == MirelorSocketIOCommandName.Add.ToString().ToLower()
                                || apiOption.ToLower() == MirelorSocketIOCommandName.StopAndAdd.ToString().ToLower()
                                || apiOption.ToLower() == MirelorSocketIOCommandName.Append.ToString().ToLower())
                            {
                                List<string> arguments = new List<string>();

                                foreach (object arg in command.parameter.arguments)
                                {
                                    arguments.Add(arg.ToString());
                                }

                                // Matching ignores case, so "Append" and "APPEND" both give
                                // APPEND, while Add and StopAndAdd both give ADD. Example:
                                // task_option "StopAndAdd" with arguments [1234] queues site 1234
                                // as ADD and then stops the running scenario.
                                QueueInsertType insertType = (apiOption.ToLower().Equals("append")) ? QueueInsertType.APPEND : QueueInsertType.ADD;

                                // arguments[0] must parse as an int; a missing or non-numeric
                                // first argument throws, and the catch below returns 500. The
                                // queue call returns false only when the manager process is not
                                // running for this user.
                                isQueueSucrico = SetOndemandScenarioQueue(int.Parse(arguments[0].ToString()), "openapi", insertType, aesUtil.AESEncrypt256(paramContent));

                                if (isQueueSucrico)
                                {
                                    // The running scenario is stopped only after the request is in
                                    // the queue.
                                    if (apiOption.ToLower() == MirelorSocketIOCommandName.StopAndAdd.ToString().ToLower())
                                    {
                                        StopScenario();
                                    }

                                    responseData.status = 200;
                                    responseData.data = new KeyValuePair<string, string>("result", "success");
                                }
                            }
                        }

                        // Reached when no task option was given, the option was not a queue
                        // option, or the manager was not running.
                        if (!isQueueSucrico)
                        {
                            //pam 인자로 전달.

                            //기존에 실행중인 pam 을 종료 실행 옵션일 경우 
                            if (apiOption.ToLower() == MirelorSocketIOCommandName.StopAndAdd.ToString().ToLower())
                            {
                                // After the stop message is sent, this waits up to 10 seconds for
                                // the first agent process of this user that still has threads,
                                // before the new launch. Only one process is waited for.
                                StopScenario();

                                Process[] processes = Process.GetProcessesByName(pamAgentFileName);
                                if (processes != null && processes.Length > 0)
                                {
                                    foreach (Process p in processes)
                                    {
                                        if (ProcessManager.GetProcessUserName(p) == Environment.UserName && p.Threads.Count > 0)
                                        {
                                            p.WaitForExit(10 * 1000);
                                            break;
                                        }
                                    }
                                }
                            }

                            //실행
                            string argumentsString = pamAgentFileName + ".exe shortcutapi " + aesUtil.AESEncrypt256(paramContent);
                            // The encrypted value follows the shortcutapi keyword on the cmd line.
                            // No busy check is made on this route, here or in onMessageFromWeb.
                            responseData.status = startCommand(5000, argumentsString);
                            if (responseData.status == 200)
                            {
                                responseData.data = new KeyValuePair<string, string>("result", "success");
                            }
                            else if (responseData.status == 500)
                            {
                                responseData.data = new KeyValuePair<string, string>("result", "failure");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // response_source identifies this client on errors, while normal replies
                        // keep "0".
                        responseData.status = 500;
                        responseData.data = new KeyValuePair<string, string>("result", ex.Message);
                        responseData.response_source = this.userId + "/" + this.pamKey;

                        Logger.Info("Receive Remote Command error, {0}", ex.ToString());
                    }

                    Logger.Info("Receive Remote Command : {0}", command.name);

                    return responseData;
                }

                #endregion

                // Stop returns 200 even when no agent is running or its window is not found,
                // because StopScenario only logs those cases.
                if (command.name.ToLower() == MirelorSocketIOCommandName.Stop.ToString().ToLower())
                {
                    try
                    {
                        StopScenario();

                        responseData.status = 200;
                        responseData.data = new KeyValuePair<string, string>("result", "success");
                    }
                    catch (Exception ex)
                    {
                        responseData.status = 500;
                        responseData.data = new KeyValuePair<string, string>("result", ex.Message);
                        responseData.response_source = this.userId + "/" + this.pamKey;

                        Logger.Info("Receive Remote Command error, {0}", ex.ToString());
                    }
                    Logger.Info("Receive Remote Command : {0}", command.name);

                    return responseData;
                }

                // Direct on-demand route. arguments[0] is the site code, which is queued as
                // "ondemand" with no extra info when the manager runs, or else launched straight
                // through the agent.
                if (command.name.ToLower() == MirelorSocketIOCommandName.Add.ToString().ToLower()
                    || command.name.ToLower() == MirelorSocketIOCommandName.StopAndAdd.ToString().ToLower()
                    || command.name.ToLower() == MirelorSocketIOCommandName.Append.ToString().ToLower())
                {
                    try
                    {
                        List<string> arguments = new List<string>();

                        foreach (object arg in command.parameter.arguments)
                        {
                            arguments.Add(arg.ToString());
                        }

                        // Append maps to APPEND; Add and StopAndAdd both map to ADD.
                        QueueInsertType insertType = (command.name.ToLower() == MirelorSocketIOCommandName.Append.ToString().ToLower()) ? 
                            QueueInsertType.APPEND : QueueInsertType.ADD;

                        //arguments[0] : Sitecode 
                        if (SetOndemandScenarioQueue(int.Parse(arguments[0].ToString()), "ondemand", insertType))
                        {
                            //동작중인 ondemand 시나리오가 종료되고, 요청된 ondemand 시나리오가 수행될 수 있도록 현재 수행되는 시나리오 종료
                            if (command.name.ToLower() == MirelorSocketIOCommandName.StopAndAdd.ToString().ToLower())
                            {
                                // The current scenario is stopped only after the queue call has
                                // returned true.
                                StopScenario();
                            }

                            responseData.status = 200;

                            responseData.data = new KeyValuePair<string, string>("result", "success");
                        }
                        else
                        {
                            if (command.name.ToLower() == MirelorSocketIOCommandName.StopAndAdd.ToString().ToLower())
                            {
                                // Without the manager, StopAndAdd stops the current scenario and
                                // waits up to 10 seconds for one agent process to exit, so the
                                // busy check below can pass. If the agent is still alive after
                                // that, the request gets 503.
                                StopScenario();

                                Process[] processes = Process.GetProcessesByName(pamAgentFileName);
                                if (processes != null && processes.Length > 0)
                                {
                                    foreach (Process p in processes)
                                    {
                                        if (ProcessManager.GetProcessUserName(p) == Environment.UserName && p.Threads.Count > 0)
                                        {
                                            p.WaitForExit(10 * 1000);
                                            break;
                                        }
                                    }
                                }
                            }


                            // Plain Add or Append while an agent is running, or any request while
                            // the execute-scenario process runs, ends in 503 instead of a launch.
                            int runProcessId = -1;
                            if (IsPamRun(out runProcessId))
                            {
                                Logger.Info("Pam Run Failed. There is a running PAM. : pid({0})", runProcessId);

                                responseData.status = 503;
                                responseData.response_source = "0";
                                responseData.data = new KeyValuePair<string, string>("result", "failure");
                            }
                            else if (IsExecuteScenarioRun(out runProcessId))
                            {
                                Logger.Info("Pam Run Failed. There is a running Execute Scenario. : pid({0})", runProcessId);

                                responseData.status = 503;
                                responseData.response_source = "0";
                                responseData.data = new KeyValuePair<string, string>("result", "failure");
                            }
                            else
                            {
                                // Example: site code "1234" gives "MirelorRPAUxRobotAgent.V3.exe
                                // shortcut 1234" after cmd /c, run in the Win folder.
                                string argumentsString = pamAgentFileName + ".exe shortcut " + arguments[0].ToString();

                                responseData.status = startCommand(5000, argumentsString);

                                // Unlike the other routes, any non-200 status here is reported as
                                // failure.
                                responseData.data = new KeyValuePair<string, string>("result", responseData.status == 200 ? "success" : "failure");
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        responseData.status = 500;
                        responseData.data = new KeyValuePair<string, string>("result", ex.Message);
                        responseData.response_source = this.userId + "/" + this.pamKey;

                        Logger.Info("Receive Remote Command error, {0}", ex.ToString());
                    }

                    Logger.Info("Receive Remote Command : {0}", command.name);

                    return responseData;
                }
                //Unsupported Command.
                else
                {
                    // Unknown names keep data null and response_source "0".
                    responseData.status = 404;
                }
            }
            catch (Exception ex)
            {
                responseData.status = 500;                
                responseData.data = new KeyValuePair<string, string>("result", ex.Message);
                responseData.response_source = this.userId + "/" + this.pamKey;
            }


            return responseData;
        }

        /// <summary>
        /// Runs cmd /c with the format string filled from argumentsData, in the Win subfolder of
        /// WEBSITEMONITOR_BASE_FOLDER. It returns 200 once cmd has started and its id can be read.
        /// It does not wait for the command to finish, so 200 reports a launch, not the outcome. It
        /// returns 500 when the agent executable is missing from that folder, an argument is
        /// rejected or the process id cannot be read.
        /// </summary>
        private int startCommand(int timeout, string argumentsFormat, params string[] argumentsData)
        {
            System.Diagnostics.ProcessStartInfo procInfo = new System.Diagnostics.ProcessStartInfo();
            procInfo.UseShellExecute = false;

            procInfo.FileName = "cmd";            
            // String.Format runs before any check, so a placeholder without a matching argument
            // throws FormatException to the caller instead of returning 500.
            procInfo.Arguments = "/c " + String.Format(argumentsFormat, argumentsData);
            procInfo.CreateNoWindow = true;
            procInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // Backslashes are replaced with the platform separator, which leaves the path
            // unchanged on Windows.
            procInfo.WorkingDirectory = (UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\").Replace('\\', System.IO.Path.DirectorySeparatorChar);

            //there is no Pam Agent file
            if (!IsExistFile(procInfo.WorkingDirectory + pamAgentFileName + ".exe"))
            {
                Logger.Info("startCommand Failed PamAgent file is None.");
                return 500;
            }

            //reject arguments that could inject shell commands
            if (argumentsData != null)
            {
                // Arguments containing cmd operators, quotes, percent signs or line breaks are
                // refused, and a null entry is allowed. Example: "1234" passes, while "1234&x"
                // returns 500.
                foreach (string arg in argumentsData)
                {
                    if (arg != null && arg.IndexOfAny(new char[] { '&', '|', '<', '>', '^', '"', '%', '\r', '\n' }) >= 0)
                    {
                        Logger.Info("startCommand Failed Invalid argument.");
                        return 500;
                    }
                }
            }

            // The using block only disposes the Process object; the started cmd keeps running. A
            // failure of Process.Start itself is not caught here and reaches the caller.
            using (System.Diagnostics.Process runProc = System.Diagnostics.Process.Start(procInfo))
            {
                int runProcessId = -100;
                try
                {
                    // Reading Id throws when the object has no associated process; this is turned
                    // into 500 here.
                    runProcessId = runProc.Id;

                    Logger.Info("runProc id Check : {0}", runProc.Id);
                }
                catch (Exception ex)
                {
                    Logger.Info("startCommand exception : {0} / {1}", runProcessId, ex.Message);

                    return 500;
                }
            }

            return 200;
        }

        /// <summary>
        /// Takes a complete command string, already built by the caller, and appends it after /c
        /// unchanged. It uses the same folder and executable check as the other overload, and
        /// Process.Start failures reach the caller.
        /// </summary>
        private int startCommand(int timeout, string argumentString)
        {
            System.Diagnostics.ProcessStartInfo procInfo = new System.Diagnostics.ProcessStartInfo();
            procInfo.UseShellExecute = false;

            procInfo.FileName = "cmd";
            procInfo.Arguments = "/c " + argumentString;
            procInfo.CreateNoWindow = true;
            procInfo.WindowStyle = ProcessWindowStyle.Hidden;

            procInfo.WorkingDirectory = (UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            

            //there is no Pam Agent file
            if (!IsExistFile(procInfo.WorkingDirectory + pamAgentFileName + ".exe"))
            {
                Logger.Info("startCommand Failed PamAgent file is None.");
                return 500;
            }

            using (System.Diagnostics.Process runProc = System.Diagnostics.Process.Start(procInfo))
            {
                Logger.Info("Run Process Id Check : {0}", runProc.Id);

                if (runProc.Id < 1)
                {
                    return 500;
                }
            }

            return 200;
        }

        /// <summary>
        /// Emits on the message's dst_channel with the message unchanged; any socket error,
        /// including an unset socket, reaches the caller.
        /// </summary>
        public void sendMessage(MirelorSocketIOMessage message)
        {
            JObject json = JObject.FromObject(message);

            Logger.Info("sendMessage : {0}", json);

            socket.Emit(message.dst_channel, json);
        }

        /// <summary>
        /// Mutates the given message: ":response" is appended to the type, the response is attached
        /// and the parameter is dropped, so arguments and API payloads are not echoed back. Calling
        /// this twice on one message would append the suffix twice. The result is emitted on the
        /// message's src_channel.
        /// </summary>
        public void sendResponseMessage(MirelorSocketIOMessage message, MirelorSocketIOCommandResponse responseData)
        {
            message.type = message.type + ":response";
            message.command.response = responseData;
            message.command.parameter = null;

            JObject json = JObject.FromObject(message);

            Logger.Info("sendResponseMessage : {0}", json);

            socket.Emit(message.src_channel, json);
        }

        

        #region Process decide handling
        /// <summary>
        /// Returns true when processes named after the agent exist for the current Windows user
        /// with at least one thread between them. The reported id is taken from the first entry of
        /// the array as returned, before the user filter.
        /// </summary>
        private bool IsPamRun(out int runProcessId)
        {
            runProcessId = -1;
            Process[] processes = Process.GetProcessesByName(pamAgentFileName);

            //Only processes of the same user name
            if (processes != null && processes.Length > 0)
            {
                int pamThreadCount = 0;

                foreach (Process p in processes)
                {
                    if (ProcessManager.GetProcessUserName(p) == Environment.UserName)
                    {
                        pamThreadCount += p.Threads.Count;
                    }
                }

                if (pamThreadCount > 0)
                {
                    runProcessId = processes[0].Id;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any exception from the check is logged and treated as a missing file.
        /// </summary>
        private bool IsExistFile(string path)
        {
            bool IsSucceed = false;
            try
            {
                IsSucceed = File.Exists(path);
            }
            catch (Exception ex)
            {
                Logger.Info("IsExistFile Exception : {0} / {1}", path, ex.Message);
            }

            return IsSucceed;
        }

        /// <summary>
        /// Applies the same test as IsPamRun to the execute-scenario process name.
        /// </summary>
        private bool IsExecuteScenarioRun(out int runProcessId)
        {
            runProcessId = -1;
            Process[] processes = Process.GetProcessesByName(excuteScenarioFileName);

            //Only processes of the same user name
            if (processes != null && processes.Length > 0)
            {
                int pamThreadCount = 0;

                foreach (Process p in processes)
                {
                    if (ProcessManager.GetProcessUserName(p) == Environment.UserName)
                    {
                        pamThreadCount += p.Threads.Count;
                    }
                }

                if (pamThreadCount > 0)
                {
                    runProcessId = processes[0].Id;
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Ondemand Scenario
        /// <summary>
        /// Applies the same per-user thread count test to the manager process, without reporting an
        /// id.
        /// </summary>
        private bool IsManagerServiceRun()
        {
            Process[] processes = Process.GetProcessesByName("MirelorRPAUxRobotManager");
            if (processes == null || processes.Length <= 0)
            {
                return false;
            }
            else if (processes.Length > 0)
            {
                int managerThreadCnt = 0;
                foreach (Process p in processes)
                {
                    if (ProcessManager.GetProcessUserName(p) == Environment.UserName)
                    {
                        managerThreadCnt += p.Threads.Count;
                    }
                }

                if (managerThreadCnt > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Queues only when the manager process runs for this user, and returns true right after
        /// the call. An exception inside SetScenarioQueue is not caught here and reaches the
        /// caller's catch. openApiInfo stays empty for the plain on-demand route.
        /// </summary>
        private bool SetOndemandScenarioQueue(int sitecode, string measureType, QueueInsertType insertType, string openApiInfo = "")
        {
            if (IsManagerServiceRun())
            {
                net.beltero.bsl.measurelistmanager.v3.MeasureListClient.Getservice().SetScenarioQueue(sitecode, measureType, insertType.ToString(), openApiInfo);
                Logger.Info(" Ondemand Scenario ************ SetOndemandScenarioQueue,  sitecode : {0}, measureType : {1}, insertType : {2}", sitecode, measureType, insertType.ToString());
                return true;
            }

            Logger.Info("Ondemand Scenario ************ Manager Service is not running. sitecode : {0}", sitecode);
            return false;
        }
        #endregion

        #region  PAM Agent Stop handling

        /// <summary>
        /// Sends a stop only when the agent runs and a top-level window with exactly the title
        /// below is found. Otherwise it returns quietly, and callers report success either way.
        /// </summary>
        private void StopScenario()
        {
            int runProcessId = -1;

            //pam 이 실행종이지 않으면 return;
            if (!IsPamRun(out runProcessId))
            {
                Logger.Info("Stop Scenario, Not Running PAM");
                return;
            }


            string strTitleName = "MIRELOR RPA PAM";
            IntPtr Handle;

            try
            {
                // A failing native lookup is treated as no window found.
                Handle = net.beltero.WinApis.WinApi.FindWindow(null, strTitleName);
            }
            catch
            {
                Handle = IntPtr.Zero;
            }


            // If found the window , Send WM_HOTKEY_MSG_ID to Process.
            if (Handle != IntPtr.Zero)
            {
                SendStopMsg(Handle);
            }    

            Logger.Info("StopScenario, run process id : {0}", runProcessId);
        }

        /// <summary>
        /// Sends WM_HOTKEY with wParam 1000 and lParam zero. SendMessage is synchronous, so this
        /// call waits until the agent window's thread has processed the message.
        /// </summary>
        private void SendStopMsg(IntPtr handle)
        {
            net.beltero.WinApis.WinApi.SendMessage(handle, NativeMethods.WM_HOTKEY_MSG_ID, (IntPtr)1000, IntPtr.Zero);
        }

        /// <summary>
        /// P/Invoke declarations for user32 FindWindow and SendMessage, together with the message
        /// constant used by SendStopMsg.
        /// </summary>
        internal class NativeMethods
        {
            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern IntPtr FindWindow([MarshalAs(UnmanagedType.LPWStr)] string lpClassName,
                                       [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);


            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern IntPtr SendMessage(IntPtr hWnd, Int32 Msg, int wParam, int lParam);

            /// <summary>
            /// 0x0312 is the Windows WM_HOTKEY message code.
            /// </summary>
            public const Int32 WM_HOTKEY_MSG_ID = 0x0312;
        }
        #endregion
    }    
}
