/*
 * Prunes old result entries under one base directory on a background thread. StartThread launches
 * Run, which deletes entries older than intervalDays once an hour until stopThread interrupts it.
 */
using System;

using System.IO;
using System.Threading;

using net.beltero.bsl.utils;

namespace net.beltero.bsl.iehookcollector.manager
{
    public enum DeleteType
    {
        /// <summary>
        /// Capture and Log share the values of Folder and File, so they select the same deletion
        /// branch.
        /// </summary>
        Folder, File, Capture = Folder, Log = File
    }

    public class ResultFileManager
    {
        DirectoryInfo baseDir;
        private int intervalDays = 30;
        private DeleteType deleteType;
        public ResultFileManager(String baseDir, int intervalDays, DeleteType deleteType = DeleteType.Folder )
        {
            // CreateDirectory returns the existing directory if it is already there, so
            // construction also ensures the directory exists.
            this.baseDir = Directory.CreateDirectory(string.Format("{0}", baseDir));
            this.intervalDays = intervalDays;
            this.deleteType = deleteType;
        }

        /// <summary>
        /// The cutoff is recomputed on each pass, so a new value applies from the next hourly pass.
        /// </summary>
        public void setIntervalDays(int intervalDays)
        {
            this.intervalDays = intervalDays;
        }
        Thread threadFileManager;
        /// <summary>
        /// Requires StartThread to have run first, since threadFileManager is null until then.
        /// </summary>
        public void stopThread()
        {
            threadFileManager.Interrupt();
        }
        public void Run()
        {
            while (true)
            {
                try
                {
                    // Folder mode calls DeleteFolderByDate with WhenEmpty; other modes call
                    // DeleteFolderSub. Both get a cutoff of now minus intervalDays, for example 30
                    // days back.
                    if (deleteType.Equals(DeleteType.Folder))
                    {
                        FileManager.DeleteFolderByDate(baseDir, DateTime.Now.Subtract(new TimeSpan(intervalDays, 0, 0, 0)), FileManager.DeleteType.WhenEmpty, true);
                    }
                    else
                    {
                        FileManager.DeleteFolderSub(baseDir, true, DateTime.Now.Subtract(new TimeSpan(intervalDays, 0, 0, 0)));
                    }
                }
                catch (ThreadInterruptedException)
                {
                    // An interrupt during deletion or during the sleep ends the loop. Other errors
                    // are logged, and the next pass runs an hour later.
                    break;
                }
                catch (Exception ex)
                {
                    Logger.Error("SubResultFileManager Error : {0}", ex.ToString());
                }
                try
                {
                    Thread.Sleep(1000 * 60 * 60); //매시간마다 지워지도록
                }
                catch (ThreadInterruptedException)
                {
                    break;
                }
            }
        }

        public void StartThread()
        {
            threadFileManager = new Thread(this.Run);
            threadFileManager.IsBackground = true;
            threadFileManager.Start();

        }
    }
}
