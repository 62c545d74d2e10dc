using System;
using net.beltero.bsl.utils;
using System.Threading;
using System.Diagnostics;

namespace ArgosExecuteScenarioManager
{
    public class ExecuteManager
    {
        private string encKey = "CHANGE_ME_KEY_16";
        private string cmdTypeString = null;
        private string scenarioId = null;
        private const string K_AgentProcessName = "MirelorRPAUxRobotAgent.V3";
        private string measureTypeString = null;

        public ExecuteManager(string[] args)
        {
            if (args.Length > 0)
            {
                // With any other count, config and logging are never loaded and every field stays
                // null.
                if (args.Length == 3)
                {
                    ArgosConfig.LoadConfig("");
                    Logger.SetLog4Net(true, true, false);

                    try
                    {
                        AES256Util aesUtil = new AES256Util(encKey);
                        scenarioId = aesUtil.AESDecrypt256(args[1]);
                        // The key for the other two arguments is the first 16 characters of the
                        // SHA-256 hash of the decrypted scenario id. args[1] must therefore be
                        // decrypted first.
                        AES256Util aes256Util = new AES256Util(AESUtil.GetSHA256HashString(scenarioId).Substring(0, 16));

                        cmdTypeString = aes256Util.AESDecrypt256(args[0]);
                        measureTypeString = aes256Util.AESDecrypt256(args[2]);
                    }
                    catch(Exception e)
                    {
                        // On failure, fields decrypted so far keep their values and the rest stay
                        // null. A null command makes Start do nothing.
                        Logger.Info("ExecuteManager initialize exception : {0}", e.ToString());
                    }
                }
            }
        }

        public void Start()
        {
            switch (cmdTypeString)
            {
                case "chain":
                    RunExecuteScenario(scenarioId);
                    break;
                default:
                    break;
            }
        }

        private void StartPamAgent(string scenarioId)
        {
            ProcessStartInfo pamAgentStartInfo = new ProcessStartInfo();
            pamAgentStartInfo.RedirectStandardError = false;
            pamAgentStartInfo.RedirectStandardInput = true;
            pamAgentStartInfo.RedirectStandardOutput = false;
            pamAgentStartInfo.UseShellExecute = false;

            pamAgentStartInfo.FileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, K_AgentProcessName + ".exe");
            pamAgentStartInfo.Arguments = "shortcut " + scenarioId;

            if (!string.IsNullOrWhiteSpace(measureTypeString))
            {
                // For example, "shortcut <scenarioId> <measureType>". The measure type is omitted
                // when blank.
                pamAgentStartInfo.Arguments += " " + measureTypeString;
            }

            pamAgentStartInfo.CreateNoWindow = true;
            pamAgentStartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // The handle is disposed right away without waiting. Readiness is checked afterwards
            // by polling the process name.
            using (Process procExec = Process.Start(pamAgentStartInfo))
            {

            }
        }

        /// <summary>
        /// PAM Agent process kill 수행 시, 에이전트의 종료를 기다린다.
        /// 기본 timeout 값은 120초 이다.
        /// </summary>
        /// <param name="procName">대기할 프로세스 이름</param>
        private void WaitProcessTobeEnd(string procName)
        {
            WaitProcessTobeStatus(procName, false, 120 * 1000);
        }

        /// <summary>
        /// PAM Agent process Run 수행 시, 에이전트의 실행을 기다린다.
        /// 기본 timeout 값은 120초 이다.
        /// </summary>
        /// <param name="procName">대기할 프로세스 이름</param>
        private void WaitProcessTobeRun(string procName)
        {
            WaitProcessTobeStatus(procName, true, 120 * 1000);
        }

        /// <summary>
        /// 프로세스를 특정 상태가 되기를 기다린다.
        /// 기본 timeout 값은 120초 이다.
        /// </summary>
        /// <param name="procName">대기할 프로세스 이름</param>
        /// <param name="waitToRunStatus">true 이면, 실행을 기다린다. false 이면 종료를 기다린다.</param>
        /// <param name="timeoutMs">무한 대기를 방지하기위해 타임아웃 시간을 설정한다.</param>
        private void WaitProcessTobeStatus(string procName, bool waitToRunStatus, int timeoutMs = 120 * 1000)
        {
            Stopwatch timeout = Stopwatch.StartNew();
            // GetProcessesByName expects the name without the ".exe" extension.
            procName = procName.ToLower();
            if (procName.EndsWith(".exe"))
            {
                procName = procName.Replace(".exe", "");
            }

            // Polls once per second. When the timeout runs out, the loop just ends with no error,
            // so callers continue either way.
            while (timeout.ElapsedMilliseconds < timeoutMs)
            {
                Process[] procs = Process.GetProcessesByName(procName);
                if (CheckToExist(procs) == waitToRunStatus)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Process array 가 존재하는지 체크한다.
        /// </summary>
        /// <param name="procs">Process array</param>
        /// <returns>존재하면 true 아니면 false (null or Length == 0) </returns>
        private bool CheckToExist(Process[] procs)
        {
            return procs != null && procs.Length != 0;
        }

        private void RunExecuteScenario(string scenarioId)
        {
            Logger.Info("RunExecuteScenario scenarioId : {0}", scenarioId);
            // A previous agent must exit before a new one starts. Each wait gives up after 120
            // seconds and the caller proceeds regardless.
            WaitProcessTobeEnd(K_AgentProcessName);
            StartPamAgent(scenarioId);
            WaitProcessTobeRun(K_AgentProcessName);
        }
    }
}
