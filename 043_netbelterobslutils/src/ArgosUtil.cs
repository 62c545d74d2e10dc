using System;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Where collection results are kept: one folder per collection day (base\yyyy\M\d, as the daily capture
    /// uploader reads it) and per collection minute (base\yyyy\M\d\H\m, as the center stores uploaded images), files
    /// named site[.step].g.ext (".g": times in UTC; callers in local-time mode drop it).
    /// </summary>
    public class ArgosUtil
    {
        public static string GetCollectDayResultDir(string baseDir, DateTime collectTime)
        {
            return string.Format("{0}\\{1}\\{2}\\{3}", baseDir.TrimEnd('\\'), collectTime.Year, collectTime.Month, collectTime.Day);
        }

        public static string GetCollectTimeResultDir(string baseDir, DateTime collectTime)
        {
            return string.Format("{0}\\{1}\\{2}", GetCollectDayResultDir(baseDir, collectTime), collectTime.Hour, collectTime.Minute);
        }

        public static string GetCollectTimeResultDir(DateTime collectTime)
        {
            return GetCollectTimeResultDir(UserEnvironment.CAPTURE_BASE_FULL_PATH, collectTime);
        }

        public static string GetResultFileName(string dir, string siteCode, string stepNum, string ext)
        {
            return string.Format("{0}\\{1}{2}.g.{3}", dir, siteCode, stepNum == null ? "" : "." + stepNum, ext);
        }
    }
}
