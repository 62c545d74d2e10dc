/*
 * Exposes the probe's settings as static properties, most backed by a user-level environment
 * variable and two by the registry. Most properties cache their value in a private static field
 * and reload it only when Environment.TickCount divided by realoadInterval moves into a new
 * bucket; the rest read the variable on every access. When a variable is absent or empty, a
 * built-in default is used, and several defaults come from other properties: server addresses and
 * the password depend on ARGOS_PROBE_TYPE, and paths depend on WEBSITEMONITOR_BASE_FOLDER. Setters
 * of cached properties persist the value and also overwrite the cache, so this process sees the
 * change at once while other processes see it at their next reload. Numeric and bool settings go
 * through int.Parse, float.Parse or bool.Parse, so malformed stored text throws on read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// 모니터링 프로브의 환경 설정 값을 전역 변수로 설정하여 관리
    /// 개발 및 테스트 머신에 대한 설정 조정을 쉽게 하기 위한 Util 클래스
    /// </summary>
    public class UserEnvironment
    {
        /// <summary>
        /// Length in milliseconds of one cache bucket, shared by every cached property. Each getter
        /// compares Environment.TickCount / realoadInterval with its own stored bucket number, so a
        /// reload happens when the integer quotient changes, not ten minutes after the previous
        /// load. Example: a load at TickCount 1,199,000 records bucket 1; a read at 1,200,000 gives
        /// bucket 2 and reloads only one second later, while every read from 1,200,000 to 1,799,999
        /// reuses that load. Changing this field changes the cadence of all cached settings
        /// together.
        /// </summary>
        static int realoadInterval = 600000; // 10분

        /// <summary>
        /// Bucket number of the last load. Starting at -1 keeps it out of step with the bucket of
        /// any positive TickCount, so the first read in a process loads the value. Each cached
        /// property below pairs a field like this with a private_ backing field and repeats the
        /// same check, record and load steps.
        /// </summary>
        static int ARGOS_PROBE_TYPE_RefreshTime = -1;

        /// <summary>
        /// Value returned between reloads; it is null until the first read and is overwritten both
        /// by the getter's reload and by the setter.
        /// </summary>
        private static string private_ARGOS_PROBE_TYPE;

        /// <summary>
        /// Probe type string that CENTER_SERVER_INFO, DAILY_SERVER_INFO and ARGOS_USER_PASSWORD
        /// compare against the PROBE_TYPE constants when their own variables are unset.
        /// </summary>
        public static string ARGOS_PROBE_TYPE
        {
            get
            {
               // The bucket is recorded before the variable is read, so within one bucket only the
               // first read pays for the environment lookup, and a lookup that throws is not
               // retried until the bucket changes.
               if(UserEnvironment.ARGOS_PROBE_TYPE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    ARGOS_PROBE_TYPE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    // Reading with EnvironmentVariableTarget.User goes to the per-user stored
                    // environment rather than this process's own block, so a value written by
                    // another process after this one started is picked up at the next reload.
                    string value = Environment.GetEnvironmentVariable("ARGOS_PROBE_TYPE", EnvironmentVariableTarget.User);
                    // A missing or empty variable becomes the empty string, not null, so the ==
                    // comparisons in dependent getters are well defined and an unset type matches
                    // no PROBE_TYPE constant, sending those getters to their final else branch.
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "";
                    }
                    private_ARGOS_PROBE_TYPE = value;
                }

                return private_ARGOS_PROBE_TYPE;
            }
            set
            {
                // Writing through the User target persists the variable for later reads by any
                // process of this user. Passing null removes the variable and caches null here
                // until the next bucket, after which the getter returns the empty string.
                Environment.SetEnvironmentVariable("ARGOS_PROBE_TYPE", value, EnvironmentVariableTarget.User);
                // The cache is overwritten directly so this process uses the new type at once
                // instead of waiting for the next bucket; dependent properties keep their own
                // cached defaults until their buckets change.
                private_ARGOS_PROBE_TYPE = value;
            }
        }

        /// <summary>
        /// Bucket field for CENTER_SERVER_INFO; see ARGOS_PROBE_TYPE_RefreshTime for how the number
        /// is used.
        /// </summary>
        static int CENTER_SERVER_INFO_RefreshTime = -1;

        private static string private_CENTER_SERVER_INFO;

        /// <summary>
        /// host:port of the center server. An explicit CENTER_SERVER_INFO variable wins; otherwise
        /// the default is chosen from the probe type.
        /// </summary>
        public static string CENTER_SERVER_INFO
        {
            get
            {
               if(UserEnvironment.CENTER_SERVER_INFO_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    CENTER_SERVER_INFO_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    // A stored value is returned exactly as written, with no check that it has
                    // host:port form.
                    string value = Environment.GetEnvironmentVariable("CENTER_SERVER_INFO", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                    {
                        // Each branch calls the ARGOS_PROBE_TYPE getter again and compares with
                        // ordinal, case-sensitive ==. ASP, ASP2 and every unmatched type,
                        // including the empty string from an unset variable, resolve to the same
                        // default. For example a type stored as asp in lower case matches no
                        // branch and lands in the last else.
                        if (ARGOS_PROBE_TYPE == PROBE_TYPE.ASP)
                            value = "manager.example:8080";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.DEMO)
                            value = "203.0.113.10:8080";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.PRIVILIX)
                            value = "manager2.example:8080";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.ASP2)
                            value = "manager.example:8080";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.Standalone)
                            value = "localhost:8080";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.WebIndex)
                            value = "webindex-manager.example:8080";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.JPN)
                            value = "jp-manager.example:8080";
                        else
                            value = "manager.example:8080";
                    }

                    private_CENTER_SERVER_INFO = value;
                }

                return private_CENTER_SERVER_INFO;
            }
            set
            {
                // Only this cache is updated; CENTER_SERVER_INFO_FOR_AGENT, when it derived its
                // value from this property, keeps the old address until its own bucket changes.
                Environment.SetEnvironmentVariable("CENTER_SERVER_INFO", value, EnvironmentVariableTarget.User);
                private_CENTER_SERVER_INFO = value;
            }
        }

        static int DAILY_SERVER_INFO_RefreshTime = -1;

        private static string private_DAILY_SERVER_INFO;

        /// <summary>
        /// host:port of the daily server, chosen the same way as CENTER_SERVER_INFO: the variable
        /// first, then a probe-type default.
        /// </summary>
        public static string DAILY_SERVER_INFO
        {
            get
            {
               if(UserEnvironment.DAILY_SERVER_INFO_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    DAILY_SERVER_INFO_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("DAILY_SERVER_INFO", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                    {
                        // Same selection as CENTER_SERVER_INFO, though WebIndex is tested before
                        // Standalone here. The constants are distinct, so the order does not
                        // change which branch runs. The Demo and WebIndex defaults use port 8880
                        // while the others use 8080, and ASP, ASP2 and unmatched types share the
                        // final default.
                        if (ARGOS_PROBE_TYPE == PROBE_TYPE.ASP)
                        {
                            value = "daily.example:8080";
                        }
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.DEMO)
                        {
                            value = "demo.example:8880";
                        }
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.PRIVILIX)
                        {
                            value = "daily2.example:8080";
                        }
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.ASP2)
                        {
                            value = "daily.example:8080";
                        }
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.WebIndex)
                        {
                            value = "webindex.example:8880";
                        }
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.Standalone)
                        {
                            value = "localhost:8080";
                        }
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.JPN)
                        {
                            value = "jp-manager.example:8080";
                        }
                        else
                        {
                            value = "daily.example:8080";
                        }
                    }

                    private_DAILY_SERVER_INFO = value;
                }

                return private_DAILY_SERVER_INFO;
            }
            set
            {
                // Only the DAILY_SERVER_INFO variable and its cache change; the center server
                // settings are untouched.
                Environment.SetEnvironmentVariable("DAILY_SERVER_INFO", value, EnvironmentVariableTarget.User);
                private_DAILY_SERVER_INFO = value;
            }
        }

        static int CENTER_SERVER_INFO_FOR_AGENT_RefreshTime = -1;

        private static string private_CENTER_SERVER_INFO_FOR_AGENT;

        /// <summary>
        /// Address handed to the agent; it defaults to whatever CENTER_SERVER_INFO resolves to.
        /// </summary>
        public static string CENTER_SERVER_INFO_FOR_AGENT
        {
            get
            {
               if(UserEnvironment.CENTER_SERVER_INFO_FOR_AGENT_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    CENTER_SERVER_INFO_FOR_AGENT_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("CENTER_SERVER_INFO_FOR_AGENT", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                    {
                        // Falls back to CENTER_SERVER_INFO, which itself falls back to a
                        // probe-type default, so with neither variable set both properties give
                        // the same host:port. The result is copied into this property's own cache,
                        // so a later change to CENTER_SERVER_INFO shows here only after this
                        // property's bucket changes.
                        value = CENTER_SERVER_INFO;
                    }

                    private_CENTER_SERVER_INFO_FOR_AGENT = value;
                }

                return private_CENTER_SERVER_INFO_FOR_AGENT;
            }
            set
            {
                Environment.SetEnvironmentVariable("CENTER_SERVER_INFO_FOR_AGENT", value, EnvironmentVariableTarget.User);
                private_CENTER_SERVER_INFO_FOR_AGENT = value;
            }
        }


        /// <summary>
        /// Uncached: every access reads the user variable again, so changes from other processes
        /// apply at once, at the cost of an environment lookup per call. Default 20.
        /// </summary>
        public static int RESTART_PROBE_MAX_COUNT
        {
            get
            {
            string value = Environment.GetEnvironmentVariable("RESTART_PROBE_MAX_COUNT", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "20";

                // A non-numeric stored value makes int.Parse throw FormatException on every read,
                // and a number outside the Int32 range throws OverflowException; nothing here
                // clamps or validates the count.
                return int.Parse(value);
            }
            set
            {
                // value.ToString() writes the plain integer form, which int.Parse reads back, so
                // values written here always round-trip.
                Environment.SetEnvironmentVariable("RESTART_PROBE_MAX_COUNT", value.ToString(), EnvironmentVariableTarget.User);
            }
        }

        /// <summary>
        /// 최대 캡쳐 세로 크기
        /// 이 값에 따라서 캡쳐 sub이미지 갯수가 결정됨
        /// </summary>
        public static int MAX_CAPTURE_HEIGHT
        {
            // Uncached like RESTART_PROBE_MAX_COUNT; default 2048. The stored number is returned
            // without bounds, so zero or negative values reach callers unchanged.
            get
            {
            string value = Environment.GetEnvironmentVariable("MAX_CAPTURE_HEIGHT", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "2048";

                return int.Parse(value);
            }
            set
            {
                Environment.SetEnvironmentVariable("MAX_CAPTURE_HEIGHT", value.ToString(), EnvironmentVariableTarget.User);
            }
        }

        /// <summary>
        /// 최대 캡쳐 가로 크기
        /// </summary>
        public static int MAX_CAPTURE_WIDTH
        {
            // Uncached; default 1280. As with the height, no range check is applied to the stored
            // number.
            get
            {
            string value = Environment.GetEnvironmentVariable("MAX_CAPTURE_WIDTH", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "1280";

                return int.Parse(value);
            }
            set
            {
                Environment.SetEnvironmentVariable("MAX_CAPTURE_WIDTH", value.ToString(), EnvironmentVariableTarget.User);
            }
        }

        /// <summary>
        /// Bucket field for the cached thumbnail ratio.
        /// </summary>
        static int RATIO_THUMNAIL_CAPTURE_RefreshTime = -1;

        private static float private_RATIO_THUMNAIL_CAPTURE;

        /// <summary>
        /// 썸네일 이미지 비율
        /// 0.6은 60%
        /// </summary>
        public static float RATIO_THUMNAIL_CAPTURE
        {
            // Cached float with default 0.6; the value is returned as parsed, with no check that
            // it lies between 0 and 1.
            get
            {
               if(UserEnvironment.RATIO_THUMNAIL_CAPTURE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    RATIO_THUMNAIL_CAPTURE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("RATIO_THUMNAIL_CAPTURE", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = (0.6f).ToString();

                    // float.Parse uses the current culture. A stored "0.6" can fail or mean
                    // something else under a culture whose decimal separator is a comma. The
                    // default is formatted in the current culture, so it parses back correctly.
                    private_RATIO_THUMNAIL_CAPTURE = float.Parse(value);
                }

                return private_RATIO_THUMNAIL_CAPTURE;
            }
            set
            {
                // The setter formats with the current culture as well, so a value written here
                // parses back in any process using the same culture; a process whose culture has a
                // different decimal separator may fail to parse it or read a different number.
                Environment.SetEnvironmentVariable("RATIO_THUMNAIL_CAPTURE", value.ToString(), EnvironmentVariableTarget.User);
                UserEnvironment.private_RATIO_THUMNAIL_CAPTURE = value;
            }
        }


        /// <summary>
        /// Uncached flag with default False. bool.Parse accepts True or False in any letter case,
        /// with surrounding whitespace, and throws FormatException for anything else such as 1 or
        /// yes.
        /// </summary>
        public static bool IS_UPLOAD_CAPTURE
        {
            get
            {
            string value = Environment.GetEnvironmentVariable("IS_UPLOAD_CAPTURE", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "False";

                return bool.Parse(value);
            }
            set
            {
                // bool.ToString() writes True or False, so values written through this setter
                // always parse back.
                Environment.SetEnvironmentVariable("IS_UPLOAD_CAPTURE", value.ToString(), EnvironmentVariableTarget.User);
            }
        }

        /// <summary>
        /// 대용량 툴 Db용. 캡쳐할 필요가 없음.
        /// </summary>
        public static bool IS_CAPTURE_PROBE
        {
            // Uncached; unlike most flags in this class the default is True, so capture stays on
            // unless the variable holds False.
            get
            {
            string value = Environment.GetEnvironmentVariable("IS_CAPTURE_PROBE", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "True";

                return bool.Parse(value);
            }
            set
            {
                Environment.SetEnvironmentVariable("IS_CAPTURE_PROBE", value.ToString(), EnvironmentVariableTarget.User);
            }
        }

        /// <summary>
        /// 캡쳐를 저장하는 기본폴더
        /// </summary>
        public static string CAPTURE_BASE_DIR
        {
            // Uncached. The default is the relative name SubResult and is not combined with
            // WEBSITEMONITOR_BASE_FOLDER here, so it stays relative until the code using it
            // resolves it.
            get
            {
            string value = Environment.GetEnvironmentVariable("CAPTURE_BASE_DIR", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "SubResult";

                return value;
            }
            set
            {
                // Passing null to SetEnvironmentVariable removes the variable, so the next read
                // returns the SubResult default again.
                Environment.SetEnvironmentVariable("CAPTURE_BASE_DIR", value, EnvironmentVariableTarget.User);
            }
        }

        /// <summary>
        /// 전면광고 차단하지 않음.
        /// </summary>
        public static bool IS_FOREGROUND_PROBE
        {
            get
            {
            // Uncached flag with default False; malformed text throws from bool.Parse on each
            // read.
            string value = Environment.GetEnvironmentVariable("IS_FOREGROUND_PROBE", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "False";

                return bool.Parse(value);
            }
            set
            {
                Environment.SetEnvironmentVariable("IS_FOREGROUND_PROBE", value.ToString(), EnvironmentVariableTarget.User);
            }
        }


        /// <summary>
        /// 24 : Saves each full image.
        /// 9 : Must be only once a day around 9 o'clock in the morning, Full-screen images should be saved.
        /// </summary>
        public static int HOUR_SAVE_FULL_IMG
        {
            // Uncached hour setting with default 9. The number is not range-checked, so values
            // outside 0 to 24 are returned as stored.
            get
            {
            string value = Environment.GetEnvironmentVariable("HOUR_SAVE_FULL_IMG", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "9";

                return int.Parse(value);
            }
            set
            {
                Environment.SetEnvironmentVariable("HOUR_SAVE_FULL_IMG", value.ToString(), EnvironmentVariableTarget.User);
            }
        }

        /// <summary>
        /// Uncached flag with default True; like IS_CAPTURE_PROBE it is on unless the variable says
        /// False.
        /// </summary>
        public static bool IS_SAVE_HTML_PROBE
        {
            get
            {
            string value = Environment.GetEnvironmentVariable("IS_SAVE_HTML_PROBE", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "True";

                return bool.Parse(value);
            }
            set
            {
                Environment.SetEnvironmentVariable("IS_SAVE_HTML_PROBE", value.ToString(), EnvironmentVariableTarget.User);
            }
        }


        /// <summary>
        /// Bucket field for the cached log level.
        /// </summary>
        static int LOG_LEVEL_RefreshTime = -1;

        private static int private_LOG_LEVEL;

        /// <summary>
        /// Cached integer with default 4; a change made by another process takes effect here only
        /// at the next bucket, up to realoadInterval milliseconds later.
        /// </summary>
        public static int LOG_LEVEL
        {
            get
            {
               if(UserEnvironment.LOG_LEVEL_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    LOG_LEVEL_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("LOG_LEVEL", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "4";

                    // The bucket was already recorded above, so if int.Parse throws, the exception
                    // reaches this caller once and later reads in the same bucket return the
                    // previous cached level, or 0 before any successful load, until the bucket
                    // changes. The same holds for every cached property that parses.
                    private_LOG_LEVEL = int.Parse(value);
                }

                return private_LOG_LEVEL;
            }
            set
            {
                // Writing here updates the cache immediately, so this process switches level
                // without waiting for a bucket change.
                Environment.SetEnvironmentVariable("LOG_LEVEL", value.ToString(), EnvironmentVariableTarget.User);
                UserEnvironment.private_LOG_LEVEL = value;
            }
        }

        static int WEBSITEMONITOR_LOG_FOLDER_RefreshTime = -1;

        private static string private_WEBSITEMONITOR_LOG_FOLDER;

        /// <summary>
        /// Cached folder for log files, defaulting to a Logs folder under
        /// WEBSITEMONITOR_BASE_FOLDER.
        /// </summary>
        public static string WEBSITEMONITOR_LOG_FOLDER
        {
            get
            {
               if(UserEnvironment.WEBSITEMONITOR_LOG_FOLDER_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    WEBSITEMONITOR_LOG_FOLDER_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("WEBSITEMONITOR_LOG_FOLDER", EnvironmentVariableTarget.User);
                    // Example: a base folder of C:\Probe gives C:\Probe\Logs. The base folder
                    // getter runs here, so an unset base also triggers its own default
                    // computation.
                    if (string.IsNullOrEmpty(value))
                        value = Path.Combine(WEBSITEMONITOR_BASE_FOLDER, "Logs");

                    private_WEBSITEMONITOR_LOG_FOLDER = value;
                }

                return private_WEBSITEMONITOR_LOG_FOLDER;
            }
            set
            {
                Environment.SetEnvironmentVariable("WEBSITEMONITOR_LOG_FOLDER", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_WEBSITEMONITOR_LOG_FOLDER = value;
            }
        }

        static int SCENARIOSTUDIO_LOG_FOLDER_RefreshTime = -1;

        private static string private_SCENARIOSTUDIO_LOG_FOLDER;

        /// <summary>
        /// Cached folder read from the application registry key rather than the environment; the
        /// read path is described in getEnvValueFromRegistry.
        /// </summary>
        public static string SCENARIOSTUDIO_LOG_FOLDER
        {
            get
            {
               if(UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SCENARIOSTUDIO_LOG_FOLDER_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    // Unlike its neighbours, this value is kept in the application's user registry
                    // key through getEnvValueFromRegistry, not in an environment variable. Its
                    // default follows the same path as WEBSITEMONITOR_LOG_FOLDER.
                    private_SCENARIOSTUDIO_LOG_FOLDER = (string)getEnvValueFromRegistry("SCENARIOSTUDIO_LOG_FOLDER", Path.Combine(WEBSITEMONITOR_BASE_FOLDER, "Logs"));
                }

                return private_SCENARIOSTUDIO_LOG_FOLDER;
            }

            set
            {
                // setEnvValueToRegistry skips null, so assigning null leaves the registry as it
                // was while the cache holds null until the next reload restores the stored value
                // or the computed default.
                setEnvValueToRegistry("SCENARIOSTUDIO_LOG_FOLDER", value);
                UserEnvironment.private_SCENARIOSTUDIO_LOG_FOLDER = value;
            }
        }

        /// <summary>
        /// Bucket field for the base folder, which several other defaults depend on.
        /// </summary>
        static int WEBSITEMONITOR_BASE_FOLDER_RefreshTime = -1;

        private static string private_WEBSITEMONITOR_BASE_FOLDER;

        /// <summary>
        /// Root folder from which the log folders, the agent executable path and
        /// TRACERT_PROCESSNAME build their defaults; changing it moves those defaults at each one's
        /// next reload, while explicitly set values stay as they are.
        /// </summary>
        public static string WEBSITEMONITOR_BASE_FOLDER
        {
            get
            {
               if(UserEnvironment.WEBSITEMONITOR_BASE_FOLDER_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    WEBSITEMONITOR_BASE_FOLDER_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("WEBSITEMONITOR_BASE_FOLDER", EnvironmentVariableTarget.User);
                    // Default is the parent of the application's base directory. Example: a base
                    // directory of C:\Probe\Win\ gives C:\Probe; DirectoryInfo.Parent ignores the
                    // trailing separator, so it does not add an extra level.
                    if (string.IsNullOrEmpty(value))
                        value = (new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory)).Parent.FullName;

                    private_WEBSITEMONITOR_BASE_FOLDER = value;
                }

                return private_WEBSITEMONITOR_BASE_FOLDER;
            }
            set
            {
                // Setting the base folder updates only this cache; dependent properties such as
                // WEBSITEMONITOR_LOG_FOLDER pick up the new folder when their own buckets change.
                Environment.SetEnvironmentVariable("WEBSITEMONITOR_BASE_FOLDER", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_WEBSITEMONITOR_BASE_FOLDER = value;
            }
        }

        static int WEBSITEMONITOR_AGENT_MODULE_FILE_NAME_RefreshTime = -1;

        private static string private_WEBSITEMONITOR_AGENT_MODULE_FILE_NAME;

        /// <summary>
        /// Executable file name, without a folder, that WEBSITEMONITOR_AGENT_MODULE_FILE appends to
        /// the Win subfolder when its own variable is unset.
        /// </summary>
        public static string WEBSITEMONITOR_AGENT_MODULE_FILE_NAME
        {
            get
            {
               if(UserEnvironment.WEBSITEMONITOR_AGENT_MODULE_FILE_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    WEBSITEMONITOR_AGENT_MODULE_FILE_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("WEBSITEMONITOR_AGENT_MODULE_FILE_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "WebSiteMonitorAgent.exe";

                    private_WEBSITEMONITOR_AGENT_MODULE_FILE_NAME = value;
                }

                return private_WEBSITEMONITOR_AGENT_MODULE_FILE_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("WEBSITEMONITOR_AGENT_MODULE_FILE_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_WEBSITEMONITOR_AGENT_MODULE_FILE_NAME = value;
            }
        }

        /// <summary>
        /// Agent 실행 파일 위치
        /// </summary>
        static int WEBSITEMONITOR_AGENT_MODULE_FILE_RefreshTime = -1;

        private static string private_WEBSITEMONITOR_AGENT_MODULE_FILE;

        /// <summary>
        /// Full path of the agent executable, cached; an explicit variable overrides the computed
        /// path entirely.
        /// </summary>
        public static string WEBSITEMONITOR_AGENT_MODULE_FILE
        {
            get
            {
               if(UserEnvironment.WEBSITEMONITOR_AGENT_MODULE_FILE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    WEBSITEMONITOR_AGENT_MODULE_FILE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("WEBSITEMONITOR_AGENT_MODULE_FILE", EnvironmentVariableTarget.User);
                    // Nested Path.Combine builds base\Win\name. With a base of C:\Probe and the
                    // default name this gives C:\Probe\Win\WebSiteMonitorAgent.exe. If the name
                    // property holds a rooted path, Path.Combine returns that path alone.
                    if (string.IsNullOrEmpty(value))
                        value = Path.Combine(Path.Combine(WEBSITEMONITOR_BASE_FOLDER, "Win"), WEBSITEMONITOR_AGENT_MODULE_FILE_NAME);

                    private_WEBSITEMONITOR_AGENT_MODULE_FILE = value;
                }

                return private_WEBSITEMONITOR_AGENT_MODULE_FILE;
            }
            set
            {
                Environment.SetEnvironmentVariable("WEBSITEMONITOR_AGENT_MODULE_FILE", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_WEBSITEMONITOR_AGENT_MODULE_FILE = value;
            }
        }

        static int INTERNET_TEMP_DIR_RefreshTime = -1;

        private static string private_INTERNET_TEMP_DIR;

        /// <summary>
        /// Cached temporary folder setting; nothing here creates or checks the folder.
        /// </summary>
        public static string INTERNET_TEMP_DIR
        {
            get
            {
               if(UserEnvironment.INTERNET_TEMP_DIR_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    INTERNET_TEMP_DIR_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("INTERNET_TEMP_DIR", EnvironmentVariableTarget.User);
                    // The default starts and ends with a backslash and has no drive letter, so on
                    // Windows it is rooted at the current drive, and if passed as the second
                    // argument to Path.Combine it replaces the first argument rather than being
                    // appended.
                    if (string.IsNullOrEmpty(value))
                        value = @"\InternetTemporary\";

                    private_INTERNET_TEMP_DIR = value;
                }

                return private_INTERNET_TEMP_DIR;
            }
            set
            {
                Environment.SetEnvironmentVariable("INTERNET_TEMP_DIR", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_INTERNET_TEMP_DIR = value;
            }
        }

        /// <summary>
        /// 로그를 Windows Message Queue.
        /// </summary>
        static int LOG_Q_NAME_RefreshTime = -1;

        private static string private_LOG_Q_NAME;

        /// <summary>
        /// Cached name of the queue used for log messages.
        /// </summary>
        public static string LOG_Q_NAME
        {
            get
            {
               if(UserEnvironment.LOG_Q_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    LOG_Q_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("LOG_Q_NAME", EnvironmentVariableTarget.User);
                    // This and the following queue defaults use the Message Queuing private-queue
                    // path form: a dot for the local machine, then Private$, then the queue name.
                    // A value stored in the variable is used as given, so it must follow the same
                    // form.
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_LOG";

                    private_LOG_Q_NAME = value;
                }

                return private_LOG_Q_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("LOG_Q_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_LOG_Q_NAME = value;
            }
        }

        /// <summary>
        /// Start of six site-list queue settings that differ only in the numeric suffix of their
        /// variable and default queue names: 01, 05, 10, 20, 30 and 60. Each has its own bucket
        /// field and cache, so they reload independently.
        /// </summary>
        static int SITE_LIST_QUEUE_01_NAME_RefreshTime = -1;

        private static string private_SITE_LIST_QUEUE_01_NAME;

        /// <summary>
        /// Cached name of the site-list queue with suffix 01.
        /// </summary>
        public static string SITE_LIST_QUEUE_01_NAME
        {
            get
            {
               if(UserEnvironment.SITE_LIST_QUEUE_01_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SITE_LIST_QUEUE_01_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("SITE_LIST_QUEUE_01_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_SITEINFO_01";

                    private_SITE_LIST_QUEUE_01_NAME = value;
                }

                return private_SITE_LIST_QUEUE_01_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("SITE_LIST_QUEUE_01_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_SITE_LIST_QUEUE_01_NAME = value;
            }
        }

        static int SITE_LIST_QUEUE_05_NAME_RefreshTime = -1;

        private static string private_SITE_LIST_QUEUE_05_NAME;

        /// <summary>
        /// Cached name of the site-list queue with suffix 05; same pattern as
        /// SITE_LIST_QUEUE_01_NAME.
        /// </summary>
        public static string SITE_LIST_QUEUE_05_NAME
        {
            get
            {
               if(UserEnvironment.SITE_LIST_QUEUE_05_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SITE_LIST_QUEUE_05_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("SITE_LIST_QUEUE_05_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_SITEINFO_05";

                    private_SITE_LIST_QUEUE_05_NAME = value;
                }

                return private_SITE_LIST_QUEUE_05_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("SITE_LIST_QUEUE_05_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_SITE_LIST_QUEUE_05_NAME = value;
            }
        }

        static int SITE_LIST_QUEUE_10_NAME_RefreshTime = -1;

        private static string private_SITE_LIST_QUEUE_10_NAME;

        /// <summary>
        /// Cached name of the site-list queue with suffix 10.
        /// </summary>
        public static string SITE_LIST_QUEUE_10_NAME
        {
            get
            {
               if(UserEnvironment.SITE_LIST_QUEUE_10_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SITE_LIST_QUEUE_10_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("SITE_LIST_QUEUE_10_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_SITEINFO_10";

                    private_SITE_LIST_QUEUE_10_NAME = value;
                }

                return private_SITE_LIST_QUEUE_10_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("SITE_LIST_QUEUE_10_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_SITE_LIST_QUEUE_10_NAME = value;
            }
        }

        static int SITE_LIST_QUEUE_20_NAME_RefreshTime = -1;

        private static string private_SITE_LIST_QUEUE_20_NAME;

        /// <summary>
        /// Cached name of the site-list queue with suffix 20.
        /// </summary>
        public static string SITE_LIST_QUEUE_20_NAME
        {
            get
            {
               if(UserEnvironment.SITE_LIST_QUEUE_20_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SITE_LIST_QUEUE_20_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("SITE_LIST_QUEUE_20_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_SITEINFO_20";

                    private_SITE_LIST_QUEUE_20_NAME = value;
                }

                return private_SITE_LIST_QUEUE_20_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("SITE_LIST_QUEUE_20_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_SITE_LIST_QUEUE_20_NAME = value;
            }
        }

        static int SITE_LIST_QUEUE_30_NAME_RefreshTime = -1;

        private static string private_SITE_LIST_QUEUE_30_NAME;

        /// <summary>
        /// Cached name of the site-list queue with suffix 30.
        /// </summary>
        public static string SITE_LIST_QUEUE_30_NAME
        {
            get
            {
               if(UserEnvironment.SITE_LIST_QUEUE_30_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SITE_LIST_QUEUE_30_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("SITE_LIST_QUEUE_30_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_SITEINFO_30";

                    private_SITE_LIST_QUEUE_30_NAME = value;
                }

                return private_SITE_LIST_QUEUE_30_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("SITE_LIST_QUEUE_30_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_SITE_LIST_QUEUE_30_NAME = value;
            }
        }

        static int SITE_LIST_QUEUE_60_NAME_RefreshTime = -1;

        private static string private_SITE_LIST_QUEUE_60_NAME;

        /// <summary>
        /// Cached name of the site-list queue with suffix 60, the last of the six.
        /// </summary>
        public static string SITE_LIST_QUEUE_60_NAME
        {
            get
            {
               if(UserEnvironment.SITE_LIST_QUEUE_60_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SITE_LIST_QUEUE_60_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("SITE_LIST_QUEUE_60_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_SITEINFO_60";

                    private_SITE_LIST_QUEUE_60_NAME = value;
                }

                return private_SITE_LIST_QUEUE_60_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("SITE_LIST_QUEUE_60_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_SITE_LIST_QUEUE_60_NAME = value;
            }
        }

        /// <summary>
        /// 듀얼 모니터링 sub agent에게 보낼 url 정보를 Windows Message Queue로 등록
        /// </summary>
        static int DUAL_SITE_QUEUE_NAME_RefreshTime = -1;

        private static string private_DUAL_SITE_QUEUE_NAME;

        /// <summary>
        /// Cached name of the queue the dual-probe site entries go to, as described in the summary
        /// above the bucket field.
        /// </summary>
        public static string DUAL_SITE_QUEUE_NAME
        {
            get
            {
               if(UserEnvironment.DUAL_SITE_QUEUE_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    DUAL_SITE_QUEUE_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("DUAL_SITE_QUEUE_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_DUALSITEINFO";

                    private_DUAL_SITE_QUEUE_NAME = value;
                }

                return private_DUAL_SITE_QUEUE_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("DUAL_SITE_QUEUE_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_DUAL_SITE_QUEUE_NAME = value;
            }
        }

        static int SITE_RESULT_QUEUE_NAME_RefreshTime = -1;

        private static string private_SITE_RESULT_QUEUE_NAME;

        /// <summary>
        /// Cached name of the queue that carries site results.
        /// </summary>
        public static string SITE_RESULT_QUEUE_NAME
        {
            get
            {
               if(UserEnvironment.SITE_RESULT_QUEUE_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SITE_RESULT_QUEUE_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("SITE_RESULT_QUEUE_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_RESULT";

                    private_SITE_RESULT_QUEUE_NAME = value;
                }

                return private_SITE_RESULT_QUEUE_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("SITE_RESULT_QUEUE_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_SITE_RESULT_QUEUE_NAME = value;
            }
        }

        static int CMD_QUEUE_NAME_RefreshTime = -1;

        private static string private_CMD_QUEUE_NAME;

        /// <summary>
        /// Cached name of the command queue.
        /// </summary>
        public static string CMD_QUEUE_NAME
        {
            get
            {
               if(UserEnvironment.CMD_QUEUE_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    CMD_QUEUE_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    // The getter and setter use the variable name WEBSITEMONITOR_COMMAND, not
                    // CMD_QUEUE_NAME, so a variable named after the property has no effect.
                    string value = Environment.GetEnvironmentVariable("WEBSITEMONITOR_COMMAND", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_COMMAND";

                    private_CMD_QUEUE_NAME = value;
                }

                return private_CMD_QUEUE_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("WEBSITEMONITOR_COMMAND", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_CMD_QUEUE_NAME = value;
            }
        }


        static int TRAN_SITE_LIST_QUEUE_NAME_RefreshTime = -1;

        private static string private_TRAN_SITE_LIST_QUEUE_NAME;

        /// <summary>
        /// Cached name of the queue for TRAN site lists; same pattern as the other queue names.
        /// </summary>
        public static string TRAN_SITE_LIST_QUEUE_NAME
        {
            get
            {
               if(UserEnvironment.TRAN_SITE_LIST_QUEUE_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    TRAN_SITE_LIST_QUEUE_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("TRAN_SITE_LIST_QUEUE_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_TRAN_SITEINFO";

                    private_TRAN_SITE_LIST_QUEUE_NAME = value;
                }

                return private_TRAN_SITE_LIST_QUEUE_NAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("TRAN_SITE_LIST_QUEUE_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_TRAN_SITE_LIST_QUEUE_NAME = value;
            }
        }

        static int FAIL_SITE_QUEUE_NAME_RefreshTime = -1;

        private static string private_FAIL_SITE_QUEUE_NAME;

        /// <summary>
        /// Cached name of the queue for failed sites.
        /// </summary>
        public static string FAIL_SITE_QUEUE_NAME
        {
            get
            {
               if(UserEnvironment.FAIL_SITE_QUEUE_NAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    FAIL_SITE_QUEUE_NAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("FAIL_SITE_QUEUE_NAME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = @".\Private$\WEBSITEMONITOR_FAILSITEINFO";

                    private_FAIL_SITE_QUEUE_NAME = value;
                }

                return private_FAIL_SITE_QUEUE_NAME;
            }

            set
            {
                Environment.SetEnvironmentVariable("FAIL_SITE_QUEUE_NAME", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_FAIL_SITE_QUEUE_NAME = value;
            }
        }

        static int WEB_DOWN_TEMP_RefreshTime = -1;

        private static string private_WEB_DOWN_TEMP;

        /// <summary>
        /// Cached download temp folder setting.
        /// </summary>
        public static string WEB_DOWN_TEMP
        {
            get
            {
               if(UserEnvironment.WEB_DOWN_TEMP_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    WEB_DOWN_TEMP_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("WEB_DOWN_TEMP", EnvironmentVariableTarget.User);
                    // The default Tmp\ is relative and ends with a separator; it is not combined
                    // with WEBSITEMONITOR_BASE_FOLDER here.
                    if (string.IsNullOrEmpty(value))
                        value = @"Tmp\";

                    private_WEB_DOWN_TEMP = value;
                }

                return private_WEB_DOWN_TEMP;
            }
            set
            {
                Environment.SetEnvironmentVariable("WEB_DOWN_TEMP", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_WEB_DOWN_TEMP = value;
            }
        }

        /// <summary>
        /// Debugging....
        /// </summary>
        public static bool IS_DEBUG2
        {
            // Uncached flag with default False, read afresh on every access.
            get
            {
            string value = Environment.GetEnvironmentVariable("IS_DEBUG2", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "False";

                return bool.Parse(value);
            }
            set
            {
                Environment.SetEnvironmentVariable("IS_DEBUG2", value.ToString(), EnvironmentVariableTarget.User);
            }
        }

        /// <summary>
        /// Debugging....
        /// </summary>
        public static bool IS_DEBUG
        {
            // Uncached flag with default False; independent of IS_DEBUG2, with each stored under
            // its own variable.
            get
            {
            string value = Environment.GetEnvironmentVariable("IS_DEBUG", EnvironmentVariableTarget.User);
            if (string.IsNullOrEmpty(value))
                value = "False";

                return bool.Parse(value);
            }
            set
            {
                Environment.SetEnvironmentVariable("IS_DEBUG", value.ToString(), EnvironmentVariableTarget.User);
            }
        }

        static int BANDWIDTH_TEST_FILE_RefreshTime = -1;

        private static string private_BANDWIDTH_TEST_FILE;

        /// <summary>
        /// Cached file name for the bandwidth test; the default is a bare relative name with no
        /// folder.
        /// </summary>
        public static string BANDWIDTH_TEST_FILE
        {
            get
            {
               if(UserEnvironment.BANDWIDTH_TEST_FILE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    BANDWIDTH_TEST_FILE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("BANDWIDTH_TEST_FILE", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "BandWidthTestFile.txt";

                    private_BANDWIDTH_TEST_FILE = value;
                }

                return private_BANDWIDTH_TEST_FILE;
            }
            set
            {
                Environment.SetEnvironmentVariable("BANDWIDTH_TEST_FILE", value, EnvironmentVariableTarget.User);
                UserEnvironment.private_BANDWIDTH_TEST_FILE = value;
            }
        }

        static int PERIOD_DAY_DELETE_CAPTURE_RefreshTime = -1;

        private static int private_PERIOD_DAY_DELETE_CAPTURE;

        /// <summary>
        /// Cached integer with default 60, not range-checked; failures follow the pattern noted at
        /// LOG_LEVEL.
        /// </summary>
        public static int PERIOD_DAY_DELETE_CAPTURE
        {
            get
            {
               if(UserEnvironment.PERIOD_DAY_DELETE_CAPTURE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    PERIOD_DAY_DELETE_CAPTURE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("PERIOD_DAY_DELETE_CAPTURE", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "60";

                    private_PERIOD_DAY_DELETE_CAPTURE = int.Parse(value);
                }
                return private_PERIOD_DAY_DELETE_CAPTURE;
            }
            set
            {
                Environment.SetEnvironmentVariable("PERIOD_DAY_DELETE_CAPTURE", value.ToString(), EnvironmentVariableTarget.User);
                private_PERIOD_DAY_DELETE_CAPTURE = value;
            }
        }

        static int PERIOD_MS_PROCESS_CHECK_RefreshTime = -1;

        private static int private_PERIOD_MS_PROCESS_CHECK;

        /// <summary>
        /// Cached integer with default 5000. Because it is cached, a new value written by another
        /// process applies here only at the next bucket.
        /// </summary>
        public static int PERIOD_MS_PROCESS_CHECK
        {
            get
            {
               if(UserEnvironment.PERIOD_MS_PROCESS_CHECK_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    PERIOD_MS_PROCESS_CHECK_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("PERIOD_MS_PROCESS_CHECK", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "5000";

                    private_PERIOD_MS_PROCESS_CHECK = int.Parse(value);
                }
                return private_PERIOD_MS_PROCESS_CHECK;
            }
            set
            {
                Environment.SetEnvironmentVariable("PERIOD_MS_PROCESS_CHECK", value.ToString(), EnvironmentVariableTarget.User);
                private_PERIOD_MS_PROCESS_CHECK = value;
            }
        }

        /// <summary>
        /// 개발자 모드에서 시간을 몇 분 단위로 처리 할 것인지.
        /// </summary>
        static int FAKE_MINUTE_TIME_RefreshTime = -1;

        private static int private_FAKE_MINUTE_TIME;

        /// <summary>
        /// Cached integer with default 0; the summary above its bucket field describes its role.
        /// </summary>
        public static int FAKE_MINUTE_TIME
        {
            get
            {
               if(UserEnvironment.FAKE_MINUTE_TIME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    FAKE_MINUTE_TIME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("FAKE_MINUTE_TIME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "0";

                    private_FAKE_MINUTE_TIME = int.Parse(value);
                }

                return private_FAKE_MINUTE_TIME;
            }

            set
            {
                Environment.SetEnvironmentVariable("FAKE_MINUTE_TIME", value.ToString(), EnvironmentVariableTarget.User);
                private_FAKE_MINUTE_TIME = value;
            }
        }


        static int N_RUNNING_PROBE_RefreshTime = -1;

        private static int private_N_RUNNING_PROBE;

        /// <summary>
        /// Cached integer with default 1; the stored number is returned without bounds.
        /// </summary>
        public static int N_RUNNING_PROBE
        {
            get
            {
               if(UserEnvironment.N_RUNNING_PROBE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    N_RUNNING_PROBE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("N_RUNNING_PROBE", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "1";

                    private_N_RUNNING_PROBE = int.Parse(value);
                }
                return private_N_RUNNING_PROBE;
            }
            set
            {
                Environment.SetEnvironmentVariable("N_RUNNING_PROBE", value.ToString(), EnvironmentVariableTarget.User);
                private_N_RUNNING_PROBE = value;
            }
        }

        static int MINUTE_BANDWIDTH_CHECK_RefreshTime = -1;

        private static int private_MINUTE_BANDWIDTH_CHECK;
        /// <summary>
        /// Cached integer with default 0.
        /// </summary>
        public static int MINUTE_BANDWIDTH_CHECK
        {
            get
            {
               if(UserEnvironment.MINUTE_BANDWIDTH_CHECK_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    MINUTE_BANDWIDTH_CHECK_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("MINUTE_BANDWIDTH_CHECK", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "0";

                    private_MINUTE_BANDWIDTH_CHECK = int.Parse(value);
                }
                return private_MINUTE_BANDWIDTH_CHECK;
            }
            set
            {
                Environment.SetEnvironmentVariable("MINUTE_BANDWIDTH_CHECK", value.ToString(), EnvironmentVariableTarget.User);
                private_MINUTE_BANDWIDTH_CHECK = value;
            }
        }

        static int SUSPEND_MONITORING_RefreshTime = -1;

        private static string private_SUSPEND_MONITORING;

        /// <summary>
        /// Cached string read from a registry key under HKEY_CURRENT_USER rather than the
        /// environment; the default text is No and no other values are interpreted here.
        /// </summary>
        public static string SUSPEND_MONITORING
        {
            get
            {
               if(UserEnvironment.SUSPEND_MONITORING_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    SUSPEND_MONITORING_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    // Kept under HKCU\Software\BelteRo\Options, not in the environment. The key
                    // is opened writable and is created on first access when missing. The returned
                    // RegistryKey is not disposed.
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteRo\\Options", true);
                    if (key == null)
                        key = Registry.CurrentUser.CreateSubKey("Software\\BelteRo\\Options", RegistryKeyPermissionCheck.ReadWriteSubTree);

                    // GetValue returns the supplied default No when the value name is absent. The
                    // cast to string then throws InvalidCastException if the value was stored as a
                    // non-string kind such as a DWORD.
                    object value = key.GetValue("SUSPEND_MONITORING", "No");

                    private_SUSPEND_MONITORING = (string)value;
                }

                return private_SUSPEND_MONITORING;
            }
            set
            {
                // The setter repeats the open-or-create step, so it works even before any read has
                // created the key.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteRo\\Options", true);
                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey("Software\\BelteRo\\Options", RegistryKeyPermissionCheck.ReadWriteSubTree);

                // SetValue stores a string as REG_SZ; a null value makes SetValue throw
                // ArgumentNullException before the cache is changed.
                key.SetValue("SUSPEND_MONITORING", value);
                UserEnvironment.private_SUSPEND_MONITORING = value;
            }
        }

        /// <summary>
        /// In-memory only: it is never read from or written to the environment or registry, so it
        /// starts false in every process, a value set here is lost when the process exits, and
        /// other processes never see it.
        /// </summary>
        static bool private_IS_CACHE_PROBE = false;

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

        static int IS_SNAPSHOT_PROBE_RefreshTime = -1;

        private static bool private_IS_SNAPSHOT_PROBE;

        /// <summary>
        /// Cached flag with default False; a malformed stored value throws from bool.Parse once per
        /// bucket, as described at LOG_LEVEL.
        /// </summary>
        public static bool IS_SNAPSHOT_PROBE
        {
            get
            {
               if(UserEnvironment.IS_SNAPSHOT_PROBE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    IS_SNAPSHOT_PROBE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("IS_SNAPSHOT_PROBE", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "False";

                    private_IS_SNAPSHOT_PROBE = bool.Parse(value);
                }
                return private_IS_SNAPSHOT_PROBE;
            }
            set
            {
                Environment.SetEnvironmentVariable("IS_SNAPSHOT_PROBE", value.ToString(), EnvironmentVariableTarget.User);
                private_IS_SNAPSHOT_PROBE = value;
            }
        }

        static int USE_BLOCKED_TIME_RefreshTime = -1;

        private static bool private_USE_BLOCKED_TIME;

        /// <summary>
        /// Cached flag with default False, same pattern as IS_SNAPSHOT_PROBE.
        /// </summary>
        public static bool USE_BLOCKED_TIME
        {
            get
            {
               if(UserEnvironment.USE_BLOCKED_TIME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    USE_BLOCKED_TIME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("USE_BLOCKED_TIME", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "False";

                    private_USE_BLOCKED_TIME = bool.Parse(value);
                }
                return private_USE_BLOCKED_TIME;
            }
            set
            {
                Environment.SetEnvironmentVariable("USE_BLOCKED_TIME", value.ToString(), EnvironmentVariableTarget.User);
                private_USE_BLOCKED_TIME = value;
            }
        }

        static int IS_DUAL_PROBE_RefreshTime = -1;

        private static bool private_IS_DUAL_PROBE;

        /// <summary>
        /// Cached flag with default False.
        /// </summary>
        public static bool IS_DUAL_PROBE
        {
            get
            {
               if(UserEnvironment.IS_DUAL_PROBE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    IS_DUAL_PROBE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("IS_DUAL_PROBE", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "False";

                    private_IS_DUAL_PROBE = bool.Parse(value);
                }

                return private_IS_DUAL_PROBE; 
            }
            set
            {
                Environment.SetEnvironmentVariable("IS_DUAL_PROBE", value.ToString(), EnvironmentVariableTarget.User);
                private_IS_DUAL_PROBE = value;
            }
        }

        static int TRACERT_BIND_IP_RefreshTime = -1;

        private static string private_TRACERT_BIND_IP;

        /// <summary>
        /// Cached local address setting; the variable overrides the computed default.
        /// </summary>
        public static string TRACERT_BIND_IP
        {
            get
            {
               if(UserEnvironment.TRACERT_BIND_IP_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    TRACERT_BIND_IP_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("TRACERT_BIND_IP", EnvironmentVariableTarget.User);
                    // The default comes from NetUtil.GetFirstPublicOrPrivateIP().ToString().
                    // Because the result is cached, that lookup runs at most once per bucket while
                    // the variable is unset, and a change of the machine's addresses is seen only
                    // at the next bucket.
                    if (string.IsNullOrEmpty(value))
                        value = NetUtil.GetFirstPublicOrPrivateIP().ToString();

                    private_TRACERT_BIND_IP = value;
                }

                return private_TRACERT_BIND_IP;
            }
            set
            {
                Environment.SetEnvironmentVariable("TRACERT_BIND_IP", value, EnvironmentVariableTarget.User);
                private_TRACERT_BIND_IP = value;
            }
        }

        static int TRACERT_ARGUMENT_RefreshTime = -1;

        private static string private_TRACERT_ARGUMENT;

        /// <summary>
        /// Cached argument template for the external trace process.
        /// </summary>
        public static string TRACERT_ARGUMENT
        {
            get
            {

               if(UserEnvironment.TRACERT_ARGUMENT_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    TRACERT_ARGUMENT_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("TRACERT_ARGUMENT", EnvironmentVariableTarget.User);
                    // The default is a composite format string with placeholders 0 to 3, so
                    // whatever formats it has to supply at least four arguments or string.Format
                    // throws FormatException. A replacement stored in the variable must keep the
                    // placeholders its callers fill, and literal braces must be doubled.
                    if (string.IsNullOrEmpty(value))
                        value = "{0}:{1} -n -t {2} -p 3 -F -m {3}";

                    private_TRACERT_ARGUMENT = value;
                }

                return private_TRACERT_ARGUMENT; 
            }
            set
            {
                Environment.SetEnvironmentVariable("TRACERT_ARGUMENT", value, EnvironmentVariableTarget.User);
                private_TRACERT_ARGUMENT = value;
            }
        }

        static int TRACERT_PROCESSNAME_RefreshTime = -1;
        
        private static string private_TRACERT_PROCESSNAME;

        /// <summary>
        /// Cached path of the trace executable, defaulting to a file in the Win subfolder of the
        /// base folder.
        /// </summary>
        public static string TRACERT_PROCESSNAME
        {
            get
            {
               if(UserEnvironment.TRACERT_PROCESSNAME_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    TRACERT_PROCESSNAME_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("TRACERT_PROCESSNAME", EnvironmentVariableTarget.User);
                    // The path is joined by plain concatenation with a leading backslash rather
                    // than by Path.Combine, so a configured base folder ending in a separator
                    // gives a doubled separator. Example: a base of C:\Probe gives C:\Probe\Win\
                    // followed by the file name.
                    if (string.IsNullOrEmpty(value))
                        value = WEBSITEMONITOR_BASE_FOLDER + @"\Win\tracetcp.exe";

                    private_TRACERT_PROCESSNAME = value;
                }

                return private_TRACERT_PROCESSNAME;
            }
            set
            {
                Environment.SetEnvironmentVariable("TRACERT_PROCESSNAME", value, EnvironmentVariableTarget.User);
                private_TRACERT_PROCESSNAME = value;
            }
        }

        static int TRACERT_MAXHOPS_RefreshTime = -1;

        private static int private_TRACERT_MAXHOPS;

        /// <summary>
        /// Cached integer with default 30.
        /// </summary>
        public static int TRACERT_MAXHOPS
        {
            get
            {
               if(UserEnvironment.TRACERT_MAXHOPS_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    TRACERT_MAXHOPS_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("TRACERT_MAXHOPS", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "30";

                    private_TRACERT_MAXHOPS = int.Parse(value);
                }

                return private_TRACERT_MAXHOPS; 
            }
            set
            {
                Environment.SetEnvironmentVariable("TRACERT_MAXHOPS", value.ToString(), EnvironmentVariableTarget.User);
                private_TRACERT_MAXHOPS = value;
            }
        }

        static int ARGOS_USER_PASSWORD_RefreshTime = -1;

        private static string private_ARGOS_USER_PASSWORD;

        /// <summary>
        /// Cached password text, chosen from the probe type when its variable is unset.
        /// </summary>
        public static string ARGOS_USER_PASSWORD
        {
            get
            {
               if(UserEnvironment.ARGOS_USER_PASSWORD_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    ARGOS_USER_PASSWORD_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    // The value is read and cached as plain text, both in the user environment and
                    // in the static field.
                    string value = Environment.GetEnvironmentVariable("ARGOS_USER_PASSWORD", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                    {
                        // Selection works like the server-address chains: Standalone and JPN share
                        // one value, PRIVILIX has its own, and ASP, DEMO, WebIndex, ASP2 and every
                        // unmatched type, including an unset type, end up with the same value as
                        // the final else.
                        if (ARGOS_PROBE_TYPE == PROBE_TYPE.ASP)
                            value = "PASSWORD_PLACEHOLDER_1";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.DEMO)
                            value = "PASSWORD_PLACEHOLDER_1";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.PRIVILIX)
                            value = "PASSWORD_PLACEHOLDER_2";
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.WebIndex)
                            value = "PASSWORD_PLACEHOLDER_1"; 
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.JPN)
                            value = "PASSWORD_PLACEHOLDER_3"; 
                        else if (ARGOS_PROBE_TYPE == PROBE_TYPE.Standalone)
                            value = "PASSWORD_PLACEHOLDER_3"; 
                        else
                            value = "PASSWORD_PLACEHOLDER_1";
                    }

                    private_ARGOS_USER_PASSWORD = value;
                }

                return private_ARGOS_USER_PASSWORD;
            }
            set
            {
                // The setter stores the text unchanged in the user environment; null removes the
                // variable, so the probe-type default applies again from the next reload.
                Environment.SetEnvironmentVariable("ARGOS_USER_PASSWORD", value, EnvironmentVariableTarget.User);
                private_ARGOS_USER_PASSWORD = value;
            }
        }

        /// <summary>
        /// String constants compared with == in the default-selection chains. Matching is ordinal
        /// and case-sensitive, so the stored ARGOS_PROBE_TYPE must be spelled exactly as the value,
        /// for example Demo rather than DEMO, even though that constant's field name is DEMO.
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
        }

        static int CHROME_BROWSER_PATH_RefreshTime = -1;

        private static string private_CHROME_BROWSER_PATH;

        /// <summary>
        /// Cached path of the browser executable; the path is not checked for existence here.
        /// </summary>
        public static string CHROME_BROWSER_PATH
        {
            get
            {
               if(UserEnvironment.CHROME_BROWSER_PATH_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    CHROME_BROWSER_PATH_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("CHROME_BROWSER_PATH", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value =  Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Google\Chrome\Application\chrome.exe";

                    private_CHROME_BROWSER_PATH = value;
                }

                return private_CHROME_BROWSER_PATH;
            }
            set
            {
                Environment.SetEnvironmentVariable("CHROME_BROWSER_PATH", value, EnvironmentVariableTarget.User);
                private_CHROME_BROWSER_PATH = value;
            }
        }


        static int MIN_HARD_SPACE_GBYTE_RefreshTime = -1;

        private static int private_MIN_HARD_SPACE_GBYTE;

        /// <summary>
        /// Cached integer with default 30; the stored number is returned without bounds.
        /// </summary>
        public static int MIN_HARD_SPACE_GBYTE
        {
            get
            {
               if(UserEnvironment.MIN_HARD_SPACE_GBYTE_RefreshTime != Environment.TickCount / UserEnvironment.realoadInterval)
                {
                    MIN_HARD_SPACE_GBYTE_RefreshTime = Environment.TickCount / UserEnvironment.realoadInterval;

                    string value = Environment.GetEnvironmentVariable("MIN_HARD_SPACE_GBYTE", EnvironmentVariableTarget.User);
                    if (string.IsNullOrEmpty(value))
                        value = "30";

                    private_MIN_HARD_SPACE_GBYTE = int.Parse(value);
                }

                return private_MIN_HARD_SPACE_GBYTE; 
            }
            set
            {
                Environment.SetEnvironmentVariable("MIN_HARD_SPACE_GBYTE", value.ToString(), EnvironmentVariableTarget.User);
                private_MIN_HARD_SPACE_GBYTE = value;
            }
        }

        /// <summary>
        /// Reads from Application.UserAppDataRegistry, the Windows Forms per-user key under
        /// Software named from the assembly's company, product and version, which is created if
        /// missing. Because the version is part of the key, a value stored by one build is not seen
        /// by a build with a different version number.
        /// </summary>
        private static object getEnvValueFromRegistry(string optionProperty, object defaultValue)
        {
            try
            {
                return Application.UserAppDataRegistry.GetValue(optionProperty, defaultValue);
            }
            catch (Exception e)
            {
                // Any exception is passed to Logger.Error and the default is returned instead, so
                // callers get a usable value.
                Logger.Error("Get enviroment value from registry error => {0}", e.ToString());
                return defaultValue;
            }
        }

        /// <summary>
        /// Writes to the same versioned per-user key that getEnvValueFromRegistry reads.
        /// </summary>
        private static void setEnvValueToRegistry(string optionProperty, object value)
        {
            // Null is skipped, which also avoids the ArgumentNullException that
            // RegistryKey.SetValue raises for a null value; the caller's cache may still hold null
            // until its next reload.
            if (value == null)
                return;

            try
            {
                Application.UserAppDataRegistry.SetValue(optionProperty, value);
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so after a failed write the caller's cache
                // holds the new value while the registry keeps the old one, until the next reload
                // reads the registry again.
                Logger.Error("Set enviroment value to registry error => {0}", e.ToString());
            }
        }
    }
}
