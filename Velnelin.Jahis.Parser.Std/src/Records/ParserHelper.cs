/*
 * Static helpers for reading JAHIS fields: dates, optional integer codes, line splitting, record
 * numbers and QR prefix detection.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    public class ParserHelper
    {
        private static readonly CultureInfo _cluture = new CultureInfo("ja-JP");

        public static DateTimeOffset? ConvertToDateTime(string dateTimeString)
        {
            if (string.IsNullOrEmpty(dateTimeString)) return null;
            if (string.Equals(dateTimeString, "00010101")) return null; // 元号和暦で古すぎる日時変換エラー防止の為
            try
            {
                // Dates are parsed as yyyyMMdd in the ja-JP culture and pinned to UTC+9, so the
                // date part doesn't depend on the machine's zone.
                DateTime dt = DateTime.ParseExact(dateTimeString, "yyyyMMdd", _cluture);
                return new DateTimeOffset(dt, TimeSpan.FromHours(9)); // avoid timezone issue
            }
            catch (FormatException)
            {
                // FormatException occures when the input value is like the following.
                // dateTimeString = "H250202";
                string baseDate = $"{dateTimeString.Substring(0, 3)}/{dateTimeString.Substring(3, 2)}/{dateTimeString.Substring(5, 2)}";
                // For that example the rebuilt text is "H25/02/02". Input shorter than seven
                // characters makes Substring throw, and a failed Parse lets a FormatException
                // escape.
                DateTime dt = DateTime.Parse(baseDate, _cluture);
                return new DateTimeOffset(dt, TimeSpan.FromHours(9)); // avoid timezone issue
            }
        }

        /// <summary>省略可能なコードを解析する。空の場合は既定値を返す。</summary>
        public static int ParseOptionalCode(string value)
        {
            // Only null or empty yields 0; whitespace or non-digit text makes int.Parse throw.
            return string.IsNullOrEmpty(value) ? default(int) : int.Parse(value);
        }

        public static string[] SplitLine(string text)
        {
            if (string.IsNullOrEmpty(text)) return new string[0];
            // CR characters are removed and empty lines dropped, so "a\r\n\r\nb" gives two
            // entries; whitespace-only lines are kept.
            return text.Replace("\r", "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static int GetRecordNo(string str)
        {
            return int.Parse(str.Split(',')[0]);
        }

        public static bool GetTryRecordNo(string str, out int recordNo)
        {
            try
            {
                // TryParse doesn't throw, so the catch covers a null str. A non-numeric field
                // returns false with recordNo 0, not -1.
                return int.TryParse(str.Split(',')[0], out recordNo);
            }
            catch
            {
                recordNo = -1;
                return false;
            }
        }

        public static bool IsJahisQr(string qr)
        {
            // Only the start is anchored: JAHISTC followed by two digits, with anything allowed
            // after them.
            return qr != null && Regex.IsMatch(qr, "^JAHISTC([0-9]{2})");
        }
    }
}
