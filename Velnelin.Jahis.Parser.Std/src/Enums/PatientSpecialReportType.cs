/*
 * Turns patient special-note kinds into Japanese labels and parses them back, with helpers that
 * tell whether a value names a real kind. Values run from 0 to 3 and then jump to 9, so numbers 4
 * through 8 have no member. These print as 該当なし and fail IsDefined, and FromAliasName never
 * returns them because it only yields members it finds by label.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 患者特記事項種別.
    /// </summary>
    public enum PatientSpecialReportType
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// アレルギー歴
        /// </summary>
        Allergy = 1,

        /// <summary>
        /// 副作用歴
        /// </summary>
        SideEffects = 2,

        /// <summary>
        /// 既往歴
        /// </summary>
        Previous = 3,

        /// <summary>
        /// その他
        /// </summary>
        Other = 9
    }

    /// <summary>
    /// PatientSpecialReportTypeExtension.
    /// </summary>
    public static class PatientSpecialReportTypeExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="patientSpecialReportType">患者特記事項種別.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this PatientSpecialReportType patientSpecialReportType)
        {
            // Any of 4 through 8, or any other unnamed number, falls to the default and shares the
            // Invalid label.
            switch (patientSpecialReportType)
            {
                case PatientSpecialReportType.Invalid:
                    return "該当なし";
                case PatientSpecialReportType.Allergy:
                    return "アレルギー歴";
                case PatientSpecialReportType.SideEffects:
                    return "副作用歴";
                case PatientSpecialReportType.Previous:
                    return "既往歴";
                case PatientSpecialReportType.Other:
                    return "その他";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="patientSpecialReportType">患者特記事項種別.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>患者特記事項種別.</returns>
        public static PatientSpecialReportType FromAliasName(this PatientSpecialReportType patientSpecialReportType, string aliasName)
        {
            // The search order is 0, 1, 2, 3, 9, and the receiver value is ignored.
            foreach (PatientSpecialReportType _ in Enum.GetValues(typeof(PatientSpecialReportType)))
            {
                // Labels are distinct within this type, so at most one member can match.
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Returned for null or unknown text, as well as for 該当なし itself.
            return PatientSpecialReportType.Invalid;
        }

        /// <summary>
        /// 定義済の患者特記事項種別であることを確認する.
        /// </summary>
        /// <param name="patientSpecialReportType">患者特記事項種別.</param>
        /// <returns></returns>
        public static bool IsDefined(this PatientSpecialReportType patientSpecialReportType)
        {
            // Invalid (0) is a named member, so this returns true for it.
            return Enum.IsDefined(typeof(PatientSpecialReportType), patientSpecialReportType);
        }

        /// <summary>
        /// 未定義の患者特記事項種別であることを確認する.
        /// </summary>
        /// <param name="patientSpecialReportType">患者特記事項種別.</param>
        /// <returns></returns>
        public static bool IsInvalid(this PatientSpecialReportType patientSpecialReportType)
        {
            // For example, Other (9) gives false and 5 gives true.
            return patientSpecialReportType == PatientSpecialReportType.Invalid || !patientSpecialReportType.IsDefined();
        }
    }
}
