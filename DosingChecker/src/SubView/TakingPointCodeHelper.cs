/*
 * Checks and formats codes of up to four digits. IsCodeMatch accepts partial input of one to four
 * digits. PadLeftOrEmpty pads a code to four digits. The key filter blocks other typed keys.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服用時点コード（0000～9999の4桁数字）の入力判定と整形
    /// </summary>
    public static class TakingPointCodeHelper
    {
        /// <summary>服用時点コードの桁数</summary>
        public const int CodeLength = 4;

        /// <summary>1～4桁の数字</summary>
        private static readonly Regex CodeRegex = new Regex("^[0-9]{1," + CodeLength + "}$");

        /// <summary>
        /// 0000～9999の範囲のコードとして解釈できる文字列か（入力途中の桁不足も可）
        /// </summary>
        public static bool IsCodeMatch(string s)
        {
            // Null and "" both fail, because the pattern needs at least one digit; "12345" fails
            // for having five.
            return s != null && CodeRegex.IsMatch(s);
        }

        /// <summary>
        /// コードを4桁に0埋めする。null・空文字は空文字を返す。例: "12" → "0012"
        /// </summary>
        public static string PadLeftOrEmpty(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }

            // Short input is padded, for example "7" gives "0007"; PadLeft never truncates, so a
            // longer string is returned unchanged.
            return s.PadLeft(CodeLength, '0');
        }

        /// <summary>
        /// 数字とBackSpace以外のキー入力を無効にする（貼付けはTextChanged側で判定する）
        /// </summary>
        public static void KeyPressFilter(KeyPressEventArgs e)
        {
            Common.Logic.NumericOnlyKeyPressFilter(e);
        }
    }
}
