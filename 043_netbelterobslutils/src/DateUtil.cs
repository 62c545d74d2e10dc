using System;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Java time stamps (milliseconds since 1970-01-01 UTC) and small time sums.
    /// </summary>
    public class DateUtil
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long JavaTimestampFromDateTime(DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - Epoch).TotalMilliseconds;
        }

        public static DateTime JavaTimeStampToDateTime(long javaTimeStamp)
        {
            return Epoch.AddMilliseconds(javaTimeStamp).ToLocalTime();
        }

        /// <summary>
        /// Milliseconds until the next whole minute.
        /// </summary>
        public static int nextMinute()
        {
            DateTime now = DateTime.Now;
            return (int)(now.Date.AddHours(now.Hour).AddMinutes(now.Minute + 1) - now).TotalMilliseconds;
        }

        public static double millisecondToSecond(int millisecond)
        {
            return millisecond / 1000.0;
        }

        public static int secondToMillisecond(double second)
        {
            return (int)(second * 1000);
        }
    }
}
