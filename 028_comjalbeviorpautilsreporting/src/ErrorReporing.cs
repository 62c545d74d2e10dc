/*
 * Collects machine and user environment details into a JSON string and submits error reports and
 * report files to a host through ReportingClient, turning the outcome into a status string.
 * sendErrorReporting builds the environment JSON with getEnvData, which gathers environment
 * variables, the base directory, screens, the OS version and CurrentUser registry values read
 * through getRegistryDict, then wraps it with the caller's log data in ErrorReportingData. Both
 * public methods return the text "OK" on success and the exception message otherwise, so callers
 * compare the result against HttpStatusCode.OK.ToString().
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace com.jalbevio.rpa.utils.reporting
{
    public class ErrorReporing
    {
        /// <summary>
        /// 환경 정보와 로그를 모아 에러 리포팅을 전송하는 함수
        /// registryPath 는 리포팅 시점에 읽어야 하는 레지스트리 경로
        /// CurrentUser 에서 읽는 경로 목록
        /// </summary>
        public static string sendErrorReporting(string apiHost, string userName, string logData, string misc, List<string> registryPath)
        {
            // Any failure, including one while building the environment data, is caught below and
            // reported only through the returned string, never thrown.
            try
            {
                string envData = getEnvData(registryPath);
                ErrorReportingData errorRepoting = new ErrorReportingData(userName, envData, logData, misc);

                ReportingClient client = new ReportingClient();
                client.sendErrorReporting(apiHost, errorRepoting);
                return System.Net.HttpStatusCode.OK.ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public static string sendErrorReportingFile(string apiHost, string userName, string fileType, string filePath)
        {
            try
            {
                ErrorReportingFile errorRepoting = new ErrorReportingFile(userName, fileType);

                ReportingClient client = new ReportingClient();
                client.sendErrorReportingFile(apiHost, errorRepoting, filePath);
                return System.Net.HttpStatusCode.OK.ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        private static string getEnvData(List<string> registryPath)
        {
            // Each entry is serialised as nested JSON, and each registry section becomes a map
            // from value name to value.
            return JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "env_machine", Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Machine) },
                { "env_user", Environment.GetEnvironmentVariables(EnvironmentVariableTarget.User) },
                { "Base dir", AppDomain.CurrentDomain.BaseDirectory },
                { "screen", Screen.AllScreens },
                { "os", Environment.OSVersion.ToString() }, // as text: Mono cannot serialise OperatingSystem
                { "ie_setting", getIEEnv() },
                { "charom_setting", getChromeSetting() },
                { "registrys",  getRegistryDictList(registryPath) },
            });
        }

        private static Dictionary<string, object> getChromeSetting()
        {
            // Returns an empty map, so the "charom_setting" entry serialises as {}.
            return new Dictionary<string, object>();
        }

        private static Dictionary<string, object> getIEEnv()
        {
            return new Dictionary<string, object>
            {
                { "settings", getRegistryDict(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings") },
                { "zoom", getRegistryDict(@"Software\Microsoft\Internet Explorer\Zoom") },
            };
        }

        private static Dictionary<string, object> getRegistryDictList(List<string> pathList)
        {
            Dictionary<string, object> pathDict = new Dictionary<string, object>();
            // A null or empty list gives an empty map instead of an error, so callers may pass
            // null.
            if (pathList == null || pathList.Count == 0)
            {
                return pathDict;
            }

            foreach (string path in pathList)
            {
                // Dictionary.Add throws on a repeated path, and inside sendErrorReporting that
                // exception becomes the returned message.
                pathDict.Add(path, getRegistryDict(path));
            }

            return pathDict;
        }

        private static Dictionary<string, object> getRegistryDict(string path)
        {
            Dictionary<string, object> regDict = new Dictionary<string, object>();
            try
            {
                // OpenSubKey returns null when the key does not exist, so the next line throws and
                // the catch records the message under "_error" instead of failing the whole
                // report.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(path);
                foreach (string name in key.GetValueNames())
                {
                    regDict.Add(name, key.GetValue(name));
                }
            }
            catch(Exception e)
            {
                // Values read before the failure stay in the map alongside the "_error" entry.
                regDict.Add("_error", e.Message);
            }
            return regDict;
        }
    }
}
