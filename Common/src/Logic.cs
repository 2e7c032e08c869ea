/*
 * Static helpers: two process-wide wait events, a Japanese-era culture for date formatting, a
 * null-tolerant name joiner and KeyPress filters for numeric and colon-separated inputs. Every
 * member is static, so the events and the culture are shared by all callers.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

namespace Common
{
    /// <summary>
    /// The ManualResetEvents start unsignaled, so WaitOne blocks until some code calls Set, and
    /// they stay signaled until Reset is called.
    /// </summary>
    public class Logic
    {
        /// <summary>薬剤師ID情報登録待受イベント</summary>
        public static ManualResetEvent mrePharmacyIdRegist = new ManualResetEvent(false);

        /// <summary>用法情報登録待ち受けイベント</summary>
        public static ManualResetEvent mreDosingKindRegist = new ManualResetEvent(false);

        /// <summary>和暦対応型のカルチャ クラス</summary>
        public static CultureInfo JpCulture = new CultureInfo("ja-JP", true)
        {
            DateTimeFormat = { Calendar = new JapaneseCalendar() }
        };

        #region DateTime.ToWareki

        /// <summary>和暦を返す</summary>
        public static string ToWareki(DateTime? dt, string nullTo)
        {
            // Formatting with JpCulture makes "g" print the era name and "y" the year within that
            // era; a null dt returns nullTo unchanged.
            return dt.HasValue ? dt.Value.ToString("gy年M月d日", JpCulture) : nullTo;
        }
        #endregion

        #region 氏名
        /// <summary>
        /// 区切り文字で姓名を連結して返す。
        /// 引数のnullは空文字として扱う。
        /// </summary>
        /// <param name="lastName">姓</param>
        /// <param name="firstName">名</param>
        /// <param name="separate">区切り文字</param>
        /// <param name="suffix">任意 肩書 DataGrid等見せ方に合わせて</param>
        /// <returns>文字列型 nullは空文字に置き換え、姓・区切り文字・名・肩書を連結して返す</returns>
        public static string FullName(string lastName, string firstName, string separate = " ", string suffix = "")
        {
            // Names are trimmed but the separator and suffix are not. FullName(" A ", null) gives
            // "A ", because the separator is still appended after an empty first name.
            string ln = lastName?.Trim() ?? string.Empty;
            string fn = firstName?.Trim() ?? string.Empty;
            string sep = separate ?? " ";
            string sfx = suffix ?? string.Empty;

            return ln + sep + fn + sfx;
        }
        #endregion

        #region Validation EventArgs KeyPress
        public static void NumericOnlyKeyPressFilter(KeyPressEventArgs e)
        {
            // Setting Handled suppresses the character, so only digits and Backspace get through;
            // text pasted in is not seen by this filter.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        public static void TimeSpanKeyPressFilter(KeyPressEventArgs e)
        {
            // Also accepts ':' but does not check where it appears, so input such as "1::" gets
            // through.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back && e.KeyChar != ':')
            {
                e.Handled = true;
            }
        }
        #endregion
    }
}
