/*
 * Converts record-author kinds between values and Japanese labels, and tests validity. Other (8)
 * and Unknown (9) are ordinary members, so IsInvalid accepts them. Only 0 and numbers without a
 * member count as invalid.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 記録者区分.
    /// </summary>
    public enum RecordAuthor
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// 医療関係者
        /// </summary>
        Medical = 1,
        /// <summary>
        /// 患者等
        /// </summary>
        Patient = 2,
        /// <summary>
        /// その他
        /// </summary>
        Other = 8,
        /// <summary>
        /// 不明
        /// </summary>
        Unknown = 9
    }

    /// <summary>
    /// RecordAuthorExtension.
    /// </summary>
    public static class RecordAuthorExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="recordAuthor">記録者区分.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this RecordAuthor recordAuthor)
        {
            // Values 3 through 7 have no member and take the default branch.
            switch (recordAuthor)
            {
                case RecordAuthor.Invalid:
                    return "該当なし";
                case RecordAuthor.Medical:
                    return "医療関係者";
                case RecordAuthor.Patient:
                    return "患者等";
                case RecordAuthor.Other:
                    return "その他";
                case RecordAuthor.Unknown:
                    return "不明";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="recordAuthor">記録者区分.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>記録者区分.</returns>
        public static RecordAuthor FromAliasName(this RecordAuthor recordAuthor, string aliasName)
        {
            // Order is 0, 1, 2, 8, 9; the receiver is not read by the search.
            foreach (RecordAuthor _ in Enum.GetValues(typeof(RecordAuthor)))
            {
                // Comparison is exact, so 不明 finds Unknown and その他 finds Other.
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Also the outcome when aliasName is null.
            return RecordAuthor.Invalid;
        }

        /// <summary>
        /// 定義済の記録者区分であることを確認する.
        /// </summary>
        /// <param name="recordAuthor">記録者区分.</param>
        /// <returns></returns>
        public static bool IsDefined(this RecordAuthor recordAuthor)
        {
            // True for Invalid as well.
            return Enum.IsDefined(typeof(RecordAuthor), recordAuthor);
        }

        /// <summary>
        /// 未定義の記録者区分であることを確認する.
        /// </summary>
        /// <param name="recordAuthor">記録者区分.</param>
        /// <returns></returns>
        public static bool IsInvalid(this RecordAuthor recordAuthor)
        {
            // For example, Unknown gives false and 5 gives true.
            return recordAuthor == RecordAuthor.Invalid || !recordAuthor.IsDefined();
        }
    }
}
