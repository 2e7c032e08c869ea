/*
 * Converts output direction values to Japanese labels and back, and tests validity. FromAliasName
 * searches the members by their ToAliasName labels, and IsInvalid is built on IsDefined.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Enums
{
    /// <summary>
    /// 出力区分種別.
    /// </summary>
    public enum OutputType
    {
        /// <summary>
        /// 該当なし.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// 患者→医療機関・薬局
        /// </summary>
        ToPatient = 1,

        /// <summary>
        /// 医療機関・薬局→患者
        /// </summary>
        ToMedical = 2
    }

    /// <summary>
    /// OutputTypeExtension.
    /// </summary>
    public static class OutputTypeExtension
    {
        /// <summary>
        /// ToAliasName.
        /// </summary>
        /// <param name="outputType">出力区分種別.</param>
        /// <returns>指群.</returns>
        public static string ToAliasName(this OutputType outputType)
        {
            // Labels contain the arrow → and the middle dot ・, so input text must use those exact
            // characters to match in FromAliasName.
            switch (outputType)
            {
                case OutputType.Invalid:
                    return "該当なし";
                case OutputType.ToPatient:
                    return "患者→医療機関・薬局";
                case OutputType.ToMedical:
                    return "医療機関・薬局→患者";
                default:
                    return "該当なし";
            }
        }

        /// <summary>
        /// FromAliasName.
        /// </summary>
        /// <param name="outputType">出力区分種別.</param>
        /// <param name="aliasName">指群.</param>
        /// <returns>出力区分種別.</returns>
        public static OutputType FromAliasName(this OutputType outputType, string aliasName)
        {
            // Only aliasName is read, and members are checked in the order 0, 1, 2.
            foreach (OutputType _ in Enum.GetValues(typeof(OutputType)))
            {
                if (aliasName == _.ToAliasName())
                {
                    return _;
                }
            }

            // Null and unmatched text end here.
            return OutputType.Invalid;
        }

        /// <summary>
        /// 定義済の出力区分種別であることを確認する.
        /// </summary>
        /// <param name="outputType">出力区分種別.</param>
        /// <returns></returns>
        public static bool IsDefined(this OutputType outputType)
        {
            // Any value outside 0 to 2 gives false.
            return Enum.IsDefined(typeof(OutputType), outputType);
        }

        /// <summary>
        /// 未定義の出力区分種別であることを確認する.
        /// </summary>
        /// <param name="outputType">出力区分種別.</param>
        /// <returns></returns>
        public static bool IsInvalid(this OutputType outputType)
        {
            // Only ToPatient (1) and ToMedical (2) give false.
            return outputType == OutputType.Invalid || !outputType.IsDefined();
        }
    }
}
