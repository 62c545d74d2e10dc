using System;

namespace ModuleCustomizeForm
{
    public class TimeUtil
    {
        // number of ticks at unix epoch, since epoch begins at midnight Jan. 1, 1970
        public const long lUnixStandardTimeUtc = 621355968000000000;

        /// <summary>
        /// Returns whole seconds, because integer division truncates toward zero. ToUniversalTime
        /// treats input of Unspecified kind as local time.
        /// </summary>
        public static long  GetUnixTimeStamp(DateTime utcTime)
        {
            // time difference(in seconds) since 1970
            return ( utcTime.ToUniversalTime().Ticks - lUnixStandardTimeUtc) / 10000000L;
        }

        /// <summary>
        /// Inverse of GetUnixTimeStamp, at 10,000,000 ticks per second.
        /// </summary>
        public static DateTime GetDateTimeByUnixTimeStamp(long unixTimeStamp)
        {
            return new DateTime(unixTimeStamp * 10000000 + lUnixStandardTimeUtc, DateTimeKind.Utc);
        }
    }
}
