using System;
using net.beltero.bsl.utils;
using System.Threading;
using System.IO;
using net.beltero.bsl.collector.webclient.FileServer;

namespace net.beltero.bsl.iehookcollector.manager
{
    /// <summary>
    /// Uploads the .jpg captures stored under baseDir\year\month\day to the daily file server.
    /// </summary>
    public class DailyCaptureUploader
    {
        internal bool isStop;
        internal int hour = 10;
        internal int periodicHour = 1;
        internal Thread threadTimer;
        internal long startTick;
        internal string dailyServerInfo;
        internal string baseDir;
        internal string browserCode;

        private net.beltero.bsl.collector.webclient.FileServer.FileServerService fileServer;
        private Timer tm;

        public DailyCaptureUploader(string browserCode, string baseDir,  string dailyServerInfo)
        {
            this.baseDir = baseDir;
            this.dailyServerInfo = dailyServerInfo;
            this.browserCode = browserCode;
        }

        public void Upload(Object state)
        {
            try
            {
                // Despite the name, this is today's date, so the folder read is the current day's.
                DateTime dtYesterday = DateTime.Now;
                FileUpload(dtYesterday);
            }
            catch(Exception ex)
            {
                Logger.Error ("Error Daily Capture Upload : {0}", ex);
            }
        }

        public void FileUpload(DateTime day)
        {
	        if(fileServer == null)
	        {
                // Created on first use so the constructor never touches the server.
                fileServer = new FileServerService(dailyServerInfo, false);
	        }

            // Month and day are not zero-padded, e.g. 2024-03-05 gives baseDir\2024\3\5.
            DirectoryInfo dir = new DirectoryInfo ( string.Format ("{0}\\{1}\\{2}\\{3}", baseDir, day.Year, day.Month, day.Day));

            Logger.Info ("Start Daily Upload : {0} / {1}", dailyServerInfo, dir.ToString ());

	        if(dir.Exists == false)
	        {
                Logger.Info("Not Exist Daily Dir : {0}", dir.ToString()); 
		        return;
	        }

	        int iCnt = 0;

	        foreach(FileInfo file in dir.GetFiles("*.jpg"))
	        {
                try
                {
                    // A name like "S01.123.jpg" gives site_code "S01" and file_name "123"; a name
                    // with no dot throws and is logged and skipped.
                    string[] tmp = file.Name.Split('.');
                    string site_code = tmp[0];
                    string file_name = tmp[1];
                    fileServer.uploadDailyImageFileUsingByteArray(browserCode, day.ToString("yyyyMMdd"), site_code, file_name, File.ReadAllBytes(file.FullName));
                    iCnt++;
                }
                catch( Exception ex )
                {
                    Logger.Info ("FileUpload : " + ex.ToString ());
                }

                // Waits 3 seconds after every file, including ones that failed to upload.
                Thread.Sleep (3000);
	        }

            Logger.Info("Completed Daily Upload {0}", iCnt);
        }
        public void StartUploader(int hour, int periodicHour)
        {
            this.periodicHour = periodicHour;
            this.hour = hour;
            isStop = false;

            DateTime now = DateTime.Now;

            // Moves to the next occurrence of the target hour; when the current hour equals it,
            // this is tomorrow. Example: at 14:37 with hour 10 this adds 20 hours, giving 10:37
            // the next day.
            now = now.AddHours((now.Hour < this.hour) ? this.hour - now.Hour : 24 + this.hour - now.Hour);
            // Moves to minute 1 of that hour, e.g. 10:37 becomes 10:01. Seconds are kept.
            now = now.AddMinutes(0 - now.Minute + 1 );

            TimerCallback stateTimerCallback = new TimerCallback(Upload);
            
            Logger.Info ("Start Uploader Now and Next ({0}ms)!!!", now.Subtract (DateTime.Now).TotalMilliseconds);
            // The first run is at the computed time, then every periodicHour hours.
            tm = new Timer(stateTimerCallback, null, (long)now.Subtract (DateTime.Now).TotalMilliseconds, (long)new TimeSpan(this.periodicHour, 0, 0).TotalMilliseconds);

            // Also runs one upload right away on its own thread, besides the timer.
            threadTimer = new Thread(Run);
            threadTimer.Start();
        }

        public void StopUploeader()
        {
            // Sets the flag, stops the timer and interrupts the immediate-run thread.
            isStop = true;
            if (tm != null) tm.Dispose();

            if (threadTimer != null)
            {
                threadTimer.Interrupt();
            }
        }

        public void Run()
        {
            try
            {
                Upload (null);
            }
            catch (Exception ex)
            {
                Logger.Info ("DailyCaptureUploader Run : " + ex.ToString ());

                throw ex;
            }
        }
    }
}
