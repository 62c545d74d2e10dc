/*
 * Formats log messages with a time, an optional process/thread field and a level prefix. Each line
 * goes to a console or stream writer, to debugger output, and to a log4net rolling file kept per
 * logger name, and ERROR messages also go to a SentryLogger when that is turned on. The Set…
 * methods only change static fields, so they affect every later call in the process. The file
 * appender for a name is built once, on its first use, and then cached, so the path and rolling
 * settings must be set before the first message. WriteLog catches failures while formatting or
 * writing and reports them to the Windows event log or to debugger output instead of throwing.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// 로그기능 제공한다. WinForms, WPF, Console 프로그램에서 사용할 경우에는 default로 Console.Out이 자동으로 
    /// 설정되며, UI 갱신 도중에 로그를 남길 경우에는 SetOutputStream(outputStream)을 이용하여 별도 OutputStream으로
    /// 출력되도록 설정해야 한다.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// GetProcessIDString caches the process ID as text on first use, so the process is not
        /// queried again for every line.
        /// </summary>
        private static string processID = null;

        public Logger()
        {
        }

        /// <summary>
        /// With thread IDs on, process 1234 on managed thread 7 gives " 1234.7 |", because {0,5}
        /// right-aligns the ID in five characters. With them off, it returns an empty string and
        /// the prefix has no process field.
        /// </summary>
        private static String GetProcessIDString()
        {
            if (g_writeThreadID)
            {
                if (processID == null)
                    processID = Process.GetCurrentProcess().Id.ToString();

                return String.Format("{0,5}.{1} |", processID, Thread.CurrentThread.ManagedThreadId);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// This writer is used only while LogWriter is null. AutoFlush makes each line appear at
        /// once, since WriteLog does not flush this writer itself.
        /// </summary>
        public static void SetOutputStream(Stream newStream)
        {
            writer = new StreamWriter(newStream) { AutoFlush = true };
        }

        /// <summary>
        /// This only affects file appenders created afterwards, because GetLog4NetLogger caches one
        /// appender per logger name.
        /// </summary>
        public static void SetLogPath(String logPath)
        {
            LogPath = logPath;
        }

        /// <summary>
        /// This writer takes precedence over the SetOutputStream writer. Synchronized serializes
        /// concurrent WriteLine calls. The StreamWriter does not auto-flush, so WriteLog flushes
        /// after every line.
        /// </summary>
        public static void SetLogStream(Stream logStream)
        {
            LogWriter = TextWriter.Synchronized(new StreamWriter(logStream));
        }

        /// <summary>
        /// Console.Out becomes the preferred writer and overrides any stream given to
        /// SetOutputStream.
        /// </summary>
        public static void SetConsoleStream()
        {
            LogWriter = Console.Out;
        }

        private static bool SentryLogOn = false;
        private static SentryLogger sentryLogger = null;
        /// <summary>
        /// Each call turns on ERROR forwarding, then creates and starts a new SentryLogger that
        /// replaces the reference to the previous one.
        /// </summary>
        public static void SetSentryLog(string dsnUrl)
        {
            SentryLogOn = true;

            sentryLogger = new SentryLogger(dsnUrl);
            sentryLogger.StartSentryLogger();
        }

        public static void Warning(String format, params object[] argv)
        {
            WriteLog(LOG_LEVEL.WARNING, format, argv);
        }

        public static bool useLog4Net = true;
        /// <summary>
        /// GetDynamicRollingFileLog reads this when it builds an appender: true gives an hourly
        /// ".yyyyMMddHH" suffix on rolled files, false gives a daily ".yyyyMMdd" suffix.
        /// </summary>
        private static bool isRollingHour = true;


        /// <summary>
        /// This is the base of the log4net logger name and file name. WriteLog and WriteLogNewLine
        /// append "_" and the process ID while usePid is true.
        /// </summary>
        public static string loggerName = AppDomain.CurrentDomain.FriendlyName;

        /// <summary>
        /// 로그를 log4net으로 저장여부등을 설정한다.
        /// 기본적으로 log4net dll의 path에 관한 셋팅을 해야 한다.
        /// 기존에 사용했던 Logger.Instance().setLogPath를 반드시 사용해야 한다.
        /// </summary>
        /// <param name="use"></param>
        /// <param name="RollingHour"></param>
        public static void SetLog4Net(Boolean use = true, Boolean RollingHour = true, Boolean usePidName = true)
        {
            // A blank or missing "LogPath" config value leaves the current LogPath as it is. Like
            // the other settings here, it only reaches loggers created after this call.
            useLog4Net = use;
            isRollingHour = RollingHour;

            var readPath = (string)MirelorConfig.ReadMirelorConfig("LogPath", "");
            if(!string.IsNullOrWhiteSpace(readPath))
            {
                Logger.SetLogPath(readPath);
            }
            
            usePid = usePidName;
        }

        /// <summary>
        /// call stack을 구하여 로그를 남긴다.
        /// call stack은 unload가 되었을 경우 이어지지 않는다.
        /// </summary>
        /// <param name="logLevel">default는 LOG_LEVEL.DEBUG</param>
        /// <param name="depth">default는 100</param>
        public static void WriteCallStack(LOG_LEVEL logLevel = LOG_LEVEL.DEBUG, int depth = 100)
        {
            // Frame 0 is WriteCallStack itself, so the loop starts at 1. Because depth bounds the
            // index, the default 100 writes at most 99 frames, and depth 3 writes frames 1 and 2.
            StackFrame[] sfArr = (new StackTrace()).GetFrames();
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < sfArr.Length && i < depth; i++)
            {
                StackFrame sf = sfArr[i];
                // File name, line and column come from debug symbols. They are null or zero when
                // no symbols are available, and the method text is still written.
                sb.AppendFormat("{0} . {1} . {2} . {3}\r\n", sf.GetFileName(), sf.GetMethod().ToString(), sf.GetFileLineNumber(), sf.GetFileColumnNumber());
            }

            // The whole trace is logged as one multi-line message under a single prefix.
            Logger.WriteLog(logLevel, sb.ToString());
        }

        /// <summary>
        /// 프로그램의 thread state를 출력한다.
        /// </summary>
        /// <param name="logLevel">default는 LOG_LEVEL.INFO</param>
        public static void WriteThreadState(LOG_LEVEL logLevel = LOG_LEVEL.INFO)
        {
            // This is a snapshot of operating-system threads, not managed threads. Each thread
            // produces six or seven separate log lines.
            ProcessThreadCollection pTC = Process.GetCurrentProcess().Threads;

            WriteLog(logLevel, "Current Thread State Start ============================");
            foreach (ProcessThread pT in pTC)
            {
                Logger.WriteLog(logLevel, "  thread:  {0}", pT.Id);
                Logger.WriteLog(logLevel, "    started: {0}", pT.StartTime.ToString());
                Logger.WriteLog(logLevel, "    starter: {0}", pT.StartAddress.ToString());
                Logger.WriteLog(logLevel, "    CPU time: {0}", pT.TotalProcessorTime);
                Logger.WriteLog(logLevel, "    priority: {0}", pT.BasePriority);
                Logger.WriteLog(logLevel, "    thread state: {0}", pT.ThreadState.ToString());
                // ProcessThread only allows WaitReason to be read for a thread in the Wait state,
                // so the field is logged only then.
                if (pT.ThreadState == System.Diagnostics.ThreadState.Wait)
                {
                    Logger.WriteLog(logLevel, "    WaitReason:  {0}", pT.WaitReason.ToString());
                }
            }
            WriteLog(logLevel, "Current Thread State Done ===========================");
        }

        /// <summary>
        /// ERROR 레벨로 로그를 기록한다.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="argv"></param>
        public static void Error(String format, params object[] argv)
        {
            WriteLog(LOG_LEVEL.ERROR, format, argv);
        }

        /// <summary>
        /// INFO 레벨로 로그를 기록한다.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="argv"></param>
        public static void Info(String format, params object[] argv)
        {
            WriteLog(LOG_LEVEL.INFO, format, argv);
        }

        /// <summary>
        /// Writes an empty line to the same outputs as WriteLog, but skips the level filter, the
        /// prefix and Sentry.
        /// </summary>
        public static void NewLine()
        {
            WriteLogNewLine();
        }


        /// <summary>
        /// DEBUG 레벨로 로그를 기록한다.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="argv"></param>
        [Conditional("DEBUG")]
        public static void Debug(String format, params object[] argv)
        {
            // Because of [Conditional("DEBUG")], calls to this method, and the evaluation of their
            // arguments, are removed from callers compiled without the DEBUG symbol.
            WriteLog(LOG_LEVEL.DEBUG, format, argv);
        }

        /// <summary>
        /// method를 print할 때 사용한다.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="argv"></param>
        [Conditional("DEBUG")]
        public static void Method(String format, params object[] argv)
        {
            // Like Debug, this is compiled out of non-DEBUG callers. It logs at the METHOD level
            // with the letter "M".
            WriteLog(LOG_LEVEL.METHOD, format, argv);
        }


        /// <summary>
        /// While this is true, GetProcessIDString adds the "pid.thread |" field to every prefix.
        /// </summary>
        static bool g_writeThreadID = true;

        public static void SetOnOffThreadID(bool writeThreadID)
        {
            g_writeThreadID = writeThreadID;
        }

        /// <summary>
        /// While this is false, WriteLog leaves out the level letter but still forwards ERROR
        /// messages to Sentry.
        /// </summary>
        static bool g_writeLogLevel = true;

        /// <summary>
        /// 로그 레벨을 출력할지 여부를 설정한다.
        /// </summary>
        /// <param name="writeLogLevel"></param>
        public static void SetOnOffLevel(bool writeLogLevel)
        {
            g_writeLogLevel = writeLogLevel;
        }

        static Object obj = new Object();

        /// <summary>
        /// 로그를 별도 file에 기록한다.
        /// logName에 설정한 파일명으로 logPath에 저장된다.
        /// </summary>
        /// <param name="logName"></param>
        /// <param name="msg"></param>
        internal static void WriteFileLog(string logName, string msg)
        {
            try
            {
                // lockLogger serializes calls into Log.GetInstance(logName).WriteLine across
                // threads. Any exception is only echoed to debugger output, so the caller never
                // sees it.
                lock (lockLogger)
                {
                    Log.GetInstance(logName).WriteLine(msg);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }

        /// <summary>
        /// Maps a logger name to its ILog. GetLog4NetLogger fills it, and each entry keeps its
        /// rolling file appender for the life of the process.
        /// </summary>
        public static Hashtable log4netLogs = new Hashtable();

        /// <summary>
        /// 로그를 log4net으로 기록한다.
        /// static string loggerName을 이용하여 log를 남긴다.
        /// SetLog4Net에서 LogPath설정을 해줘야 로그가 기록된다.
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="format"></param>
        /// <param name="argv"></param>
        internal static void WriteLog(LOG_LEVEL logLevel, String format, params object[] argv)
        {
            String logString = null;
            String sentryMsg = "";
            bool doSentry = false;

            // A message whose level value is greater than UserEnvironment.LOG_LEVEL is dropped
            // before any formatting is done.
            if (UserEnvironment.LOG_LEVEL < (int)logLevel)
                return;


            try
            {
                if (g_writeLogLevel)
                {
                    switch (logLevel)
                    {
                        case LOG_LEVEL.INFO:
                            logString = "I"; break;
                        case LOG_LEVEL.DEBUG:
                            logString = "D"; break;
                        case LOG_LEVEL.METHOD:
                            logString = "M"; break;
                        case LOG_LEVEL.WARNING:
                            logString = "W"; break;
                        case LOG_LEVEL.ERROR:
                            logString = "E";
                            if (SentryLogOn == true)
                            {
                                doSentry = true;
                                // The Sentry text is the formatted message alone, without the
                                // time, process or level prefix.
                                sentryMsg = string.Format(format, argv);
                            }
                            break;
                    }
                }
                else
                {
                    logString = "";
                    if (logLevel == LOG_LEVEL.ERROR && SentryLogOn == true)
                    {
                        doSentry = true;
                        sentryMsg = string.Format(format, argv);
                    }
                }

                // At 14:30:05.123, ERROR "disk {0}" with the argument "full", from process 1234 on
                // thread 7, gives "143005.123 | 1234.7 |E disk full".
                logString = DateTime.Now.ToString("HHmmss.fff") + " |" + GetProcessIDString() + logString + " " + string.Format(format, argv);
                logString.Replace("\\", "\\\\");
            }
            catch (Exception ex)
            {
                // If formatting fails, for example when a placeholder index is beyond argv, the
                // format string and the exception go to debugger output and the message is not
                // written anywhere else.
                System.Diagnostics.Debug.WriteLine(format + " : " + ex);
                return;
            }

            try
            {
                // LogWriter, set by SetLogStream or SetConsoleStream, wins. Otherwise the line
                // goes to writer, which is Console.Out unless SetOutputStream replaced it.
                if (LogWriter != null)
                {
                    LogWriter.WriteLine(logString);
                    LogWriter.Flush();
                }
                else
                {
                    writer.WriteLine(logString);
                }

                System.Diagnostics.Debug.WriteLine(logString);

                // The process-ID suffix is rebuilt on every call. With LogPath "C:\logs",
                // loggerName "app.exe" and process 1234, the file is C:\logs\app.exe_1234.log.
                String pid = "";
                if (usePid)
                    pid = "_" + Process.GetCurrentProcess().Id.ToString();

                var log = GetLog4NetLogger(loggerName+pid);
                // Every message is written at Info, whatever its own level, because the level
                // letter is already in the text and DummyLogger accepts all levels.
                log.Info(logString);


                // Sentry Logger로 에러메세지 전송
                if (doSentry == true)
                {
                    // The Sentry send runs only after every local write has succeeded. An
                    // exception in an earlier write jumps to the catch block and skips the send.
                    sentryLogger.EnMessage(sentryMsg);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // The exception text goes to the event log, with the AppDomain string as the
                    // source and the process ID as the event ID. If that also fails, it goes to
                    // debugger output.
                    System.Diagnostics.EventLog.WriteEvent(AppDomain.CurrentDomain.ToString(),
                        new EventInstance(Process.GetCurrentProcess().Id, 0),
                    new object[] { ex.ToString() });
                }
                catch (Exception eventEx)
                {
                    System.Diagnostics.Debug.WriteLine(eventEx);
                }
            }
        }

        static private object lockLogger = new object();

        /// <summary>
        /// This stays null until SetLogStream or SetConsoleStream is called. While it is null,
        /// output falls back to writer.
        /// </summary>
        static TextWriter LogWriter = null;

        /// <summary>
        /// The default comes from UserEnvironment. SetLogPath and SetLog4Net can replace it.
        /// </summary>
        private static string _logPath = UserEnvironment.WEBSITEMONITOR_LOG_FULL_PATH;
        private static string LogPath
        {
            get { return _logPath; }
            set { _logPath = value; }
        }

        /// <summary>
        /// log4net으로 로그인.
        /// name지정에 따라 별도 파일로 로깅이 된다.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ILog GetLog4NetLogger(String name)
        {
            // The first use of a name builds and stores its appender. Later calls return the same
            // ILog, so changing the path or the rolling mode does not affect names already in use.
            if (!log4netLogs.ContainsKey(name))
            {
                var log = GetDynamicRollingFileLog(name);
                log4netLogs.Add(name, log);
            }

            return (ILog)log4netLogs[name];
        }

        private static bool usePid = true;

        public static ILog GetDynamicRollingFileLog(String loggerName)
        {
            var appender = new RollingFileAppender();
            // MinimalLock holds the file open only during each write, so other writers can open
            // the same file between writes.
            appender.LockingModel = new FileAppender.MinimalLock();
            appender.AppendToFile = true;

            // Composite rolls the file both when the date pattern changes and when the file passes
            // 20MB. MaxSizeRollBackups limits how many size-rolled backups are kept.
            appender.RollingStyle = RollingFileAppender.RollingMode.Composite;
            appender.MaxSizeRollBackups = UserEnvironment.PERIOD_DAY_DELETE_CAPTURE;
            appender.MaximumFileSize = "20MB";

            if (isRollingHour)
            {
                appender.DatePattern = ".yyyyMMddHH";
            }
            else
            {
                appender.DatePattern = ".yyyyMMdd";
            }

            // For example, LogPath "C:\logs" and name "app.exe_1234" give
            // "C:\logs\app.exe_1234.log".
            appender.File = LogPath + "\\" + loggerName + ".log";
            // The active file keeps the plain base name, and only rolled files get the date
            // suffix.
            appender.StaticLogFileName = true;
            // WriteLog has already built the full prefix, so the layout adds only the message and
            // a newline.
            appender.Layout = new PatternLayout("%m%n");

            // BasicConfigurator also attaches this appender to the repository's root logger.
            // ActivateOptions then opens the file with the settings above.
            log4net.Config.BasicConfigurator.Configure(appender);
            appender.ActivateOptions();

            // Hierarchy.Logger's constructor is protected, so this subclass is what allows a
            // logger to be created directly rather than through LogManager.GetLogger. The new
            // logger carries only this appender.
            var logger = new DummyLogger(loggerName);
            logger.Hierarchy = (Hierarchy)LogManager.GetRepository();
            logger.Level = Level.All;
            logger.AddAppender(appender);

            return new LogImpl(logger);
        }

        internal sealed class DummyLogger : log4net.Repository.Hierarchy.Logger
        {
            internal DummyLogger(string name) : base(name) { }
        }


        /// <summary>
        /// Console.Out is the fallback target until SetOutputStream replaces it, and it is used
        /// only while LogWriter is null.
        /// </summary>
        private static TextWriter writer = System.Console.Out;

        static internal void WriteLogNewLine()
        {
            string logString = "";

            try
            {
                if (LogWriter != null)
                {
                    LogWriter.WriteLine(logString);
                    LogWriter.Flush();
                }
                else
                {
                    writer.WriteLine(logString);
                }

                System.Diagnostics.Debug.WriteLine(logString);

                String pid = "";
                if (usePid)
                    pid = "_" + Process.GetCurrentProcess().Id.ToString();
                    
                // This uses the same cached logger name as WriteLog, so the blank line lands in
                // the same file.
                var log = GetLog4NetLogger(loggerName+pid);
                log.Info(logString);
               
            }
            catch (Exception ex)
            {
                try
                {
                    System.Diagnostics.EventLog.WriteEvent(AppDomain.CurrentDomain.ToString(),
                        new EventInstance(Process.GetCurrentProcess().Id, 0),
                    new object[] { ex.ToString() });
                }
                catch (Exception eventEx)
                {
                    System.Diagnostics.Debug.WriteLine(eventEx);
                }
            }
        }
    }
}
