/*
 * Drops an empty marker file in the user-level temp directory when a recording plugin was started.
 * SetRecordingPluginStart must be called first, or CreateRecordingStopFIle returns without doing
 * anything.
 */
using System;
using System.IO;
using net.beltero.bsl.utils;

namespace net.beltero.CollectorManager
{
    public class PluginEndProcess
    {
        private static bool bStartRecord = false;

        public static void SetRecordingPluginStart()
        {
            bStartRecord = true;
        }

        public static void CreateRecordingStopFIle()
        {
            if (!bStartRecord)
                return;

            var dirTemp = Environment.GetEnvironmentVariable("temp", EnvironmentVariableTarget.User);
            var fileName = "ARGOS_SCREEN_RECORDING.brk";
            var brk = dirTemp + "\\" + fileName;

            try
            {
                // An existing marker is left untouched, so repeated calls create the file only
                // once.
                if (File.Exists(brk))
                    return;

                using (File.Create(brk))
                {
                }
            }
            catch (Exception ex)
            {
                // Any I/O error is only logged, so the caller is never interrupted by a failed
                // write.
                Logger.Info("CreateRecordingStopFIle Exception : {0}", ex.ToString());
            }
        }
    }
}
