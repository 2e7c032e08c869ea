/*
 * Translates medical institution code kinds between their numeric values and Japanese labels, and
 * checks validity. Member values skip 2, so a number cast from input can land on that gap.
 * ToAliasName then gives 該当なし and IsInvalid reports true, while FromAliasName only returns named
 * members found by matching labels.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 医療機関コード種別.
    /// </summary>
    public enum MedicalPointCodeType
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// 医科
        /// </summary>
        Medical = 1,

        /// <summary>
        /// 歯科
        /// </summary>
        Dentist = 3,

        /// <summary>
        /// 調剤
        /// </summary>
        Pharmacy = 4
    }

    /// <summary>
    /// MedicalPointCodeTypeExtension.
    /// </summary>
    public static class MedicalPointCodeTypeExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="medicalPointCodeType">医療機関コード種別.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this MedicalPointCodeType medicalPointCodeType)
        {
            // The value 2 has no member, so it takes the default branch and returns the Invalid
            // label.
            switch (medicalPointCodeType)
            {
                case MedicalPointCodeType.Invalid:
                    return "該当なし";
                case MedicalPointCodeType.Medical:
                    return "医科";
                case MedicalPointCodeType.Dentist:
                    return "歯科";
                case MedicalPointCodeType.Pharmacy:
                    return "調剤";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="medicalPointCodeType">医療機関コード種別.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>医療機関コード種別.</returns>
        public static MedicalPointCodeType FromAliasName(this MedicalPointCodeType medicalPointCodeType, string aliasName)
        {
            // Enum.GetValues lists 0, 1, 3, 4 in that order, and the first member whose label
            // equals aliasName wins.
            foreach (MedicalPointCodeType _ in Enum.GetValues(typeof(MedicalPointCodeType)))
            {
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Also reached when aliasName is null.
            return MedicalPointCodeType.Invalid;
        }

        /// <summary>
        /// 定義済の医療機関コード種別であることを確認する.
        /// </summary>
        /// <param name="medicalPointCodeType">医療機関コード種別.</param>
        /// <returns></returns>
        public static bool IsDefined(this MedicalPointCodeType medicalPointCodeType)
        {
            // Decided by the numeric value: 2 gives false, and 0 gives true.
            return Enum.IsDefined(typeof(MedicalPointCodeType), medicalPointCodeType);
        }

        /// <summary>
        /// 未定義の医療機関コード種別であることを確認する.
        /// </summary>
        /// <param name="medicalPointCodeType">医療機関コード種別.</param>
        /// <returns></returns>
        public static bool IsInvalid(this MedicalPointCodeType medicalPointCodeType)
        {
            // For example, Dentist (3) gives false, while (MedicalPointCodeType)2 gives true
            // because IsDefined fails.
            return medicalPointCodeType == MedicalPointCodeType.Invalid || !medicalPointCodeType.IsDefined();
        }
    }
}
