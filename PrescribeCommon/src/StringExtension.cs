/*
 * Japanese string conversions built on VisualBasic Strings.StrConv with locale 1041: ToWideString
 * turns narrow characters into their wide forms, and ToKatakana turns hiragana into katakana.
 * JahisHelper.CompareFullName depends on ToWideString to normalize names before comparing them.
 */
#nullable enable

using Microsoft.VisualBasic;

namespace PrescribeCommon
{
    public static class StringExtension
    {
        /// <summary>
        /// 全角化拡張メソッド
        /// </summary>
        /// <returns></returns>
        public static string ToWideString(this string s)
        {
            // ひらがな（vbHiragana）カタカナ（vbKatakana）の区別なく全角にする。
            // 半角を全角にする。全角はそのままで。
            // LCIDは=MS932（Japanese_CI_AS）
            return Strings.StrConv(s, VbStrConv.Wide, 1041);
        }

        /// <summary>
        /// ひらがな->カタカナ変換拡張メソッド
        /// </summary>
        /// <returns></returns>
        public static string ToKatakana(this string s)
        {
            // ひらがなをカタカナにする。
            // LCIDは=MS932（Japanese_CI_AS）
            return Strings.StrConv(s, VbStrConv.Katakana, 1041);
        }
    }
}
