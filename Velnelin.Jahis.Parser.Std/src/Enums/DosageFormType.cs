/*
 * Maps each dosage form value to its Japanese label and back, and tests whether a value is usable.
 * FromAliasName finds a member by comparing the text against ToAliasName of every member, so the
 * two stay consistent only while each label in the switch is distinct. IsInvalid builds on
 * IsDefined to reject both the zero member and numbers that have no member.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 剤形種別（）用（レコード種別＝MP 剤形種別（ ）用）.
    /// </summary>
    public enum DosageFormType
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// 内服 
        /// </summary>
        Naihuku = 1,

        /// <summary>
        /// 内滴
        /// </summary>
        Naiteki = 2,

        /// <summary>
        /// 頓服
        /// </summary>
        Tonpuku = 3,

        /// <summary>
        /// 注射
        /// </summary>
        Thusha = 4,

        /// <summary>
        /// 外用
        /// </summary>
        Gaiyou = 5,

        /// <summary>
        /// 浸煎
        /// </summary>
        Shinsen = 6,

        /// <summary>
        /// 湯薬
        /// </summary>
        Toyaku = 7,

        /// <summary>
        /// 材料
        /// </summary>
        Zairyo = 9,

        /// <summary>
        /// その他
        /// </summary>
        Other = 10
    }

    /// <summary>
    /// DosageFormTypeExtension.
    /// </summary>
    public static class DosageFormTypeExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="dosageFormType">剤形種別（）用.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this DosageFormType dosageFormType)
        {
            // Values with no member, such as 8 (between Toyaku = 7 and Zairyo = 9), fall to the
            // default and get the same label as Invalid.
            switch (dosageFormType)
            {
                case DosageFormType.Invalid:
                    return "該当なし";
                case DosageFormType.Naihuku:
                    return "内服";
                case DosageFormType.Naiteki:
                    return "内滴";
                case DosageFormType.Tonpuku:
                    return "頓服";
                case DosageFormType.Thusha:
                    return "注射";
                case DosageFormType.Gaiyou:
                    return "外用";
                case DosageFormType.Shinsen:
                    return "浸煎";
                case DosageFormType.Toyaku:
                    return "湯薬";
                case DosageFormType.Zairyo:
                    return "材料";
                case DosageFormType.Other:
                    return "その他";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="dosageFormType">剤形種別（）用.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>剤形種別（）用.</returns>
        public static DosageFormType FromAliasName(this DosageFormType dosageFormType, string aliasName)
        {
            // The receiver is ignored and exists only to allow call syntax like
            // DosageFormType.Invalid.FromAliasName(text). Members are visited in ascending value
            // order, so Invalid (0) comes first and the label 該当なし yields Invalid.
            foreach (DosageFormType _ in Enum.GetValues(typeof(DosageFormType)))
            {
                // Ordinal, case-sensitive string equality; a null or unknown label matches no
                // member, and the loop ends without a hit.
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Unmatched text, including null, is reported as Invalid and cannot be told apart from
            // an explicit 該当なし.
            return DosageFormType.Invalid;
        }

        /// <summary>
        /// 定義済の剤形種別（）用であることを確認する.
        /// </summary>
        /// <param name="dosageFormType">剤形種別（）用.</param>
        /// <returns></returns>
        public static bool IsDefined(this DosageFormType dosageFormType)
        {
            // Invalid counts as defined here because it is a named member, so callers that need a
            // real value should use IsInvalid.
            return Enum.IsDefined(typeof(DosageFormType), dosageFormType);
        }

        /// <summary>
        /// 未定義の剤形種別（）用であることを確認する.
        /// </summary>
        /// <param name="dosageFormType">剤形種別（）用.</param>
        /// <returns></returns>
        public static bool IsInvalid(this DosageFormType dosageFormType)
        {
            // True for 0 and for any number with no member, such as 8; false for each of the nine
            // named non-zero members.
            return dosageFormType == DosageFormType.Invalid || !dosageFormType.IsDefined();
        }
    }
}
