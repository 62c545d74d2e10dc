using System;
using System.Globalization;

namespace net.beltero.bsl.utils
{
    public class CheckLocation
    {
        /// <summary>
        /// True when this machine is set up for Japan (region JP or the Japan time zone, UTC+9 without
        /// daylight saving).
        /// </summary>
        public bool CurrentLocationIsJapan()
        {
            try
            {
                if (RegionInfo.CurrentRegion.TwoLetterISORegionName == "JP")
                    return true;
            }
            catch (ArgumentException) { }
            TimeZoneInfo zone = TimeZoneInfo.Local;
            return zone.Id == "Tokyo Standard Time" || zone.Id == "Asia/Tokyo";
        }
    }
}
