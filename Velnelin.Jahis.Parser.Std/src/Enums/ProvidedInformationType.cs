/*
 * Maps kinds of provided information, numbered 30, 31 and 99, to long Japanese labels and back,
 * and checks validity. FromAliasName compares whole labels produced by ToAliasName, so input must
 * reproduce a full sentence-length label character for character. IsInvalid relies on IsDefined to
 * reject the many unnamed numbers.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 提供情報種別.
    /// </summary>
    public enum ProvidedInformationType
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// 入院中に副作用が発現した薬剤に関する情報
        /// </summary>
        InTheHospital = 30,

        /// <summary>
        /// 退院後の療養を担う保険医療機関での投薬又は保険薬局での調剤に必要な服薬の状況及び投薬上の工夫に関する情報
        /// </summary>
        Discharged = 31,

        /// <summary>
        /// その他
        /// </summary>
        Other = 99
    }

    /// <summary>
    /// ProvidedInformationTypeExtension.
    /// </summary>
    public static class ProvidedInformationTypeExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="providedInformationType">提供情報種別.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this ProvidedInformationType providedInformationType)
        {
            // Numbers 1 to 29, 32 to 98 and any others without a member return the Invalid label.
            switch (providedInformationType)
            {
                case ProvidedInformationType.Invalid:
                    return "該当なし";
                case ProvidedInformationType.InTheHospital:
                    return "入院中に副作用が発現した薬剤に関する情報";
                case ProvidedInformationType.Discharged:
                    return "退院後の療養を担う保険医療機関での投薬又は保険薬局での調剤に必要な服薬の状況及び投薬上の工夫に関する情報";
                case ProvidedInformationType.Other:
                    return "その他";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="providedInformationType">提供情報種別.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>提供情報種別.</returns>
        public static ProvidedInformationType FromAliasName(this ProvidedInformationType providedInformationType, string aliasName)
        {
            // Tries 0, 30, 31 and 99 in that order; the receiver is not read.
            foreach (ProvidedInformationType _ in Enum.GetValues(typeof(ProvidedInformationType)))
            {
                // There is no trimming or partial matching, so a truncated label or one with extra
                // spaces matches nothing.
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Also returned when aliasName is null.
            return ProvidedInformationType.Invalid;
        }

        /// <summary>
        /// 定義済の提供情報種別であることを確認する.
        /// </summary>
        /// <param name="providedInformationType">提供情報種別.</param>
        /// <returns></returns>
        public static bool IsDefined(this ProvidedInformationType providedInformationType)
        {
            // Only 0, 30, 31 and 99 give true.
            return Enum.IsDefined(typeof(ProvidedInformationType), providedInformationType);
        }

        /// <summary>
        /// 未定義の提供情報種別であることを確認する.
        /// </summary>
        /// <param name="providedInformationType">提供情報種別.</param>
        /// <returns></returns>
        public static bool IsInvalid(this ProvidedInformationType providedInformationType)
        {
            // Only InTheHospital, Discharged and Other give false.
            return providedInformationType == ProvidedInformationType.Invalid || !providedInformationType.IsDefined();
        }
    }
}
