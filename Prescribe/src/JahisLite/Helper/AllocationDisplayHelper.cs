/*
 * Builds the one-line text for an allocation condition in the form "from ～ to". When isAllocation
 * is false, it returns 割当解除 and ignores every other argument. The dates are used only when their
 * kind is Date, so a range with no Date ends gives "- ～ 無期限".
 */
using System;
using PrescribeCommon.Jahis.Lite.Models;

namespace Prescribe.JahisLite.Helper
{
    /// <summary>
    /// 割当条件の表示文字列を作成します
    /// </summary>
    public static class AllocationDisplayHelper
    {
        /// <summary>
        /// 割当条件を一覧・サマリ表示用の文字列にします。
        /// 割当なしは「割当解除」、開始は日付指定以外を「-」、終了は日付指定以外を「無期限」と表示します。
        /// </summary>
        public static string ConditionGridValue(
            bool isAllocation,
            JahisLiteExpireAllocation.ExpireAllocationKindEnum fromKind,
            DateTime fromDate,
            JahisLiteExpireAllocation.ExpireAllocationKindEnum toKind,
            DateTime toDate)
        {
            if (!isAllocation)
            {
                return "割当解除";
            }

            // In a custom format string, "/" is the current culture's date separator, so the text
            // follows the running culture.
            var from = fromKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date ? fromDate.ToString("yyyy/MM/dd") : "-";
            var to = toKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date ? toDate.ToString("yyyy/MM/dd") : "無期限";
            return $"{from} ～ {to}";
        }
    }
}
