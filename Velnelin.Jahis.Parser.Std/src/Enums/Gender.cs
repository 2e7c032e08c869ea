using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 性別.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// 男
        /// </summary>
        Male = 1,
        /// <summary>
        /// 女
        /// </summary>
        Female = 2
    }

    /// <summary>
    /// GenderExtension.
    /// </summary>
    public static class GenderExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="Gender">性別.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this Gender Gender)
        {
            // Any value other than 1 or 2 reads as "該当なし", the same text as Invalid.
            switch (Gender)
            {
                case Gender.Invalid:
                    return "該当なし";
                case Gender.Male:
                    return "男";
                case Gender.Female:
                    return "女";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="Gender">性別.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>性別.</returns>
        public static Gender FromAliasName(this Gender Gender, string aliasName)
        {
            // The receiver is ignored. An unmatched or null alias returns Invalid.
            foreach (Gender _ in Enum.GetValues(typeof(Gender)))
            {
                // The comparison is exact, so the full alias "男" or "女" must be given.
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            return Gender.Invalid;
        }

        /// <summary>
        /// 定義済の性別であることを確認する.
        /// </summary>
        /// <param name="gender">性別.</param>
        /// <returns></returns>
        public static bool IsDefined(this Gender gender)
        {
            // This is true for Invalid as well.
            return Enum.IsDefined(typeof(Gender), gender);
        }

        /// <summary>
        /// 未定義の性別であることを確認する.
        /// </summary>
        /// <param name="gender">性別.</param>
        /// <returns></returns>
        public static bool IsInvalid(this Gender gender)
        {
            // This is true for 0 and for any cast value outside 1 to 2.
            return gender == Gender.Invalid || !gender.IsDefined();
        }
    }
}
