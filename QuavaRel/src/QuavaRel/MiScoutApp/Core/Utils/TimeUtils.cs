using System;

namespace QuavaRel.MiScoutApp.Core.Utils
{
    /// <summary>
    /// Conversions between epoch values, local time and "GMT" offset strings.
    /// </summary>
    public static class TimeUtils
    {
        // The interval in seconds to make request to server
        public static int LongIntervalS = 500;
        public static int ShortIntervalS = 5;

        public static string LocalTimeZone
        {
            get
            {
                var currentOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                // Gives "GMT2:0" for +02:00, with unpadded parts. A negative offset makes both
                // parts negative, for example "GMT-5:-30".
                return String.Format("GMT{0}:{1}", currentOffset.Hours, currentOffset.Minutes);
            }
        }

        /// <summary>
        /// Converts seconds since 1970 to local time. A zone string like "GMT+3:00" says which
        /// offset the value is in.
        /// </summary>
        public static DateTime SecondsToDateTime(ulong s, string timeZone = null)
        {
            var dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
            dateTime = dateTime.AddSeconds(s);

            if (!String.IsNullOrEmpty(timeZone))
            {
                System.Text.RegularExpressions.Match match;
                if ((match = _timeZoneRegex.Match(timeZone)).Success)
                {
                    // Hours may carry a sign, but minutes cannot, so the minutes take the sign of
                    // the hours: "GMT-3:30" is -3h minus 30m.
                    var hours = int.Parse(match.Groups["hours"].Value);
                    var minutes = int.Parse(match.Groups["minutes"].Value) * (match.Groups["hours"].Value.StartsWith("-") ? -1 : 1);
                   dateTime = TimeZoneInfo.ConvertTime(dateTime, TimeZoneInfo.CreateCustomTimeZone(timeZone, new TimeSpan(0, hours, minutes, 0), timeZone, timeZone), TimeZoneInfo.Local);
                }
                else
                    dateTime = dateTime.ToLocalTime();
            }
            else
                dateTime = dateTime.ToLocalTime();

            return dateTime;
        }

        public static string MsToString(ulong milliseconds)
        {
            // Dividing by 1000 drops the sub-second part, so 1500 ms shows the same as 1000 ms.
            return SecondsToDateTime(milliseconds / 1000).ToString("g", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static long TimeStampS
        {
            get
            {
                // Local now minus an epoch parsed in the current culture, giving local-time
                // seconds.
                return (DateTime.Now.Ticks - DateTime.Parse("01/01/1970 00:00:00").Ticks) / TimeSpan.TicksPerSecond;
            }
        }

        readonly static DateTime Jan1St1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long CurrentTimeMillis()
        {
            return (long)(DateTime.UtcNow - Jan1St1970).TotalMilliseconds;
        }
        
        public static ulong GetLastTwoWeakDateMillis()
        {
            Java.Util.Calendar cal = Java.Util.Calendar.Instance;
            cal.Add(Java.Util.CalendarField.DayOfYear, -14);
            // Calendar time minus 14 days, in epoch milliseconds. Going through a string turns the
            // long into a ulong.
            return UInt64.Parse (cal.TimeInMillis.ToString ());
        }

        public static string GetDayOfYear()
        {
            Java.Util.Calendar cal = Java.Util.Calendar.Instance;
            // Returns the day of the year, from 1 to 366.
            return cal.Get(Java.Util.CalendarField.DayOfYear).ToString ();

        }

        private static readonly System.Text.RegularExpressions.Regex _timeZoneRegex = new System.Text.RegularExpressions.Regex("^GMT(?<hours>[\\+\\-]?\\d+)\\:(?<minutes>\\d+)$");
    }
}
