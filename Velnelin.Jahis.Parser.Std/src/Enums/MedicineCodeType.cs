/*
 * Maps drug code kinds to Japanese labels and back, and checks whether a value is usable. Nothing
 * (1) is a real member meaning no code, distinct from Invalid (0). ToAliasName feeds both the
 * lookup in FromAliasName and any display, and IsInvalid combines the zero check with IsDefined.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 医薬品コード種別.
    /// </summary>
    public enum MedicineCodeType
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// コードなし.
        /// </summary>
        Nothing = 1,

        /// <summary>
        /// レセプト電算コード
        /// </summary>
        Receipt = 2,

        /// <summary>
        /// 厚労省コード
        /// </summary>
        Kosei = 3,

        /// <summary>
        /// YJコード
        /// </summary>
        Yj = 4,

        /// <summary>
        /// HOTコード
        /// </summary>
        Hot = 6
    }

    /// <summary>
    /// MedicineCodeTypeExtension.
    /// </summary>
    public static class MedicineCodeTypeExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="medicineCodeType">医薬品コード種別.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this MedicineCodeType medicineCodeType)
        {
            // Value 5 (between Yj = 4 and Hot = 6) has no member and gets the Invalid label
            // through the default.
            switch (medicineCodeType)
            {
                case MedicineCodeType.Invalid:
                    return "該当なし";
                case MedicineCodeType.Nothing:
                    return "コードなし";
                case MedicineCodeType.Receipt:
                    return "レセプト電算コード";
                case MedicineCodeType.Kosei:
                    return "厚労省コード";
                case MedicineCodeType.Yj:
                    return "YJコード";
                case MedicineCodeType.Hot:
                    return "HOTコード";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="medicineCodeType">医薬品コード種別.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>医薬品コード種別.</returns>
        public static MedicineCodeType FromAliasName(this MedicineCodeType medicineCodeType, string aliasName)
        {
            // The receiver is not read; members are tried in ascending order 0, 1, 2, 3, 4, 6.
            foreach (MedicineCodeType _ in Enum.GetValues(typeof(MedicineCodeType)))
            {
                // Comparison is exact, so the text must reproduce each label character for
                // character, including the Latin letters in YJコード and HOTコード.
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Null and unmatched text map here.
            return MedicineCodeType.Invalid;
        }

        /// <summary>
        /// 定義済の医薬品コード種別であることを確認する.
        /// </summary>
        /// <param name="medicineCodeType">医薬品コード種別.</param>
        /// <returns></returns>
        public static bool IsDefined(this MedicineCodeType medicineCodeType)
        {
            // True for Invalid and Nothing alike.
            return Enum.IsDefined(typeof(MedicineCodeType), medicineCodeType);
        }

        /// <summary>
        /// 未定義の医薬品コード種別であることを確認する.
        /// </summary>
        /// <param name="medicineCodeType">医薬品コード種別.</param>
        /// <returns></returns>
        public static bool IsInvalid(this MedicineCodeType medicineCodeType)
        {
            // Nothing is not treated as invalid and returns false, as do the other named non-zero
            // members; only 0 and gaps such as 5 return true.
            return medicineCodeType == MedicineCodeType.Invalid || !medicineCodeType.IsDefined();
        }
    }
}
