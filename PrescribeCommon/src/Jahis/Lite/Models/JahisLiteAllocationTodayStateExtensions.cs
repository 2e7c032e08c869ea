/*
 * Maps each JahisLiteAllocationTodayState value to the Japanese display label shown to users, with
 * one fixed label per listed state.
 */
namespace PrescribeCommon.Jahis.Lite.Models
{
    public static class JahisLiteAllocationTodayStateExtensions
    {
        /// <summary>
        /// 表示名を返す
        /// </summary>
        public static string ToAlias(this JahisLiteAllocationTodayState o)
        {
            // The default branch returns the same label as Unknown, so a value cast from an
            // integer outside the enum still gets a label instead of throwing.
            switch (o)
            {
                case JahisLiteAllocationTodayState.None:
                    return "未定義";
                case JahisLiteAllocationTodayState.Unknown:
                    return "不明";
                case JahisLiteAllocationTodayState.Alived:
                    return "〇有効";
                case JahisLiteAllocationTodayState.Deallocate:
                    return "×無効";
                case JahisLiteAllocationTodayState.BeforeFrom:
                    return "開始前";
                case JahisLiteAllocationTodayState.Over:
                    return "×期限切れ";
                case JahisLiteAllocationTodayState.Removed:
                    return "×削除済";
                case JahisLiteAllocationTodayState.All:
                    return "全て";
                default:
                    return "不明";
            }
        }
    }
}
