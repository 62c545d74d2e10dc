/*
 * Exposes the process's runtime settings as static properties, most of them backed by
 * machine-level environment variables, with others coming from the per-user registry, a lazily
 * opened ServerConfig, or memory only. Many getters cache the parsed value and re-read it once the
 * ten-minute bucket of Environment.TickCount changes. Others read the variable on every get, and a
 * few nullable flags read it only on their first get. Setters update the cache at once and hand
 * the machine-variable write to EnvironmentSetEnvironmentVariable, which performs it on a new
 * thread. The server addresses take a host from ServerConfig first and fall back to environment
 * variables, and the user password default depends on MIRELOR_PROBE_TYPE.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Static-only settings holder. Every member and backing field is static, so one copy of each
    /// cached value is shared by all threads of the process.
    /// </summary>
    public class UserEnvironment
    {

       

        /// <summary>
        /// Size in milliseconds of one reload bucket: 10 * 60 * 1000 = 600,000. Each cached getter
        /// compares Environment.TickCount / realoadInterval with its stored bucket. For example,
        /// TickCount 1,250,000 gives bucket 2, and the first get at or after 1,800,000 gives bucket
        /// 3, so the variable is read again.
        /// </summary>
        private static int realoadInterval = 10 * 60 * 1000; // 10 분 마다 reload
        

        /// <summary>
        /// Starts at -1 so the first get differs from any bucket a running clock produces and loads
        /// the value. Every other *_RefreshTime field below starts at -1 for the same reason.
        /// </summary>
        private static int MIRELOR_PROBE_TYPE_RefreshTime = -1;
        private static string private_MIRELOR_PROBE_TYPE;
        /// <summary>
        /// Probe type read from the machine variable MIRELOR_RPA_PROBE_TYPE. MIRELOR_USER_PASSWORD
        /// compares it against fixed names to pick its default.
        /// </summary>
        public static string MIRELOR_PROBE_TYPE
        {
            get
            {

                // Only when the bucket has moved is the variable read again. Within one bucket,
                // changes that other processes make to the machine variable stay invisible here.
                if (MIRELOR_PROBE_TYPE_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    MIRELOR_PROBE_TYPE_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("MIRELOR_RPA_PROBE_TYPE", EnvironmentVariableTarget.Machine);
                    // A missing or empty variable is normalised to "", so the getter returns an
                    // empty string and not null. That empty value falls through to the final
                    // branch of the password chain.
                    if (string.IsNullOrEmpty(value))
                    {
                        
                        value = "";

                    }

                    private_MIRELOR_PROBE_TYPE = value;
                }

                return private_MIRELOR_PROBE_TYPE;
            }
            // The cache is replaced at once while the machine write runs on another thread. The
            // refresh bucket is left alone, so at the next bucket change the getter reloads
            // whatever the machine variable holds by then.
            set
            {
                EnvironmentSetEnvironmentVariable("MIRELOR_RPA_PROBE_TYPE", value, EnvironmentVariableTarget.Machine);

                private_MIRELOR_PROBE_TYPE = value;
            }

        }

        // ServerConfig에 의해 동적으로 계속 바뀜 
        private static ServerConfig serverConfig = null;
        /// <summary>
        /// Hands out the ServerInfo held by a single ServerConfig. That config is created and
        /// opened on the first get, and the same instance serves every later call.
        /// </summary>
        public static ServerInfo GetServerInfo
        {
            get
            {

                // OpenServerInfo runs only once, right after construction. Later gets read
                // GetServerInfo from that instance without reopening it.
                if (serverConfig == null)
                {
                    serverConfig = new ServerConfig();
                    serverConfig.OpenServerInfo();
                }

                return serverConfig.GetServerInfo;
            }
     
        }

        private static int CENTER_SERVER_INFO_RefreshTime = -1;
        private static string private_CENTER_SERVER_INFO;
        private static bool CENTER_SERVER_INFO_Set; // a value set in code (test mode, equip config) wins over the config file
        /// <summary>
        /// Resolves the center server address in this order: a value assigned through the setter,
        /// then a non-blank PAMServiceHost from the server config, then the RPA_CENTER_SERVER_INFO
        /// machine variable with a built-in default.
        /// </summary>
        public static string CENTER_SERVER_INFO
        {
            get
            {
                // After the setter has run once, the flag stays true for the life of the process.
                // From then on the config file and the environment variable are never consulted by
                // this getter.
                if (CENTER_SERVER_INFO_Set)
                    return private_CENTER_SERVER_INFO;
                // Any exception from opening or reading the server config is logged at info level
                // and ignored, so the getter goes on to the environment-variable fallback instead
                // of failing.
                try
                {
                    string host = GetServerInfo.PAMServiceHost;
                    if (!string.IsNullOrWhiteSpace(host))
                    {
                        return host;
                    }

                }
                catch(Exception ex)
                {
                    Logger.Info("CENTER_SERVER_INFO Exception : {0}", ex.ToString());
                }
  
                // This fallback cache is only consulted when the config host is blank or
                // unavailable. A non-blank config host is returned on every call without touching
                // the bucket.
                if (CENTER_SERVER_INFO_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    CENTER_SERVER_INFO_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_CENTER_SERVER_INFO", EnvironmentVariableTarget.Machine);
                    // When the variable is missing, the default is stored back into the machine
                    // environment, so later reads and other processes find it set.
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "https://api-rpa.example/manager";
                        EnvironmentSetEnvironmentVariable("RPA_CENTER_SERVER_INFO", value, EnvironmentVariableTarget.Machine);  // 최초로 지정 
                        private_CENTER_SERVER_INFO = value;
                    }

                    private_CENTER_SERVER_INFO = value;
                }

                return private_CENTER_SERVER_INFO;
            }
            // Writes the machine variable in the background, caches the value and raises the flag.
            // The flag makes this value win over the config file for the rest of the process.
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_CENTER_SERVER_INFO", value, EnvironmentVariableTarget.Machine);

                private_CENTER_SERVER_INFO = value;
                CENTER_SERVER_INFO_Set = true;
            }

        }

        private static int DAILY_SERVER_INFO_RefreshTime = -1;
        private static string private_DAILY_SERVER_INFO;
        /// <summary>
        /// Same order as CENTER_SERVER_INFO but without the setter override flag: FileServiceHost
        /// from the server config first, then RPA_DAILY_SERVER_INFO, then a built-in default that
        /// is not written back.
        /// </summary>
        public static string DAILY_SERVER_INFO
        {

            get
            {
                // This read has no try/catch, so an exception from opening the server config
                // propagates to the caller here.
                string host = GetServerInfo.FileServiceHost;
                if (!string.IsNullOrWhiteSpace(host))
                {
                    return host;
                }

                if (DAILY_SERVER_INFO_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    DAILY_SERVER_INFO_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_DAILY_SERVER_INFO", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "https://api-rpa.example/manager";
                    }
                    private_DAILY_SERVER_INFO = value;

                }

                return private_DAILY_SERVER_INFO;
            }
            set
            {

                EnvironmentSetEnvironmentVariable("RPA_DAILY_SERVER_INFO", value, EnvironmentVariableTarget.Machine);
                private_DAILY_SERVER_INFO = value;

            }
        }

        private static int CENTER_SERVER_INFO_FOR_AGENT_RefreshTime = -1;
        private static string private_CENTER_SERVER_INFO_FOR_AGENT;
        /// <summary>
        /// Agent-facing center address. It defaults to CENTER_SERVER_INFO, so with no
        /// RPA_CENTER_SERVER_INFO_FOR_AGENT set it follows the config host, setter override or
        /// fallback variable of that property.
        /// </summary>
        public static string CENTER_SERVER_INFO_FOR_AGENT
        {
            get
            {
                if (CENTER_SERVER_INFO_FOR_AGENT_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    CENTER_SERVER_INFO_FOR_AGENT_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_CENTER_SERVER_INFO_FOR_AGENT", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        // The borrowed address is cached under this property's own bucket. A
                        // config host that changes mid-bucket is picked up here only at the next
                        // reload.
                        value = CENTER_SERVER_INFO;

                    }
                    private_CENTER_SERVER_INFO_FOR_AGENT = value;

                }

                return private_CENTER_SERVER_INFO_FOR_AGENT;
            }
            set
            {

                EnvironmentSetEnvironmentVariable("RPA_CENTER_SERVER_INFO_FOR_AGENT", value, EnvironmentVariableTarget.Machine);
                private_CENTER_SERVER_INFO_FOR_AGENT = value;

            }
        }

        /// <summary>
        /// Uncached setting: every get reads the machine variable again. The default "20" applies
        /// only to a missing or empty value, and a non-numeric value makes int.Parse throw
        /// FormatException to the caller.
        /// </summary>
        public static int RESTART_PROBE_MAX_COUNT
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_RESTART_PROBE_MAX_COUNT", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "20";
                }
                return int.Parse(value);
            }
            // The write runs on a separate thread, and this property has no cache. A get issued
            // right after the set can therefore still return the previous value until that thread
            // finishes.
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_RESTART_PROBE_MAX_COUNT", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        public static int MAX_CAPTURE_HEIGHT
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_MAX_CAPTURE_HEIGHT", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "2048";
                }
                return int.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MAX_CAPTURE_HEIGHT", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        public static int MAX_CAPTURE_WIDTH
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_MAX_CAPTURE_WIDTH", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "1280";
                }
                return int.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MAX_CAPTURE_WIDTH", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        private static int RATIO_THUMNAIL_CAPTURE_RefreshTime = -1;
        private static float private_RATIO_THUMNAIL_CAPTURE;
        /// <summary>
        /// Cached float setting. The default 0.6 is formatted and parsed with the current culture,
        /// so it round-trips within one culture.
        /// </summary>
        public static float RATIO_THUMNAIL_CAPTURE
        {
            get
            {
                if (RATIO_THUMNAIL_CAPTURE_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    RATIO_THUMNAIL_CAPTURE_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_RATIO_THUMNAIL_CAPTURE", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = (0.6f).ToString();
                    }

                    // float.Parse also uses the current culture. A variable written as "0.6" on a
                    // system whose decimal separator is a comma will not parse as 0.6, and a value
                    // that cannot be parsed throws FormatException here.
                    private_RATIO_THUMNAIL_CAPTURE = float.Parse(value);
                }

                return private_RATIO_THUMNAIL_CAPTURE;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_RATIO_THUMNAIL_CAPTURE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_RATIO_THUMNAIL_CAPTURE = value;
            }

        }

        /// <summary>
        /// Tri-state setting: an unset or empty variable yields null, meaning no choice was made,
        /// while "true" or "false" yields that value.
        /// </summary>
        public static bool? IS_UPLOAD_CAPTURE
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_IS_UPLOAD_CAPTURE", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    return null;
                }

                // bool.Parse accepts only "true" or "false", ignoring case and surrounding white
                // space. Any other text, such as "1", throws FormatException.
                return bool.Parse(value);
            }
            set
            {
                // A null value formats as "", and giving SetEnvironmentVariable an empty value
                // removes the variable. Setting null therefore makes the getter return null again
                // once the write is done.
                EnvironmentSetEnvironmentVariable("RPA_IS_UPLOAD_CAPTURE", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        /// <summary>
        /// One of several uncached boolean switches. Each get parses the machine variable and falls
        /// back to its literal default only when the variable is missing or empty.
        /// </summary>
        public static bool NO_KILL_IE
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_NO_KILL_IE", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "false";
                }
                return bool.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_NO_KILL_IE", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        public static bool IS_ALLWAYS_KILL_IE
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_IS_ALLWAYS_KILL_IE", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "false";
                }
                return bool.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_ALLWAYS_KILL_IE", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        public static bool IS_CAPTURE_PROBE
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_IS_CAPTURE_PROBE", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "true";
                }
                return bool.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_CAPTURE_PROBE", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        /// <summary>
        /// Capture folder setting. It may be relative, with default "SubResult", or absolute, and
        /// CAPTURE_BASE_FULL_PATH decides which by looking for a drive colon.
        /// </summary>
        public static string CAPTURE_BASE_DIR
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_CAPTURE_BASE_DIR", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {

                    value = "SubResult";
                }
                return value;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_CAPTURE_BASE_DIR", value, EnvironmentVariableTarget.Machine);
            }
        }

        public static string CAPTURE_BASE_FULL_PATH
        {
            get
            {
                // A path with no ':' counts as relative and is appended to APP_DATA_BASE_DIR,
                // which ends in a backslash. For example, "SubResult" becomes "<app data>\MIRELOR
                // Pam\<product>\SubResult". CAPTURE_BASE_DIR is read afresh on each of its uses in
                // this getter.
                if (!CAPTURE_BASE_DIR.Contains(":"))
                {
                    return APP_DATA_BASE_DIR + CAPTURE_BASE_DIR;

                }
                else
                {
                    return CAPTURE_BASE_DIR;
                }
            }
        }

        public static string APP_DATA_BASE_DIR
        {
            get
            {
                string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // When the roaming application-data path points into the system profile, as it
                // does for a process running under the local system account, the machine-wide
                // common application-data folder is used instead.
                if (appDataPath.Contains("systemprofile"))
                {
                    appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                }
                // The result always ends with a backslash, so callers append names directly. With
                // common application data at C:\ProgramData and product name X, it is
                // "C:\ProgramData\MIRELOR Pam\X\".
                return string.Format("{0}\\MIRELOR Pam\\{1}\\", appDataPath, System.Windows.Forms.Application.ProductName);
            }
        }

        /// <summary>
        /// Builds on COMMON_DATA_DIR, which already ends in a backslash. With C:\ProgramData it
        /// yields "C:\ProgramData\Mirelor\Pam\".
        /// </summary>
        public static string PAM_COMMON_DATA_DIR => $"{COMMON_DATA_DIR}Pam\\";

        public static string COMMON_DATA_DIR=>
            string.Format("{0}\\Mirelor\\", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));

        public static string PYTHON_DIR_REL => @"Utils\Python37-32\";
        /// <summary>
        /// Per-process result folder. The current process id, such as 4120, gives
        /// "&lt;APP_DATA_BASE_DIR&gt;4120\", so processes running side by side write to separate
        /// folders.
        /// </summary>
        public static string PAM_RESULT_DIR => APP_DATA_BASE_DIR + Process.GetCurrentProcess().Id + "\\";

        public static bool IS_FOREGROUND_PROBE
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_IS_FOREGROUND_PROBE", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "false";
                }
                return bool.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_FOREGROUND_PROBE", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        /// <summary>
        /// Uncached integer with default 9. Like the other int settings, a non-numeric variable
        /// throws FormatException from int.Parse.
        /// </summary>
        public static int HOUR_SAVE_FULL_IMG
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_HOUR_SAVE_FULL_IMG", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "9";
                }
                return int.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_HOUR_SAVE_FULL_IMG", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        public static bool IS_SAVE_HTML_PROBE
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_IS_SAVE_HTML_PROBE", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "true";
                }
                return bool.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_SAVE_HTML_PROBE", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        private static int LOG_LEVEL_RefreshTime = -1;
        private static int private_LOG_LEVEL;

        /// <summary>
        /// Cached log level with default 4, reloaded once per bucket. The setter puts the new level
        /// into effect for this process immediately.
        /// </summary>
        public static int LOG_LEVEL
        {
            get
            {
                if (LOG_LEVEL_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    LOG_LEVEL_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_LOG_LEVEL", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "4";
                    }

                    private_LOG_LEVEL = int.Parse(value);
                }

                return private_LOG_LEVEL;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_LOG_LEVEL", value.ToString(), EnvironmentVariableTarget.Machine);

                private_LOG_LEVEL = value;
            }
        }

        private static int WEBSITEMONITOR_LOG_FOLDER_RefreshTime = -1;
        private static string private_WEBSITEMONITOR_LOG_FOLDER;

        /// <summary>
        /// Log folder. It comes from the "LogFolderPath" value under the application's HKCU
        /// registry key when that value is non-blank, and otherwise defaults to the Logs folder
        /// under APP_DATA_BASE_DIR. The result is cached per bucket.
        /// </summary>
        public static string WEBSITEMONITOR_LOG_FOLDER
        {
            get
            {
                if (WEBSITEMONITOR_LOG_FOLDER_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    WEBSITEMONITOR_LOG_FOLDER_RefreshTime = ((Environment.TickCount / realoadInterval));
                    // The empty-string argument is the default handed to
                    // MirelorRegistry.ReadMirelorReg. The result is cast to string before the
                    // blank check.
                    string logfolderpath = (string)MirelorRegistry.ReadMirelorReg("LogFolderPath", "", "Software\\MIRELOR LABS\\UxRobotForRPA");
                    if (!string.IsNullOrWhiteSpace(logfolderpath))
                    {
                        // The product name is appended as a subfolder. For example, "D:\Logs"
                        // becomes "D:\Logs\<product>" with no trailing backslash.
                        private_WEBSITEMONITOR_LOG_FOLDER = string.Format("{0}\\{1}", logfolderpath, System.Windows.Forms.Application.ProductName);
                    }
                    else
                    {
                        private_WEBSITEMONITOR_LOG_FOLDER = APP_DATA_BASE_DIR + "Logs";
                    }
                }



                return private_WEBSITEMONITOR_LOG_FOLDER;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_WEBSITEMONITOR_LOG_FOLDER", value, EnvironmentVariableTarget.Machine);

                private_WEBSITEMONITOR_LOG_FOLDER = value;
            }
        }
        public static string WEBSITEMONITOR_LOG_FULL_PATH
        {
            get
            {
                // Only a path that Path.IsPathRooted rejects is prefixed with APP_DATA_BASE_DIR.
                // The default APP_DATA_BASE_DIR + "Logs" is rooted and comes back unchanged.
                if (!System.IO.Path.IsPathRooted(WEBSITEMONITOR_LOG_FOLDER))
                {
                    return APP_DATA_BASE_DIR + WEBSITEMONITOR_LOG_FOLDER;
                }
                else
                {
                    return WEBSITEMONITOR_LOG_FOLDER;
                }
            }
        }

        private static int WEBSITEMONITOR_BASE_FOLDER_RefreshTime = -1;
        private static string private_WEBSITEMONITOR_BASE_FOLDER;
        /// <summary>
        /// Base folder that other defaults build on, including TRACERT_PROCESSNAME and
        /// SCENARIOSTUDIO_LOG_FOLDER. When loaded from the environment it ends in a backslash.
        /// </summary>
        public static string WEBSITEMONITOR_BASE_FOLDER
        {
            get
            {
                if (WEBSITEMONITOR_BASE_FOLDER_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    WEBSITEMONITOR_BASE_FOLDER_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_WEBSITEMONITOR_BASE_FOLDER", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        // The default is the parent of the application's base directory. With a
                        // base of C:\App\bin\, DirectoryInfo ignores the trailing separator, so
                        // Parent is C:\App and the value becomes "C:\App\".
                        DirectoryInfo parentDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent;
                        value = parentDirectory.FullName + "\\";
                    }

                    // 뒤에 \ 붙이기로 함 
                    if (!value.EndsWith(@"\"))
                    {
                        // A configured value such as "D:\Monitor" becomes "D:\Monitor\", so
                        // concatenations like + "Logs" form a proper path.
                        value += @"\";
                    }

                    private_WEBSITEMONITOR_BASE_FOLDER = value;
                }
                return private_WEBSITEMONITOR_BASE_FOLDER;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_WEBSITEMONITOR_BASE_FOLDER", value, EnvironmentVariableTarget.Machine);

                private_WEBSITEMONITOR_BASE_FOLDER = value;
            }
        }

        private static int INTERNET_TEMP_DIR_RefreshTime = -1;
        private static string private_INTERNET_TEMP_DIR;
        /// <summary>
        /// Cached folder setting whose default starts and ends with a backslash. This getter does
        /// not combine it with any base path.
        /// </summary>
        public static string INTERNET_TEMP_DIR
        {
            get
            {
                if (INTERNET_TEMP_DIR_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    INTERNET_TEMP_DIR_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_INTERNET_TEMP_DIR", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = @"\InternetTemp\";
                    }
                    private_INTERNET_TEMP_DIR = value;
                }
                return private_INTERNET_TEMP_DIR;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_INTERNET_TEMP_DIR", value, EnvironmentVariableTarget.Machine);

                private_INTERNET_TEMP_DIR = value;
            }
        }

        private static int WEB_DOWN_TEMP_RefreshTime = -1;
        private static string private_WEB_DOWN_TEMP;
        /// <summary>
        /// Cached relative folder name with default "Tmp\". The trailing backslash lets a file name
        /// be appended directly.
        /// </summary>
        public static string WEB_DOWN_TEMP
        {
            get
            {
                if (WEB_DOWN_TEMP_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    WEB_DOWN_TEMP_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_WEB_DOWN_TEMP", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = @"Tmp\";
                    }
                    private_WEB_DOWN_TEMP = value;
                }
                return private_WEB_DOWN_TEMP;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_WEB_DOWN_TEMP", value, EnvironmentVariableTarget.Machine);

                private_WEB_DOWN_TEMP = value;
            }
        }

        public static bool IS_DEBUG2
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_IS_DEBUG2", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "false";
                }
                return bool.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_DEBUG2", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        public static bool IS_DEBUG
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_IS_DEBUG", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "false";
                }
                return bool.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_DEBUG", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        private static int BANDWIDTH_TEST_FILE_RefreshTime = -1;
        private static string private_BANDWIDTH_TEST_FILE;
        /// <summary>
        /// Cached file name with default "BandWidthTestFile.txt". Only the name is stored, with no
        /// folder.
        /// </summary>
        public static string BANDWIDTH_TEST_FILE
        {
            get
            {
                if (BANDWIDTH_TEST_FILE_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    BANDWIDTH_TEST_FILE_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_BANDWIDTH_TEST_FILE", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "BandWidthTestFile.txt";
                    }
                    private_BANDWIDTH_TEST_FILE = value;
                }

                return private_BANDWIDTH_TEST_FILE;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_BANDWIDTH_TEST_FILE", value, EnvironmentVariableTarget.Machine);

                private_BANDWIDTH_TEST_FILE = value;
            }
        }

        private static int PERIOD_DAY_DELETE_CAPTURE_RefreshTime = -1;
        private static int private_PERIOD_DAY_DELETE_CAPTURE;
        /// <summary>
        /// Cached integer with default 60. The setter makes a new value take effect in this process
        /// at once, ahead of the machine write.
        /// </summary>
        public static int PERIOD_DAY_DELETE_CAPTURE
        {
            get
            {
                if (PERIOD_DAY_DELETE_CAPTURE_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    PERIOD_DAY_DELETE_CAPTURE_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_PERIOD_DAY_DELETE_CAPTURE", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "60";
                    }

                    private_PERIOD_DAY_DELETE_CAPTURE = int.Parse(value);
                }

                return private_PERIOD_DAY_DELETE_CAPTURE;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_PERIOD_DAY_DELETE_CAPTURE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_PERIOD_DAY_DELETE_CAPTURE = value;
            }
        }

        private static int PERIOD_MS_PROCESS_CHECK_RefreshTime = -1;
        private static int private_PERIOD_MS_PROCESS_CHECK;
        /// <summary>
        /// Cached integer, default 5000; a non-numeric variable throws FormatException at the next
        /// reload rather than at set time.
        /// </summary>
        public static int PERIOD_MS_PROCESS_CHECK
        {
            get
            {
                if (PERIOD_MS_PROCESS_CHECK_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    PERIOD_MS_PROCESS_CHECK_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_PERIOD_MS_PROCESS_CHECK", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "5000";
                    }

                    private_PERIOD_MS_PROCESS_CHECK = int.Parse(value);
                }

                return private_PERIOD_MS_PROCESS_CHECK;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_PERIOD_MS_PROCESS_CHECK", value.ToString(), EnvironmentVariableTarget.Machine);

                private_PERIOD_MS_PROCESS_CHECK = value;
            }
        }

        private static int FAKE_MINUTE_TIME_RefreshTime = -1;
        private static int private_FAKE_MINUTE_TIME;
        /// <summary>
        /// Cached integer with default 0, parsed once per bucket.
        /// </summary>
        public static int FAKE_MINUTE_TIME
        {
            get
            {
                if (FAKE_MINUTE_TIME_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    FAKE_MINUTE_TIME_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_FAKE_MINUTE_TIME", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "0";
                    }

                    private_FAKE_MINUTE_TIME = int.Parse(value);
                }

                return private_FAKE_MINUTE_TIME;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_FAKE_MINUTE_TIME", value.ToString(), EnvironmentVariableTarget.Machine);

                private_FAKE_MINUTE_TIME = value;
            }
        }

        private static int N_RUNNING_PROBE_RefreshTime = -1;
        private static int private_N_RUNNING_PROBE;
        /// <summary>
        /// Cached integer with default 1, parsed once per bucket.
        /// </summary>
        public static int N_RUNNING_PROBE
        {
            get
            {
                if (N_RUNNING_PROBE_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    N_RUNNING_PROBE_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_N_RUNNING_PROBE", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "1";
                    }

                    private_N_RUNNING_PROBE = int.Parse(value);
                }

                return private_N_RUNNING_PROBE;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_N_RUNNING_PROBE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_N_RUNNING_PROBE = value;
            }
        }

        private static int MINUTE_BANDWIDTH_CHECK_RefreshTime = -1;
        private static int private_MINUTE_BANDWIDTH_CHECK;
        /// <summary>
        /// Cached integer with default 0, parsed once per bucket.
        /// </summary>
        public static int MINUTE_BANDWIDTH_CHECK
        {
            get
            {
                if (MINUTE_BANDWIDTH_CHECK_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    MINUTE_BANDWIDTH_CHECK_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_MINUTE_BANDWIDTH_CHECK", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "0";
                    }

                    private_MINUTE_BANDWIDTH_CHECK = int.Parse(value);
                }

                return private_MINUTE_BANDWIDTH_CHECK;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MINUTE_BANDWIDTH_CHECK", value.ToString(), EnvironmentVariableTarget.Machine);

                private_MINUTE_BANDWIDTH_CHECK = value;
            }
        }

        private static int SUSPEND_MONITORING_RefreshTime = -1;
        private static string private_SUSPEND_MONITORING;
        /// <summary>
        /// Stored in the registry under HKCU, not in an environment variable. The getter opens the
        /// key writable, creates it when absent, and reads SUSPEND_MONITORING with the default
        /// "No".
        /// </summary>
        public static string SUSPEND_MONITORING
        {
            get
            {
                if (SUSPEND_MONITORING_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    SUSPEND_MONITORING_RefreshTime = ((Environment.TickCount / realoadInterval));
                    // Opening with write access, and creating the key when missing, means that
                    // even a plain read leaves the key in place for later writes.
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\MIRELOR LABS\\UxRobotForRPA", true);
                    if (key == null)
                    {
                        key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\MIRELOR LABS\\UxRobotForRPA", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                    }
                    // The (string) cast throws InvalidCastException if the value was stored under
                    // another registry type, such as a DWORD.
                    string value = (string)key.GetValue("SUSPEND_MONITORING", "No");
                    key.Close();

                    private_SUSPEND_MONITORING = value;
                }


                return private_SUSPEND_MONITORING;
            }
            set
            {
                // Unlike the environment-backed setters, this write is synchronous: the registry
                // value is saved before the cache is updated.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\MIRELOR LABS\\UxRobotForRPA", true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\MIRELOR LABS\\UxRobotForRPA", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                key.SetValue("SUSPEND_MONITORING", value);
                key.Close();

                private_SUSPEND_MONITORING = value;
            }
        }

        private static bool private_IS_CACHE_PROBE = false;
        /// <summary>
        /// Held only in memory. It starts false in each process and is never persisted or reloaded.
        /// </summary>
        public static bool IS_CACHE_PROBE
        {
            get
            {
                return private_IS_CACHE_PROBE;
            }

            set
            {
                private_IS_CACHE_PROBE = value;
            }
        }

        private static int IS_SNAPSHOT_PROBE_RefreshTime = -1;
        private static bool private_IS_SNAPSHOT_PROBE;
        /// <summary>
        /// Cached boolean with default "false". bool.Parse throws on text other than true or false
        /// at the next reload.
        /// </summary>
        public static bool IS_SNAPSHOT_PROBE
        {
            get
            {
                if (IS_SNAPSHOT_PROBE_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    IS_SNAPSHOT_PROBE_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_IS_SNAPSHOT_PROBE", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "false";
                    }

                    private_IS_SNAPSHOT_PROBE = bool.Parse(value);
                }

                return private_IS_SNAPSHOT_PROBE;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_SNAPSHOT_PROBE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_IS_SNAPSHOT_PROBE = value;
            }
        }

        private static int USE_BLOCKED_TIME_RefreshTime = -1;
        private static bool private_USE_BLOCKED_TIME;
        /// <summary>
        /// Cached boolean with default "false", reloaded once per bucket.
        /// </summary>
        public static bool USE_BLOCKED_TIME
        {
            get
            {
                if (USE_BLOCKED_TIME_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    USE_BLOCKED_TIME_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_USE_BLOCKED_TIME", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "false";
                    }

                    private_USE_BLOCKED_TIME = bool.Parse(value);
                }

                return private_USE_BLOCKED_TIME;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_USE_BLOCKED_TIME", value.ToString(), EnvironmentVariableTarget.Machine);

                private_USE_BLOCKED_TIME = value;
            }
        }

        private static int IS_DUAL_PROBE_RefreshTime = -1;
        private static bool private_IS_DUAL_PROBE;
        /// <summary>
        /// Cached boolean with default "false", reloaded once per bucket.
        /// </summary>
        public static bool IS_DUAL_PROBE
        {
            get
            {
                if (IS_DUAL_PROBE_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    IS_DUAL_PROBE_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_IS_DUAL_PROBE", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "false";
                    }

                    private_IS_DUAL_PROBE = bool.Parse(value);
                }

                return private_IS_DUAL_PROBE;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_DUAL_PROBE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_IS_DUAL_PROBE = value;
            }
        }

        private static int TRACERT_BIND_IP_RefreshTime = -1;
        private static string private_TRACERT_BIND_IP;
        /// <summary>
        /// Bind address. The configured variable wins, and otherwise
        /// NetUtil.GetFirstPublicOrPrivateIP() is converted to text and cached for the bucket.
        /// </summary>
        public static string TRACERT_BIND_IP
        {
            get
            {
                if (TRACERT_BIND_IP_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    TRACERT_BIND_IP_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_TRACERT_BIND_IP", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = NetUtil.GetFirstPublicOrPrivateIP().ToString();
                    }
                    private_TRACERT_BIND_IP = value;
                }
                return private_TRACERT_BIND_IP;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_TRACERT_BIND_IP", value, EnvironmentVariableTarget.Machine);

                private_TRACERT_BIND_IP = value;
            }
        }

        private static int TRACERT_ARGUMENT_RefreshTime = -1;
        private static string private_TRACERT_ARGUMENT;
        /// <summary>
        /// Composite format string with four indexed placeholders, {0} to {3}. Whatever
        /// string.Format call fills it must pass at least four arguments, or a FormatException
        /// follows.
        /// </summary>
        public static string TRACERT_ARGUMENT
        {
            get
            {
                if (TRACERT_ARGUMENT_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    TRACERT_ARGUMENT_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_TRACERT_ARGUMENT", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "{0}:{1} -n -t {2} -p 3 -F -m {3}";
                    }
                    private_TRACERT_ARGUMENT = value;
                }
                return private_TRACERT_ARGUMENT;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_TRACERT_ARGUMENT", value, EnvironmentVariableTarget.Machine);

                private_TRACERT_ARGUMENT = value;
            }
        }

        private static int TRACERT_PROCESSNAME_RefreshTime = -1;
        private static string private_TRACERT_PROCESSNAME;
        /// <summary>
        /// Executable path. The default is built from WEBSITEMONITOR_BASE_FOLDER, so its value also
        /// depends on when that property last reloaded.
        /// </summary>
        public static string TRACERT_PROCESSNAME
        {
            get
            {
                if (TRACERT_PROCESSNAME_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    TRACERT_PROCESSNAME_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_TRACERT_PROCESSNAME", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = WEBSITEMONITOR_BASE_FOLDER + "\\Win\\tracetcp.exe";
                    }

                    private_TRACERT_PROCESSNAME = value;
                }

                return private_TRACERT_PROCESSNAME;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_TRACERT_PROCESSNAME", value, EnvironmentVariableTarget.Machine);

                private_TRACERT_PROCESSNAME = value;
            }
        }

        private static int TRACERT_MAXHOPS_RefreshTime = -1;
        private static int private_TRACERT_MAXHOPS;
        /// <summary>
        /// Cached integer with default 30, parsed once per bucket.
        /// </summary>
        public static int TRACERT_MAXHOPS
        {
            get
            {
                if (TRACERT_MAXHOPS_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    TRACERT_MAXHOPS_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_TRACERT_MAXHOPS", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "30";
                    }

                    private_TRACERT_MAXHOPS = int.Parse(value);

                }
                return private_TRACERT_MAXHOPS;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_TRACERT_MAXHOPS", value.ToString(), EnvironmentVariableTarget.Machine);

                private_TRACERT_MAXHOPS = value;
            }
        }

        private static int MIRELOR_USER_PASSWORD_RefreshTime = -1;
        private static string private_MIRELOR_USER_PASSWORD;
        /// <summary>
        /// Cached user password. A configured variable wins. Otherwise a built-in default is chosen
        /// by MIRELOR_PROBE_TYPE, with several probe types sharing the same default.
        /// </summary>
        public static string MIRELOR_USER_PASSWORD
        {
            get
            {
                if (MIRELOR_USER_PASSWORD_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    MIRELOR_USER_PASSWORD_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_MIRELOR_USER_PASSWORD", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        // Comparisons are ordinal and case-sensitive. Each branch reads
                        // MIRELOR_PROBE_TYPE again, which may reload it, and types not listed
                        // here, such as ASP2 or BELBEVEX, as well as the empty string, reach the
                        // final else.
                        if (MIRELOR_PROBE_TYPE == "ASP")
                        {
                            value = "<DEFAULT_PASSWORD_A>";
                        }
                        else if (MIRELOR_PROBE_TYPE == "Demo")
                        {
                            value = "<DEFAULT_PASSWORD_A>";
                        }
                        else if (MIRELOR_PROBE_TYPE == "PRIVILIX")
                        {
                            value = "<DEFAULT_PASSWORD_B>";
                        }
                        else if (MIRELOR_PROBE_TYPE == "WebIndex")
                        {
                            value = "<DEFAULT_PASSWORD_A>";
                        }
                        else if (MIRELOR_PROBE_TYPE == "JPN")
                        {
                            value = "<DEFAULT_PASSWORD_C>";
                        }
                        else if (MIRELOR_PROBE_TYPE == "Standalone")
                        {
                            value = "<DEFAULT_PASSWORD_C>";
                        }
                        else if (MIRELOR_PROBE_TYPE == "TELRITIX")
                        {
                            value = "<DEFAULT_PASSWORD_D>";
                        }
                        else if (MIRELOR_PROBE_TYPE == "JALBEVIO")
                        {
                            value = "<DEFAULT_PASSWORD_C>";
                        }
                        else if (MIRELOR_PROBE_TYPE == "RPA")
                        {
                            value = "<DEFAULT_PASSWORD_C>";
                        }
                        else
                        {
                            value = "<DEFAULT_PASSWORD_A>"; // default
                        }

                    }

                    private_MIRELOR_USER_PASSWORD = value;
                }

                return private_MIRELOR_USER_PASSWORD;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MIRELOR_USER_PASSWORD", value, EnvironmentVariableTarget.Machine);

                private_MIRELOR_USER_PASSWORD = value;
            }
        }

        private static int CHROME_BROWSER_PATH_RefreshTime = -1;
        private static string private_CHROME_BROWSER_PATH;
        /// <summary>
        /// Cached browser executable path. The default sits under the current user's local
        /// application-data folder.
        /// </summary>
        public static string CHROME_BROWSER_PATH
        {
            get
            {
                if (CHROME_BROWSER_PATH_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    CHROME_BROWSER_PATH_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_CHROME_BROWSER_PATH", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Google\\Chrome\\Application\\chrome.exe";
                    }
                    private_CHROME_BROWSER_PATH = value;
                }
                return private_CHROME_BROWSER_PATH;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_CHROME_BROWSER_PATH", value, EnvironmentVariableTarget.Machine);

                private_CHROME_BROWSER_PATH = value;
            }
        }

        private static int MIN_HARD_SPACE_GBYTE_RefreshTime = -1;
        private static int private_MIN_HARD_SPACE_GBYTE;
        /// <summary>
        /// Cached integer with default 30, parsed once per bucket.
        /// </summary>
        public static int MIN_HARD_SPACE_GBYTE
        {
            get
            {
                if (MIN_HARD_SPACE_GBYTE_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    MIN_HARD_SPACE_GBYTE_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_MIN_HARD_SPACE_GBYTE", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "30";
                    }

                    private_MIN_HARD_SPACE_GBYTE = int.Parse(value);
                }

                return private_MIN_HARD_SPACE_GBYTE;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MIN_HARD_SPACE_GBYTE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_MIN_HARD_SPACE_GBYTE = value;
            }
        }

        private static int MIRELOR_AGENT_PROCESS_NAME_RefreshTime = -1;
        private static string private_MIRELOR_AGENT_PROCESS_NAME;
        /// <summary>
        /// Cached agent executable name. The ARGOS_AGENT_PROCESS_NAME alias reads and writes this
        /// same setting.
        /// </summary>
        public static string MIRELOR_AGENT_PROCESS_NAME
        {
            get
            {
                if (MIRELOR_AGENT_PROCESS_NAME_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    MIRELOR_AGENT_PROCESS_NAME_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_MIRELOR_AGENT_PROCESS_NAME", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "MirelorRPAUxRobotAgent.exe";
                    }
                    private_MIRELOR_AGENT_PROCESS_NAME = value;
                }

                return private_MIRELOR_AGENT_PROCESS_NAME;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MIRELOR_AGENT_PROCESS_NAME", value, EnvironmentVariableTarget.Machine);

                private_MIRELOR_AGENT_PROCESS_NAME = value;
            }
        }

        /// <summary>
        /// String names for scenario versions. getMirelorAgentProcessName compares incoming
        /// versions against these fields.
        /// </summary>
        public class MirelorScenarioVersion
        {
            public static string RPA = "RPA";
            public static string V3 = "V3";
            public static string V2 = "V2";
            public static string V1 = "V1";
        }

        /// <summary>
        /// Executable names chosen by getMirelorAgentProcessName. The V1 name equals the default of
        /// MIRELOR_AGENT_PROCESS_NAME.
        /// </summary>
        public class MirelorAgentProcessName
        {
            public static string V3 = "MirelorRPAUxRobotAgent.V3.exe";
            public static string V2 = "MirelorRPAUxRobotAgent.V2.exe";
            public static string V1 = "MirelorRPAUxRobotAgent.exe";
        }

        /// <summary>
        /// Maps a scenario version to an agent executable. "V3" and "RPA" map to the V3 name and
        /// "V2" to the V2 name. Anything else, including "V1", null or an unknown string, gets the
        /// V1 name.
        /// </summary>
        public static string getMirelorAgentProcessName(string version)
        {
            if( version == MirelorScenarioVersion.V3)
            {
                return MirelorAgentProcessName.V3;
            }else if (version == MirelorScenarioVersion.RPA)
            {
                // RPA로 들어온 것도 일단은 V3 로 실행을 시킨다  
                // 왜냐... Agent 프로그램에서 플랫폼으로 로그를 보낼때는 Agent프로그램이 8개를 제외하고는 @RPA로 세팅되니까
                // Agent에서 로그를 보낸 경우를 말하는게 아니라 이 함수는 Agent 프로세스를 실행시키려고 할 때만 쓰는 함수이기 때문에 
                // 이곳에서 시나리오에 버전명이 RPA로 들어왓을 때 처리를 V3 로 알려줘야 V3 Agent를 실행해주기 때문.
                return MirelorAgentProcessName.V3;
            }
            else if (version == MirelorScenarioVersion.V2)
            {
                return MirelorAgentProcessName.V2;
            }
            // Reached for every version not matched above, so new version strings silently resolve
            // to the V1 executable.
            return MirelorAgentProcessName.V1;
        }

        // Pre-rename (ARGOS) names of the agent settings above.
        public static string ARGOS_AGENT_PROCESS_NAME
        {
            // Pure alias: it reads and writes through MIRELOR_AGENT_PROCESS_NAME, sharing its
            // cache and machine variable.
            get { return MIRELOR_AGENT_PROCESS_NAME; }
            set { MIRELOR_AGENT_PROCESS_NAME = value; }
        }

        public static string ARGOS_VERSION
        {
            // Pure alias for MIRELOR_VERSION, sharing its cache and machine variable.
            get { return MIRELOR_VERSION; }
            set { MIRELOR_VERSION = value; }
        }

        /// <summary>
        /// Adds no members. The inherited static fields can be reached through this name, for
        /// example ArgosScenarioVersion.V3.
        /// </summary>
        public class ArgosScenarioVersion : MirelorScenarioVersion
        {
        }

        public static string getArgosAgentProcessName(string version)
        {
            // Delegates unchanged, so both names give identical results for the same version
            // string.
            return getMirelorAgentProcessName(version);
        }

        /// <summary>
        /// Registry key (HKCU) where the PAM registration (device account, name, keys) is saved.
        /// </summary>
        public static string SAM_SAVE_LOCATION => "Software\\MIRELOR LABS\\UxRobotForRPA";

        /// <summary>
        /// Milliseconds the manager waits before trying again after a failed pass.
        /// </summary>
        public static int THREAD_SLEEP2
        {
            get
            {
                // Uncached: the machine variable is read on every get, with 60000 used when it is
                // missing or empty.
                string value = Environment.GetEnvironmentVariable("RPA_THREAD_SLEEP2", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "60000";
                }
                return int.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_THREAD_SLEEP2", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        private static int SCENARIOSTUDIO_LOG_FOLDER_RefreshTime = -1;
        private static string private_SCENARIOSTUDIO_LOG_FOLDER;

        /// <summary>
        /// Log folder kept in the WinForms per-user application registry key. It defaults to
        /// WEBSITEMONITOR_BASE_FOLDER + "Logs", for example "C:\App\Logs", and is cached per
        /// bucket.
        /// </summary>
        public static string SCENARIOSTUDIO_LOG_FOLDER
        {
            get
            {
                if (SCENARIOSTUDIO_LOG_FOLDER_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    SCENARIOSTUDIO_LOG_FOLDER_RefreshTime = ((Environment.TickCount / realoadInterval));

                    // Kept in the application's user registry key, not in an environment variable.
                    private_SCENARIOSTUDIO_LOG_FOLDER = (string)getEnvValueFromRegistry("SCENARIOSTUDIO_LOG_FOLDER", WEBSITEMONITOR_BASE_FOLDER + "Logs");
                }

                return private_SCENARIOSTUDIO_LOG_FOLDER;
            }
            set
            {
                // A null value is not written by setEnvValueToRegistry, but the cache still takes
                // null and returns it until the next bucket reload.
                setEnvValueToRegistry("SCENARIOSTUDIO_LOG_FOLDER", value);
                private_SCENARIOSTUDIO_LOG_FOLDER = value;
            }
        }

        /// <summary>
        /// Reads from Application.UserAppDataRegistry; a failure is logged and gives the default.
        /// </summary>
        private static object getEnvValueFromRegistry(string optionProperty, object defaultValue)
        {
            try
            {
                // UserAppDataRegistry is a per-user key that WinForms derives from the
                // application's company, product and version. A value saved under one version is
                // therefore not seen after the version changes.
                return System.Windows.Forms.Application.UserAppDataRegistry.GetValue(optionProperty, defaultValue);
            }
            catch (Exception e)
            {
                Logger.Error("Get enviroment value from registry error => {0}", e.ToString());
                return defaultValue;
            }
        }

        private static void setEnvValueToRegistry(string optionProperty, object value)
        {
            // Null is skipped without writing. Any other object is stored as given, and failures
            // are logged at error level without being rethrown.
            if (value == null)
                return;

            try
            {
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue(optionProperty, value);
            }
            catch (Exception e)
            {
                Logger.Error("Set enviroment value to registry error => {0}", e.ToString());
            }
        }

        private static int MIRELOR_VERSION_RefreshTime = -1;
        private static string private_MIRELOR_VERSION;
        /// <summary>
        /// Cached version string with default "V1", which getMirelorAgentProcessName maps to the V1
        /// executable.
        /// </summary>
        public static string MIRELOR_VERSION
        {
            get
            {
                if (MIRELOR_VERSION_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    MIRELOR_VERSION_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_MIRELOR_VERSION", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "V1";
                    }
                    private_MIRELOR_VERSION = value;
                }
 
                return private_MIRELOR_VERSION;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MIRELOR_VERSION", value, EnvironmentVariableTarget.Machine);

                private_MIRELOR_VERSION = value;
            }
        }

        private static int MAX_RESULT_IDLE_TIME_RefreshTime = -1;
        private static int private_MAX_RESULT_IDLE_TIME;
        /// <summary>
        /// Cached integer, parsed once per bucket; a non-numeric variable throws FormatException on
        /// reload.
        /// </summary>
        public static int MAX_RESULT_IDLE_TIME
        {
            get
            {
                if (MAX_RESULT_IDLE_TIME_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    MAX_RESULT_IDLE_TIME_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_MAX_RESULT_IDLE_TIME", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "300"; // 5분 
                    }

                    private_MAX_RESULT_IDLE_TIME = int.Parse(value);
                }

                return private_MAX_RESULT_IDLE_TIME;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MAX_RESULT_IDLE_TIME", value.ToString(), EnvironmentVariableTarget.Machine);

                private_MAX_RESULT_IDLE_TIME = value;
            }
        }

        private static int REBOOT_CONNECT_IDLE_SECS_RefreshTime = -1;
        private static int private_REBOOT_CONNECT_IDLE_SECS;
        /// <summary>
        /// Cached integer with default 900, parsed once per bucket.
        /// </summary>
        public static int REBOOT_CONNECT_IDLE_SECS
        {
            get
            {
                if (REBOOT_CONNECT_IDLE_SECS_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    REBOOT_CONNECT_IDLE_SECS_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_REBOOT_CONNECT_IDLE_SECS", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "900"; // 15분 
                    }

                    private_REBOOT_CONNECT_IDLE_SECS = int.Parse(value);
                }

                return private_REBOOT_CONNECT_IDLE_SECS;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_REBOOT_CONNECT_IDLE_SECS", value.ToString(), EnvironmentVariableTarget.Machine);

                private_REBOOT_CONNECT_IDLE_SECS = value;
            }
        }

        private static int REBOOT_DATA_IDLE_SECS_RefreshTime = -1;
        private static int private_REBOOT_DATA_IDLE_SECS;
        /// <summary>
        /// Cached integer with default 1200, parsed once per bucket.
        /// </summary>
        public static int REBOOT_DATA_IDLE_SECS
        {
            get
            {
                if (REBOOT_DATA_IDLE_SECS_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    REBOOT_DATA_IDLE_SECS_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_REBOOT_DATA_IDLE_SECS", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "1200"; // 20분 
                    }

                    private_REBOOT_DATA_IDLE_SECS = int.Parse(value);
                }

                return private_REBOOT_DATA_IDLE_SECS;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_REBOOT_DATA_IDLE_SECS", value.ToString(), EnvironmentVariableTarget.Machine);

                private_REBOOT_DATA_IDLE_SECS = value;
            }
        }

        private static int MIRELOR_SENTRY_CSHARP_DSN_RefreshTime = -1;
        private static string private_MIRELOR_SENTRY_CSHARP_DSN;
        /// <summary>
        /// Cached connection string for error reporting, read from the machine variable and
        /// replaced by a built-in template only when that variable is empty.
        /// </summary>
        public static string MIRELOR_SENTRY_CSHARP_DSN
        {
            get
            {
                if (MIRELOR_SENTRY_CSHARP_DSN_RefreshTime != (Environment.TickCount / realoadInterval))
                {
                    MIRELOR_SENTRY_CSHARP_DSN_RefreshTime = ((Environment.TickCount / realoadInterval));
                    string value = Environment.GetEnvironmentVariable("RPA_MIRELOR_SENTRY_CSHARP_DSN", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "https://<SENTRY_PUBLIC_KEY>:<SENTRY_SECRET_KEY>@sentry.example/<SENTRY_PROJECT_ID>"; // c샵으로 로깅
                    }
                    private_MIRELOR_SENTRY_CSHARP_DSN = value;
                }
                return private_MIRELOR_SENTRY_CSHARP_DSN;

            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_MIRELOR_SENTRY_CSHARP_DSN", value, EnvironmentVariableTarget.Machine);

                private_MIRELOR_SENTRY_CSHARP_DSN = value;
            }
        }

        private static int IS_SEND_MIRELOR_SENTRY_LOG_RefreshTime = -1;
        private static bool? private_IS_SEND_MIRELOR_SENTRY_LOG;
        /// <summary>
        /// Read once per process, not per bucket. The nullable cache is filled on the first get and
        /// afterwards changes only through the setter.
        /// </summary>
        public static bool IS_SEND_MIRELOR_SENTRY_LOG
        {
            get
            {
                if (private_IS_SEND_MIRELOR_SENTRY_LOG == null)
                {
                    string value = Environment.GetEnvironmentVariable("RPA_IS_SEND_MIRELOR_SENTRY_LOG", EnvironmentVariableTarget.Machine);

                    bool value2;
                    // TryParse ignores case and surrounding white space, and never throws. A
                    // missing variable or text such as "1" becomes false.
                    if (bool.TryParse(value, out value2))
                    {
                        private_IS_SEND_MIRELOR_SENTRY_LOG = value2;
                    }
                    else
                    {
                        private_IS_SEND_MIRELOR_SENTRY_LOG = false;
                    }

                }
 
                return private_IS_SEND_MIRELOR_SENTRY_LOG.Value;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_SEND_MIRELOR_SENTRY_LOG", value.ToString(), EnvironmentVariableTarget.Machine);

                private_IS_SEND_MIRELOR_SENTRY_LOG = value;
            }
        }

        private static int IS_RENDERVIEW_AGENT_CAPTURE_RefreshTime = -1;
        private static bool? private_IS_RENDERVIEW_AGENT_CAPTURE;
        /// <summary>
        /// Same once-per-process pattern: false unless the variable parses as true, with only the
        /// setter changing it later.
        /// </summary>
        public static bool IS_RENDERVIEW_AGENT_CAPTURE
        {
            get
            {
                if (private_IS_RENDERVIEW_AGENT_CAPTURE == null)
                {
                    string value = Environment.GetEnvironmentVariable("RPA_IS_RENDERVIEW_AGENT_CAPTURE", EnvironmentVariableTarget.Machine);

                    bool value2;
                    if (bool.TryParse(value, out value2))
                    {
                        private_IS_RENDERVIEW_AGENT_CAPTURE = value2;
                    }
                    else
                    {
                        private_IS_RENDERVIEW_AGENT_CAPTURE = false;
                    }

                }

                return private_IS_RENDERVIEW_AGENT_CAPTURE.Value;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_RENDERVIEW_AGENT_CAPTURE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_IS_RENDERVIEW_AGENT_CAPTURE = value;
            }
        }

        private static int IS_REQUEST_HOST_LOG_USE_RefreshTime = -1;
        private static bool? private_IS_REQUEST_HOST_LOG_USE;
        /// <summary>
        /// Same once-per-process pattern as IS_SEND_MIRELOR_SENTRY_LOG, defaulting to false.
        /// </summary>
        public static bool IS_REQUEST_HOST_LOG_USE
        {
            get
            {
                if (private_IS_REQUEST_HOST_LOG_USE == null)
                {
                    string value = Environment.GetEnvironmentVariable("RPA_IS_REQUEST_HOST_LOG_USE", EnvironmentVariableTarget.Machine);

                    bool value2;
                    if (bool.TryParse(value, out value2))
                    {
                        private_IS_REQUEST_HOST_LOG_USE = value2;
                    }
                    else
                    {
                        private_IS_REQUEST_HOST_LOG_USE = false;
                    }

                }

                return private_IS_REQUEST_HOST_LOG_USE.Value;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_REQUEST_HOST_LOG_USE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_IS_REQUEST_HOST_LOG_USE = value;
            }
        }

        private static int IS_INTERNET_TEMP_DIR_CHANGE_RefreshTime = -1;
        private static bool? private_IS_INTERNET_TEMP_DIR_CHANGE;
        /// <summary>
        /// Same once-per-process pattern, defaulting to false when the variable is missing or not a
        /// boolean.
        /// </summary>
        public static bool IS_INTERNET_TEMP_DIR_CHANGE
        {
            get
            {
                if (private_IS_INTERNET_TEMP_DIR_CHANGE == null)
                {
                    string value = Environment.GetEnvironmentVariable("RPA_IS_INTERNET_TEMP_DIR_CHANGE", EnvironmentVariableTarget.Machine);

                    bool value2;
                    if (bool.TryParse(value, out value2))
                    {
                        private_IS_INTERNET_TEMP_DIR_CHANGE = value2;
                    }
                    else
                    {
                        private_IS_INTERNET_TEMP_DIR_CHANGE = false;
                    }

                }

                return private_IS_INTERNET_TEMP_DIR_CHANGE.Value;
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IS_INTERNET_TEMP_DIR_CHANGE", value.ToString(), EnvironmentVariableTarget.Machine);

                private_IS_INTERNET_TEMP_DIR_CHANGE = value;
            }
        }
        /// <summary>
        /// Uncached integer with default 1280, read from the machine variable on each get.
        /// </summary>
        public static int IE_BROWSER_WIDTH
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_IE_BROWSER_WIDTH", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "1280";
                }
                return int.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_IE_BROWSER_WIDTH", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        public static int FAIL_REPORT_FILE_RETENTION_MINUTE
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("RPA_FAIL_REPORT_FILE_RETENTION_MINUTE", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(value))
                {
                    value = "10080"; // 7day = 60(min)*24(hour)*7(day)
                }
                return int.Parse(value);
            }
            set
            {
                EnvironmentSetEnvironmentVariable("RPA_FAIL_REPORT_FILE_RETENTION_MINUTE", value.ToString(), EnvironmentVariableTarget.Machine);
            }
        }

        /// <summary>
        /// Probe type names as compile-time constants. Their texts match the literals compared in
        /// MIRELOR_USER_PASSWORD, though ASP2 and BELBEVEX have no branch there.
        /// </summary>
        public static class PROBE_TYPE
        {
            public const string ASP = "ASP";
            public const string ASP2 = "ASP2";
            public const string DEMO = "Demo";
            public const string PRIVILIX = "PRIVILIX";
            public const string Standalone = "Standalone";
            public const string WebIndex = "WebIndex";
            public const string JPN = "JPN";
            public const string TELRITIX = "TELRITIX";
            public const string JALBEVIO = "JALBEVIO";
            public const string BELBEVEX = "BELBEVEX";
            public const string RPA = "RPA";
        }

        /// <summary>
        /// Starts a write of one machine-level environment variable and returns without waiting for
        /// it. Callers see the new value only through their own caches until the write lands.
        /// </summary>
        public static void EnvironmentSetEnvironmentVariable(string variable, string value, EnvironmentVariableTarget target)
        {

            // A new Thread is a foreground thread by default, so the process does not finish
            // exiting until a pending write completes.
            System.Threading.Thread myNewThread = new System.Threading.Thread(delegate ()
            {
                try
                {
                    // Writing at machine scope needs administrator rights. Without them the call
                    // throws, and the handler below turns that into a warning.
                    Environment.SetEnvironmentVariable(variable, value, EnvironmentVariableTarget.Machine);
                }
                catch (Exception)
                {
                    // The exception is not rethrown, so the setter that started this thread never
                    // learns that the write failed. The cached value stays in effect until the
                    // next reload reads the old variable.
                    Logger.Warning("Need To Admin Authority : {0}");
                }
                 
            });

            // The thread is not joined or tracked, so two quick sets of the same variable may
            // finish in either order.
            myNewThread.Start();
        }
    }
}
