/*
 * Names and validates the dosing time setting kind. TimeSet and IntervalSet are the only values
 * that have a name. Valid is true only for these two, because it is built from IsTimeSet and
 * IsIntervalSet.
 */
using Velnelin.Fukuyakkun.DataModels;

namespace Velnelin.Fukuyakkun.DataModels
{
    /// <summary>
    /// 服用時間設定区分
    /// </summary>
    public static class DosingTimeSettingKindExtensions
    {
        /// <summary>
        /// タイプを文字列に変換する
        /// </summary>
        /// <param name="o">タイプ</param>
        /// <returns></returns>
        public static string ToName(this DosingTimeSettingKind o)
        {
            switch (o)
            {
                case DosingTimeSettingKind.TimeSet:
                    return "時間指定";
                case DosingTimeSettingKind.IntervalSet:
                    return "間隔指定";
                default:
                    // Any other value, including an undefined number cast to the enum, gives an
                    // empty string rather than an exception.
                    return string.Empty;
            }
        }
        public static bool IsTimeSet(this Velnelin.Fukuyakkun.DataModels.DosingTimeSettingKind o)
        {
            return o == DosingTimeSettingKind.TimeSet;
        }
        public static bool IsIntervalSet(this Velnelin.Fukuyakkun.DataModels.DosingTimeSettingKind o)
        {
            return o == DosingTimeSettingKind.IntervalSet;
        }
        public static bool Valid(this Velnelin.Fukuyakkun.DataModels.DosingTimeSettingKind o)
        {
            return o.IsTimeSet() ||
                   o.IsIntervalSet();
        }
    }
}
