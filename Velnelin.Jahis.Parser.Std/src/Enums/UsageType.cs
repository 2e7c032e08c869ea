/*
 * Maps usage code kinds to Japanese labels and back, and checks validity. FromAliasName matches
 * against ToAliasName, and IsInvalid is built on IsDefined.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 用法種別.
    /// </summary>
    public enum UsageType
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// コード無し
        /// </summary>
        Nothing = 1,

        /// <summary>
        /// JAMI用法コード
        /// </summary>
        Jami = 2
    }

    /// <summary>
    /// UsageTypeExtension.
    /// </summary>
    public static class UsageTypeExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="usageType">用法種別.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this UsageType usageType)
        {
            // Nothing is labelled コード無し with a kanji, unlike MedicineCodeType.Nothing's コードなし, so
            // text must use this exact spelling to parse.
            switch (usageType)
            {
                case UsageType.Invalid:
                    return "該当なし";
                case UsageType.Nothing:
                    return "コード無し";
                case UsageType.Jami:
                    return "JAMI用法コード";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="usageType">用法種別.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>用法種別.</returns>
        public static UsageType FromAliasName(this UsageType usageType, string aliasName)
        {
            // Checks 0, 1, 2 in order; the receiver is not read.
            foreach (UsageType _ in Enum.GetValues(typeof(UsageType)))
            {
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Null or unmatched text, such as コードなし, ends here.
            return UsageType.Invalid;
        }

        /// <summary>
        /// 定義済の用法種別であることを確認する.
        /// </summary>
        /// <param name="usageType">用法種別.</param>
        /// <returns></returns>
        public static bool IsDefined(this UsageType usageType)
        {
            // Values other than 0, 1 and 2 give false.
            return Enum.IsDefined(typeof(UsageType), usageType);
        }

        /// <summary>
        /// 未定義の用法種別であることを確認する.
        /// </summary>
        /// <param name="usageType">用法種別.</param>
        /// <returns></returns>
        public static bool IsInvalid(this UsageType usageType)
        {
            // Only Nothing and Jami give false.
            return usageType == UsageType.Invalid || !usageType.IsDefined();
        }
    }
}
