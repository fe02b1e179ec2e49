using System;

namespace iMeetingX
{
    /// <summary>
    /// String.Contains with a comparison, which .NET Framework 4.8 lacks.
    /// </summary>
    public static class StringExtensions
    {
        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            return source != null && source.IndexOf(value, comparisonType) >= 0;
        }
    }
}
