/*
 * Parses a typed birthday into a DateTime after trimming it and converting full-width characters
 * to their narrow forms. Exactly eight digits are read strictly as year, month and day; any other
 * text is tried with the current culture and then with the Japanese culture. Empty input, or a
 * failure of every attempt, returns false and leaves parseDt as DateTime.MinValue.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace DosingChecker.Utils
{
    public static class BirthdayHelper
    {
        private static readonly CultureInfo Ci = new CultureInfo("ja-JP");

        public static bool ParseBirthday(string birthdayString, out DateTime parseDt)
        {
            parseDt = DateTime.MinValue;

            var s = FormattedBirthday(birthdayString?.Trim() ?? string.Empty);
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }

            // For example, "19800215" gives 15 February 1980, while "19801345" fails here and
            // returns false without trying the culture-based parsers.
            if (Regex.IsMatch(s, "^[0-9]{8}$"))
            {
                if (DateTime.TryParseExact(
                    s,
                    "yyyyMMdd",
                    null,
                    DateTimeStyles.None,
                    out var exactDate))
                {
                    parseDt = exactDate.Date;
                    return true;
                }
            }
            else
            {
                if (DateTime.TryParse(s, out var invariantDate))
                {
                    parseDt = invariantDate;
                    return true;
                }

                if (DateTime.TryParse(s, Ci, DateTimeStyles.None, out var jpDate))
                {
                    parseDt = jpDate;
                    return true;
                }
            }

            return false;
        }

        private static string FormattedBirthday(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            return Strings.StrConv(s, VbStrConv.Narrow, 1041);
        }
    }
}
