using System;

namespace ObvaNex.Core.Util
{
    class TimeUtil
    {
        /// <summary>
        /// Unix time in seconds to local time, e.g. 0 gives 1970-01-01 00:00 UTC in local time.
        /// </summary>
        public static DateTime ConvertToDateTime(long timeStamp)
        {
            return DateTimeOffset.FromUnixTimeSeconds(timeStamp).LocalDateTime;
        }
    }
}
