/*
 * Static helpers shared by the other classes: XML serialization of whole objects to files,
 * conversion of values read from database rows or from untyped objects into strings, numbers,
 * booleans and dates, range and format checks, and small path and text utilities. The methods hold
 * no state and can be called in any order. Several build on each other: the DB conversions go
 * through DBObjectToString, DBObjectToDateTime goes through ToHankaku, ChkIntRange goes through
 * IsInt, and the XML methods go through DirectoryManager so the target folder exists first. The DB
 * variants treat DBNull.Value as "no value", while the Object variants treat null and empty text
 * that way.
 */
namespace Velnelin.Common.Tools
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Xml;
    using System.Xml.Serialization;

    using Microsoft.VisualBasic;

    /// <summary>
    /// よく使うメソッド
    /// </summary>
    public static class CommonLogic
    {
        /// <summary>
        /// Xmlファイルから構造体を生成
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <param name="path"></param>
        /// <param name="obj"></param>
        public static void XmlRead<TType>(string path, ref TType obj)
        {
            // Ensures the parent folder exists before opening, but the file itself must already
            // exist, since FileMode.Open throws FileNotFoundException otherwise.
            DirectoryManager.CreateDirectory(DirectoryManager.GetDirectoryName(path));
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TType));
                // DTD processing is prohibited and no resolver is set, so a file containing a DTD
                // raises XmlException and no external entity or resource is loaded while reading.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(fs, settings))
                {
                    // The deserialized object replaces whatever the caller passed by ref; if the
                    // XML root does not match the serializer mapping for TType, Deserialize throws
                    // InvalidOperationException.
                    obj = (TType)serializer.Deserialize(reader);
                }
                fs.Close();
            }
        }

        /// <summary>
        /// 構造体からXmlファイルを生成
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <param name="path"></param>
        /// <param name="obj"></param>
        public static void XmlWrite<TType>(string path, TType obj)
        {
            DirectoryManager.CreateDirectory(DirectoryManager.GetDirectoryName(path));
            // FileMode.Create truncates an existing file, so the previous contents are fully
            // replaced rather than merged.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TType));
                serializer.Serialize(fs, obj);
                fs.Close();
            }
        }

        /// <summary>
        /// MSEC→MINに変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int MSECtoMIN(int value)
        {
            // Integer division truncates, so partial minutes are dropped: 119999 ms gives 1 and
            // 59999 ms gives 0.
            return value / 60 / 1000;
        }

        /// <summary>
        /// MIN→MSECに変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int MINtoMSEC(int value)
        {
            // Computed in unchecked int arithmetic, so results are correct only up to 35791
            // minutes; 35792 minutes exceeds int.MaxValue and wraps to a negative number.
            return value * 60 * 1000;
        }

        /// <summary>
        /// DB用Object→string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string DBObjectToString(Object value)
        {
            // Only DBNull.Value maps to an empty string; a plain null reference reaches ToString
            // and throws NullReferenceException.
            if (value == DBNull.Value)
            { return string.Empty; }
            else
            { return value.ToString(); }
        }

        /// <summary>
        /// DB用Object→int
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue">デフォルトの値が必要な場合は格納しておくこと</param>
        /// <returns></returns>
        public static int DBObjectToInt(Object value, int defaultValue = 0)
        {
            int tmp = defaultValue;
            if (value != DBNull.Value)
            {
                // TryParse writes 0 to tmp when the text is not an integer, so defaultValue is
                // returned only for DBNull; "12.5" or "abc" yield 0, not the default.
                int.TryParse(DBObjectToString(value), out tmp);
            }

            return tmp;
        }

        /// <summary>
        /// DB用Object→bool
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue">デフォルトの値が必要な場合は格納しておくこと</param>
        /// <returns></returns>
        public static bool DBObjectToBool(Object value, bool defaultValue = false)
        {
            if (value != DBNull.Value)
            {
                // Unboxing requires the column value to be a boxed bool (an SQL bit column); any
                // other type, including an int 1, throws InvalidCastException.
                return (bool)value;
            }

            return defaultValue;
        }

        /// <summary>
        /// DB用Object→long
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static long DBObjectToLong(Object value, long defaultValue = 0)
        {
            long tmp = defaultValue;
            if (value != DBNull.Value)
            {
                // As in DBObjectToInt, unparsable text yields 0 rather than defaultValue.
                long.TryParse(DBObjectToString(value), out tmp);
            }

            return tmp;
        }

        /// <summary>
        /// DB用Object→unsigned long
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue">デフォルトの値が必要な場合は格納しておくこと</param>
        /// <returns></returns>
        public static ulong DBObjectToUlong(Object value, ulong defaultValue = 0)
        {
            ulong tmp = defaultValue;
            if (value != DBNull.Value)
            {
                // Negative text such as "-1" fails ulong parsing and gives 0.
                ulong.TryParse(DBObjectToString(value), out tmp);
            }

            return tmp;
        }

        /// <summary>
        /// DB用Object→double
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue">デフォルトの値が必要な場合は格納しておくこと</param>
        /// <returns></returns>
        public static double DBObjectToDouble(Object value, double defaultValue = 0)
        {
            double tmp = defaultValue;
            if (value != DBNull.Value)
            {
                // Parsing uses the current culture, so the expected decimal separator depends on
                // the machine settings; unparsable text gives 0.
                double.TryParse(DBObjectToString(value), out tmp);
            }

            return tmp;
        }

        /// <summary>
        /// DB用Object→DateTime
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static DateTime DBObjectToDateTime(Object value, DateTime defaultValue)
        {
            DateTime dt;
            // The text is converted from full-width to narrow characters and trimmed before
            // parsing, so full-width digits and separators parse like their ASCII forms; DBNull
            // becomes an empty string, which fails parsing and returns defaultValue.
            if (DateTime.TryParse(CommonLogic.ToHankaku(DBObjectToString(value)).Trim(), out dt))
            { return dt; }
            else
            { return defaultValue; }
        }

        /// <summary>
        /// Object→string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ObjectToString(Object value)
        {
            // null yields an empty string instead of throwing.
            return value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Object→int
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int ObjectToInt(Object value)
        {
            if (value == null || value.ToString() == string.Empty)
            {
                return 0;
            }

            // Non-empty text that is not an integer or is out of int range throws FormatException
            // or OverflowException; only null and empty text fall back to 0.
            return int.Parse(ObjectToString(value));
        }

        /// <summary>
        /// Object→long
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static long ObjectToLong(Object value)
        {
            if (value == null || value.ToString() == string.Empty)
            {
                return 0;
            }

            return long.Parse(ObjectToString(value));
        }

        /// <summary>
        /// Object→unsigned long
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ulong ObjectToULong(Object value)
        {
            if (value == null || value.ToString() == string.Empty)
            {
                return 0;
            }

            return ulong.Parse(ObjectToString(value));
        }

        /// <summary>
        /// Object→bool
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ObjectToBool(Object value)
        {
            if (value == null || value.ToString() == string.Empty)
            {
                return false;
            }

            // The value must be a boxed bool; a string such as "true" throws InvalidCastException
            // here.
            return (bool)value;
        }

        /// <summary>
        /// Object→DateTime
        /// </summary>
        /// <param name="value"></param>
        /// <param name="errTime"></param>
        /// <returns></returns>
        public static DateTime ObjectToDateTime(Object value, DateTime errTime)
        {
            DateTime dt;
            // null becomes an empty string, which fails parsing, so errTime is returned.
            if (DateTime.TryParse(ObjectToString(value), out dt))
            {
                return dt;
            }
            else
            {
                return errTime;
            }
        }

        /// <summary>
        /// bool→int
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int BoolToInt(Object value)
        {
            // null counts as false; a non-null value must be a boxed bool or the cast throws
            // InvalidCastException.
            if (value == null || (bool)value == false)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// int→bool
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IntToBool(int value)
        {
            // Any non-zero value, negative ones included, maps to true.
            if (value == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 西暦和暦変換
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static String DateTimeToWareki(DateTime dt, String format)
        {
            // With useUserOverride false, the user's regional overrides do not change the output;
            // assigning JapaneseCalendar makes era patterns such as "gg" print the era name, and
            // year patterns count years within the era.
            CultureInfo ci = new CultureInfo("ja-JP", false);
            ci.DateTimeFormat.Calendar = new JapaneseCalendar();
            return dt.ToString(format, ci);
        }

        /// <summary>
        /// 年齢計算
        /// </summary>
        /// <param name="birthDay"></param>
        /// <param name="now"></param>
        /// <returns></returns>
        public static int CalcAge(DateTime birthDay, DateTime now)
        {
            int age = now.Year - birthDay.Year;
            // The year difference is reduced by one until the birthday's month and day are
            // reached. For someone born on month 5 day 10, a check thirty years later on month 5
            // day 9 gives 29, and on day 10 gives 30. Someone born on February 29 counts as a year
            // older only from March 1 in non-leap years.
            if ((now.Month < birthDay.Month) || ((now.Month == birthDay.Month) && (now.Day < birthDay.Day)))
            {
                age--;
            }

            return age;
        }

        /// <summary>
        /// オブジェクトの変換が出来るか判定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsInt(Object value)
        {
            int res;
            // Works through ToString, so a boxed int, a numeric string and a string such as " 42"
            // all pass, while "12.5" or a value beyond the int range fails.
            if (value != null && int.TryParse(value.ToString(), out res))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// オブジェクトの変換が出来るか判定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsShort(Object value)
        {
            short tmp;
            // Same test as IsInt but against the short range, so "40000" fails.
            if (value != null && short.TryParse(value.ToString(), out tmp))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 文字列の変換が出来るか判定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsString(Object value)
        {
            // Any non-null object can be turned into text through ToString, so only null fails.
            if (value == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 文字列の変換が出来るか判定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsString(Object value, int leng) 
        {
            if (value == null)
            {
                return false;
            }

            // A length equal to leng is allowed: with leng 3, "abc" passes and "abcd" fails.
            if (value.ToString().Length > leng)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// IPアドレスの変換が出来るか判定
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IsIPAddress(String ip)
        {
            IPAddress ipc;
            // Accepts both IPv4 and IPv6 text.
            return IPAddress.TryParse(ip, out ipc);
        }

        /// <summary>
        /// 数値が指定した範囲内にあるかどうか
        /// </summary>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static bool ChkIntRange(Object value, int min, int max)
        {
            if (!IsInt(value))
            {
                return false;
            }

            // Parsing directly cannot fail here because IsInt has already confirmed the text is a
            // valid int.
            int tmp = int.Parse(value.ToString());

            // Both bounds are inclusive: with min 1 and max 10, 10 passes and 11 fails.
            if (tmp < min || tmp > max)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SQLパラメータ作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dbType"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static SqlParameter CreateSqlParameter(string name, SqlDbType dbType, Object val)
        {
            // The SqlDbType is fixed explicitly here rather than inferred from the value, and the
            // value is assigned through SqlValue.
            return new SqlParameter(name, dbType) { SqlValue = val };
        }

        /// <summary>
        /// メールアドレスの妥当性チェック
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static bool CheckMailAddress(String address)
        {
            try
            {
                // The MailAddress constructor does the parsing; the object is created only to see
                // whether it throws.
                var obj = new System.Net.Mail.MailAddress(address);
            }
            catch (FormatException)
            {
                // Only FormatException maps to false; null or empty input makes MailAddress throw
                // ArgumentNullException or ArgumentException, which reaches the caller.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 最後に￥マークを付ける
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static string AddYen(string dir)
        {
            // Reads the last character, so dir must be non-empty or IndexOutOfRangeException is
            // thrown; only a backslash counts as the trailing separator.
            if(dir[dir.Length - 1] != '\\')
            {
                dir += "\\";
            }

            return dir;
        }

        /// <summary>
        /// 文字列がファイル名に使用するのに適切か判断
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool StringIsEnableFileName(String fileName)
        {
            Char[] c = System.IO.Path.GetInvalidFileNameChars();
            // Checks against the platform's invalid file name characters, which include the path
            // separators, so "a\b.txt" is rejected.
            if (fileName.IndexOfAny(c) >= 0)
            { return false; }
            else
            { return true; }
        }

        /// <summary>
        /// フォルダ生成できるかチェック
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool StringIsDirectory(String path)
        {
            try
            {
                // Any exception from building, probing or creating the folder, such as an invalid
                // path or missing rights, is caught below and reported as false.
                DirectoryInfo di = new DirectoryInfo(path);
                if (path == string.Empty)
                { return false; }

                if (!di.Exists)
                {
                    // The check has the side effect of creating the folder, including any missing
                    // parent folders.
                    di.Create();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 全角文字→半角文字に変換する
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToHankaku(string str)
        {
            // The narrow conversion turns full-width letters, digits, symbols and katakana into
            // their half-width forms.
            return Strings.StrConv(str, VbStrConv.Narrow, 0);
        }
    }
}
