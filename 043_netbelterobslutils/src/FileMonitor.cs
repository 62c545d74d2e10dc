/*
 * Watches one directory for a file whose name ends with a given suffix and reports either success
 * or a timeout through doneCallBack, once per run. A start method arms a one-shot Timer and a
 * FileSystemWatcher, and their callbacks race. TryStopClear, holding finishLock, lets only the
 * first of them stop the run and clear isStartMonitor. Success stores the matching file in
 * resultFileInfo before invoking the callback, while a timeout leaves it null. Once a run ends,
 * the monitor can be started again.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.Remoting;

namespace net.beltero.bsl.utils
{
    public delegate void MonitoringDoneCallback(bool isSucessed, DateTime doneTime, FileMonitor monitor);

    public class FileMonitor
    {
        public event MonitoringDoneCallback doneCallBack;

        public String path = null;
        public String file = null;
        /// <summary>
        /// Size threshold in bytes for size mode; it is null in write mode, which keeps
        /// watcher_Changed from ever completing a run.
        /// </summary>
        public int? leastFileSize = null;

        FileSystemWatcher watcher = null;
        Timer timeoutChecker = null;
        readonly object finishLock = new object();
        public DateTime doneTime = DateTime.MinValue;
        public FileInfo resultFileInfo = null;

        /// <summary>
        /// True while a run is active; both start methods return false instead of starting a second
        /// run.
        /// </summary>
        public bool isStartMonitor = false;

        public FileMonitor(String monitorPath)
        {
            path = monitorPath;
        }

        /// <summary>
        /// Clears the previous run's results; because it nulls leastFileSize, StartCheckingSizeFile
        /// sets the threshold only after calling it.
        /// </summary>
        void InitPrepare()
        {
            resultFileInfo = null;
            leastFileSize = null;
            doneTime = DateTime.MinValue;
            watcher = null;
            file = null;
        }

        /// <summary>
        /// Write mode completes on the first Created event for a matching file. Changed events are
        /// subscribed but never complete the run, because leastFileSize is null. timeout is in
        /// milliseconds.
        /// </summary>
        public bool StartCheckingWriteFile(String FileName, int timeout)
        {
            if (isStartMonitor)
            {
                return false;
            }

            isStartMonitor = true;

            InitPrepare();

            // A period of Timeout.Infinite makes the timer fire once, timeout milliseconds after
            // the start.
            timeoutChecker = new Timer(timeout_CallBack, null, timeout, Timeout.Infinite);

            watcher = new FileSystemWatcher(path);
            // Suffix match: a FileName of "log.txt" also matches "error_log.txt".
            watcher.Filter = "*" + FileName;
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
            watcher.Created += new FileSystemEventHandler(watcher_Created);
            watcher.Changed += new FileSystemEventHandler(watcher_Changed);
            watcher.IncludeSubdirectories = false;
            watcher.EnableRaisingEvents = true;

            return true;
        }

        /// <summary>
        /// Size mode completes when a Changed event shows the file longer than leastFileSize;
        /// Created is not subscribed. With a null leastFileSize only the timeout can end the run.
        /// </summary>
        public bool StartCheckingSizeFile(String FileName, int? leastFileSize, int timeout)
        {
            if (isStartMonitor)
            {
                return false;
            }

            isStartMonitor = true;

            InitPrepare();

            this.leastFileSize = leastFileSize;

            timeoutChecker = new Timer(timeout_CallBack, null, (int)timeout, Timeout.Infinite);

            watcher = new FileSystemWatcher(path);
            watcher.Filter = "*" + FileName;
            watcher.NotifyFilter = NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
            watcher.Changed += new FileSystemEventHandler(watcher_Changed);
            watcher.IncludeSubdirectories = false;
            watcher.EnableRaisingEvents = true; // fsw가 monitoring 동작 시작

            return true;
        }

        /// <summary>
        /// If a watcher event already finished the run, TryStopClear returns false and no timeout
        /// is reported.
        /// </summary>
        void timeout_CallBack(Object state)
        {
            if (!TryStopClear())
            {
                return;
            }

            doneTime = DateTime.Now;

            if (watcher != null)
            {
                Logger.Info("Size Monitor Completed : {0}, {1}", watcher.Path, watcher.Filter);
            }
            doneCallBack?.Invoke(false, doneTime, this);
        }

        /// <summary>
        /// Returns true for exactly one caller per run, because the check and the clearing of
        /// isStartMonitor happen together under the lock.
        /// </summary>
        private bool TryStopClear()
        {
            lock (finishLock)
            {
                if (!isStartMonitor)
                {
                    return false;
                }
                StopClear();
                return true;
            }
        }

        /// <summary>
        /// Stops events and disposes the timer but keeps the watcher object, so the timeout log
        /// line can still read its Path and Filter.
        /// </summary>
        void StopClear()
        {
            if ((watcher != null) && (watcher.EnableRaisingEvents))
            {
                watcher.EnableRaisingEvents = false;
            }

            if (timeoutChecker != null)
            {
                timeoutChecker.Dispose();
                timeoutChecker = null;
            }

            isStartMonitor = false;
        }

        void watcher_Changed(object sender, FileSystemEventArgs e)
        {
            Logger.Info("File Change Type : {0}, {1}", e.FullPath, e.ChangeType);

            FileInfo info = new FileInfo(e.FullPath);
            if (leastFileSize != null)
            {
                // The test is strictly greater: with leastFileSize 1024, a 1024-byte file does not
                // complete the run and a 1025-byte one does. Without a subscriber the run is not
                // stopped here and lasts until the timeout.
                if ((info.Length > (long)leastFileSize) && (doneCallBack != null) && TryStopClear())
                {
                    doneTime = DateTime.Now;

                    Logger.Info("Size Monitor Completed : {0}, {1}, {2}", info.FullName, info.Length, leastFileSize);

                    resultFileInfo = info;

                    doneCallBack(true, doneTime, this);
                }
            }
        }

        void watcher_Created(object sender, FileSystemEventArgs e)
        {
            FileInfo info = new FileInfo(e.FullPath);
            if (doneCallBack != null && TryStopClear())
            {
                doneTime = DateTime.Now;

                Logger.Info("Size Monitor Completed : {0}, {1}, {2}", info.FullName, info.Length, leastFileSize);

                resultFileInfo = info;

                doneCallBack(true, doneTime, this);
            }
        }
    }
}
