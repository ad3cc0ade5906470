using System;

namespace CyraTor
{
    /// <summary>
    /// Protocol times: whole seconds since 1970-01-01 UTC, the unit of the certificates' validity
    /// fields that are compared with CTNow.
    /// </summary>
    public static class CTime
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static ulong CTNow
        {
            get { return FromDateTime(DateTime.UtcNow); }
        }

        public static DateTime ToDateTime(ulong ctime)
        {
            return Epoch.AddSeconds(ctime).ToLocalTime();
        }

        public static ulong FromDateTime(DateTime time)
        {
            var seconds = (time.ToUniversalTime() - Epoch).TotalSeconds;
            return seconds > 0 ? (ulong)seconds : 0;
        }

        public static string ToString(ulong ctime)
        {
            return ToString(ToDateTime(ctime));
        }

        public static string ToString(DateTime time)
        {
            return time.ToString();
        }

        public static string ToShortTimeString(ulong ctime)
        {
            return ToDateTime(ctime).ToShortTimeString();
        }

        /// <summary>
        /// The time for today's ctimes, the date for older ones, and nothing for 0.
        /// </summary>
        public static string ToSpecialString(this ulong ctime)
        {
            if (ctime == 0)
            {
                return string.Empty;
            }
            var time = ToDateTime(ctime);
            return time.Date == DateTime.Today ? time.ToShortTimeString() : time.ToShortDateString();
        }
    }
}
