/*
 * Converts between DateTime values and Unix timestamps, in seconds or milliseconds, using raw tick
 * arithmetic against a fixed tick offset. One tick is 100 ns, so a millisecond is 10,000 ticks and
 * a second is 10,000,000.
 */
using System;
using net.beltero.bsl.utils;

namespace net.beltero.CollectorManager
{
    public class TimeUtil
    {
        public const long lUnixStandardTimeUtc = 621355968000000000L;

        /// <summary>
        ///     주어진 시간을 Unix TimeStamp 로 변환
        /// </summary>
        public static long GetUnixTimeStamp(DateTime utcTime)
        {
            // Integer division truncates to whole seconds. A DateTime of Unspecified kind is
            // treated as local time by ToUniversalTime before the subtraction.
            var lCurrTimeStampUTC = (utcTime.ToUniversalTime().Ticks - lUnixStandardTimeUtc)/10000000L;
            return lCurrTimeStampUTC;
        }

        public static DateTime? GetDateTimeByUnixTimeStampMs(string unixTimeMs)
        {
            try
            {
                // A parse failure or an out-of-range tick value is caught and logged, and null is
                // returned instead of throwing. For example, "1500" gives 15,000,000 ticks, which
                // is 1.5 s past the offset.
                var timestamp = long.Parse(unixTimeMs);
                var dateTime = new DateTime(10000L*timestamp + lUnixStandardTimeUtc, DateTimeKind.Utc);
                return dateTime;
            }
            catch (Exception except)
            {
                Logger.Info("GetDateTimeByUnixTimeStampMs Exception : {0} // {1}", unixTimeMs, except.Message);
            }
            return null;
        }

        /// <summary>
        /// Same conversion in whole seconds but without a catch, so bad input throws to the caller.
        /// </summary>
        public static DateTime GetDateTimeByUnixTimeStampBySescond(string unixTime)
        {
            var timestamp = long.Parse(unixTime);
            var dateTime = new DateTime(10000000L*timestamp + lUnixStandardTimeUtc, DateTimeKind.Utc);

            return dateTime;
        }
    }
}
