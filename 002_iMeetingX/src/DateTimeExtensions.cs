/*
 * Date helpers that move a DateTime to the first or last day of its week, and a string helper that
 * replaces only the first match.
 */
using System;
using System.Globalization;

namespace iMeetingX
{
    public static class DateTimeExtensions
    {

        /// <summary>
        /// Steps back 0 to 6 days and keeps the time of day; e.g. a Sunday with Monday as first day
        /// gives (7+0-1)%7=6, so six days back. Null uses the current culture's first day.
        /// </summary>
        public static DateTime StartOfWeek(this DateTime dt, DayOfWeek? firstDayOfWeek)
        {
            DayOfWeek firstDay = firstDayOfWeek ?? CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            int diff = -((7 + (int)dt.DayOfWeek - (int)firstDay) % 7);
            return dt.AddDays(diff);
        }

        public static DateTime EndOfWeek(this DateTime dt, DayOfWeek? firstDayOfWeek)
        {
            DayOfWeek firstDay = firstDayOfWeek ?? CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            DateTime start = dt.StartOfWeek(firstDay);
            DateTime endOfWeek = start.AddDays(6d);
            return endOfWeek;
        }

        public static string ReplaceFirst(this string text, string search, string replace)
        {
            int pos = text.IndexOf(search);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

    }

}
