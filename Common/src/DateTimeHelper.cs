/*
 * Parses strings of exactly the form yyyyMMdd; null input, other lengths or impossible values such
 * as month 13 give false, or null from ParseYYYYMMDDOrNull.
 */
using System;
using System.Globalization;

namespace Common
{
    public class DateTimeHelper
    {
        public static DateTime? ParseYYYYMMDDOrNull(string s)
        {
            return TryParseYYYYMMDD(s, out DateTime dt) ? dt : (DateTime?)null;
        }

        public static bool TryParseYYYYMMDD(string s, out DateTime dt)
        {
            var culture = CultureInfo.CurrentCulture;
            return DateTime.TryParseExact(s, "yyyyMMdd", culture, DateTimeStyles.None, out dt);
        }
    }
}
