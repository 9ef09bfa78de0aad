// Stand-in for java.util.Calendar of the Android platform: the members the app uses, computed from the clock.
using System;

namespace Java.Util
{
    public enum CalendarField
    {
        DayOfYear = 6
    }

    public class Calendar
    {
        private DateTime _time = DateTime.Now;

        public static Calendar Instance => new Calendar();

        public long TimeInMillis
        {
            get => new DateTimeOffset(_time).ToUnixTimeMilliseconds();
            set => _time = DateTimeOffset.FromUnixTimeMilliseconds(value).LocalDateTime;
        }

        public void Add(CalendarField field, int amount)
        {
            if (field == CalendarField.DayOfYear)
                _time = _time.AddDays(amount);
        }

        /// <summary>
        /// Fields other than DayOfYear give 0 here; java.util.Calendar returns their real value.
        /// </summary>
        public int Get(CalendarField field)
        {
            return field == CalendarField.DayOfYear ? _time.DayOfYear : 0;
        }
    }
}
