/*
 * Converts between JAHIS version values and their labels. The labels are the upper-case forms
 * JAHISTC01 through JAHISTC07, with 該当なし for the zero member and for unnamed numbers. Two
 * FromAliasName forms search the members by comparing each ToAliasName result: one is an extension
 * and one is a plain static call. IsInvalid combines the zero check with IsDefined.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// JAHIS バージョン.
    /// </summary>
    public enum JahisVersion
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// JAHIS 薬剤服用歴管理指導記録用データ内容記述要綱（共通編）Ver.2.0準拠
        /// </summary>
        JahisTc01 = 1,
        /// <summary>
        /// JAHIS 薬剤服用歴管理指導記録データ内容記述要綱（共通編）Ver3.0準拠
        /// </summary>
        JahisTc02 = 2,
        /// <summary>
        /// YJ対応、内容変更
        /// </summary>
        JahisTc03 = 3,
        /// <summary>
        /// 日本語解説
        /// </summary>
        JahisTc04 = 4,
        /// <summary>
        /// 現場意見反映
        /// </summary>
        JahisTc05 = 5,
        /// <summary>
        /// 電子薬歴統合
        /// </summary>
        JahisTc06 = 6,
        /// <summary>
        /// 調剤録情報等管理要件に関する標準仕様（妊婦薬物療法対応）
        /// </summary>
        JahisTc07 = 7,
    }

    /// <summary>
    /// JahisVersionExtension.
    /// </summary>
    public static class JahisVersionExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="jahisVersion">JAHIS バージョン.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this JahisVersion jahisVersion)
        {
            // Labels are upper case while member names are mixed case, so Enum.ToString output
            // such as JahisTc05 is not a valid input to FromAliasName. Values above 7 take the
            // default.
            switch (jahisVersion)
            {
                case JahisVersion.Invalid:
                    return "該当なし";
                case JahisVersion.JahisTc01:
                    return "JAHISTC01";
                case JahisVersion.JahisTc02:
                    return "JAHISTC02";
                case JahisVersion.JahisTc03:
                    return "JAHISTC03";
                case JahisVersion.JahisTc04:
                    return "JAHISTC04";
                case JahisVersion.JahisTc05:
                    return "JAHISTC05";
                case JahisVersion.JahisTc06:
                    return "JAHISTC06";
                case JahisVersion.JahisTc07:
                    return "JAHISTC07";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="jahisVersion">JAHIS バージョン.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>JAHIS バージョン.</returns>
        public static JahisVersion FromAliasName(this JahisVersion jahisVersion, string aliasName)
        {
            // The receiver value plays no part; only aliasName decides the result.
            foreach (JahisVersion _ in Enum.GetValues(typeof(JahisVersion)))
            {
                // Matching is exact and case-sensitive, so jahistc05 or JahisTc05 finds nothing
                // and yields Invalid.
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            return JahisVersion.Invalid;
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="aliasName">指群.</param>
        /// <returns>JAHIS バージョン.</returns>
        public static JahisVersion FromAliasName(string aliasName)
        {
            // Same search as the extension form, for callers that hold only a label. For example,
            // JahisVersionExtension.FromAliasName("JAHISTC07") returns JahisTc07 without needing
            // an existing value.
            foreach (JahisVersion _ in Enum.GetValues(typeof(JahisVersion)))
            {
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Null and unknown labels both end here.
            return JahisVersion.Invalid;
        }

        /// <summary>
        /// 定義済のJAHISバージョンであることを確認する.
        /// </summary>
        /// <param name="jahisVersion">JAHISバージョン.</param>
        /// <returns></returns>
        public static bool IsDefined(this JahisVersion jahisVersion)
        {
            // Returns true for Invalid as well, since 0 is a named member.
            return Enum.IsDefined(typeof(JahisVersion), jahisVersion);
        }

        /// <summary>
        /// 未定義のJAHISバージョンであることを確認する.
        /// </summary>
        /// <param name="jahisVersion">JAHISバージョン.</param>
        /// <returns></returns>
        public static bool IsInvalid(this JahisVersion jahisVersion)
        {
            // Numbers 1 through 7 pass; 0, negatives and 8 or more are rejected.
            return jahisVersion == JahisVersion.Invalid || !jahisVersion.IsDefined();
        }
    }
}
