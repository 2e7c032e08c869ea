/*
 * Describes when the medicines of an Rp are to be taken: a start date and time, an optional
 * expiration, an interval and its unit, and an initial number of days. Both PlanDateConditionType
 * extensions are true only for Potion, and AliveExpiration reports a date as in range only for
 * that type. CalcTakeDates and CalcLastToPlanDate pass the same four values to
 * PlanDateHelperFacade and return its result. SetDosingCondition assigns all five schedule values
 * in one call; the expiration still goes through its normalizing setter.
 */
using System;
using System.Collections.Generic;

namespace PrescribeCommon.Jahis.Models
{
    public static class PlanDateConditionTypeExtension
    {
        /// <summary>
        /// 薬剤服用日の一覧を作る際に、slashの値を考慮するか
        /// </summary>
        public static bool IsPotion(this PlanDateConditionType conditionType)
        {
            // True only for Potion; every other type makes this false.
            return conditionType == PlanDateConditionType.Potion;
        }


        public static bool HasIntervalSetOfDosingTimeKind(this PlanDateConditionType planDateConditionType)
        {
            // The same test as IsPotion: only Potion counts as having an interval set per
            // dosing-time kind.
            return planDateConditionType == PlanDateConditionType.Potion;
        }
    }

    /// <summary>
    /// 調剤結果情報取引データ(お薬手帳)モデル｢服薬状況に対応する服用タイミングの期間の予定｣
    /// </summary>
    [Serializable]
    public class JahisRpTakingPeriod
    {

        public DateTime SettingFromDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// MaxValue means no expiration.
        /// </summary>
        private DateTime _expirationDateTime = DateTime.MaxValue;
        /// <summary>
        /// ※Fromは時刻も判定に使用している。Toは日付まで
        /// </summary>
        public DateTime ExpirationDateTime
        {
            get { return _expirationDateTime; }
            // MinValue is stored as MaxValue, so an unset expiration and an open-ended one look
            // the same; for example, assigning MinValue then reading it back gives MaxValue.
            set { _expirationDateTime = value == DateTime.MinValue ? DateTime.MaxValue : value; }
        }//期限日
        /// <summary>
        /// False for the no-expiration sentinels, so only a real date counts.
        /// </summary>
        public bool HasExpiration => ExpirationDateTime != DateTime.MaxValue && ExpirationDateTime != DateTime.MinValue;

        public bool AliveExpiration(DateTime compareDateTime)
        {
            // For any type other than Potion the answer is always false, whatever the dates.
            if (!IntervalOfType.HasIntervalSetOfDosingTimeKind()) return false;

            // Compares the full DateTime including time; with SettingFromDate at 10:00, a compare
            // value of 09:00 on the same day returns false.
            if (compareDateTime < SettingFromDate) return false;
            if (!HasExpiration)
            {
                return true;
            }
            else
            {
                // Only dates are compared here; an expiration at 00:00 still accepts a compare
                // value of 23:59 on that same day.
                return compareDateTime.Date <= ExpirationDateTime.Date;
            }
        }
        /// <summary>
        /// リボン
        /// </summary>
        public long RowNo { get; set; }
        /// <summary>
        /// 調剤結果情報取引データ(薬剤服用歴)サービス提供者記載処方・リボ構造モデルの親キー
        /// </summary>
        public long JahisRpRowNo { get; set; }
        /// <summary>
        /// 当日から起算して服用等の日が含まれる最小の期間 ⑬
        /// </summary>
        public int Interval { get; set; }
        /// <summary>
        /// 当日から起算して服用等の日が含まれる最小の期間の単位 ⑭
        /// </summary>
        public PlanDateConditionType IntervalOfType { get; set; }
        /// <summary>
        /// 調剤日から起算して服用等の日を含む最初の期間 ⑧
        /// </summary>
        public int ApplicationRegistrationDays { get; set; }

        /// <summary>
        /// Zero or a negative value counts as not set.
        /// </summary>
        public bool HasApplicationRegistrationDays => ApplicationRegistrationDays > 0;
        /// <summary>
        /// ⑩以下の項目は⑫期間に対応する薬剤の服用等の日・服用等の回数に対応する時点キー
        /// </summary>
        public long DosingTimeKindRowNo { get; set; }
        public long ResidentRowNo { get; set; } //施設入居者No


        /// <summary>
        /// 服用日の一覧を算出
        /// </summary>
        public IEnumerable<DateTime> CalcTakeDates()
        {
            // The order of the four arguments must match the facade's parameters; the result comes
            // entirely from PlanDateHelperFacade.
            return PlanDateHelperFacade.CalcPlanDates(IntervalOfType, SettingFromDate, ApplicationRegistrationDays, Interval);
        }
        /// <summary>
        /// 次回指導日
        /// </summary>
        public DateTime CalcLastToPlanDate()
        {
            // Uses the same four inputs as CalcTakeDates, so both stay consistent for the same
            // schedule.
            return PlanDateHelperFacade.CalcLastToPlanDate(IntervalOfType, SettingFromDate, ApplicationRegistrationDays, Interval);
        }

        /// <summary>
        /// Assigns all five schedule values together; passing DateTime.MinValue as expirationDate
        /// is stored as no expiration.
        /// </summary>
        public void SetDosingCondition(DateTime fromDate, DateTime expirationDate, int interval, PlanDateConditionType intervalOfType, int applicationRegistrationDays)
        {
            SettingFromDate = fromDate;
            ExpirationDateTime = expirationDate;
            Interval = interval;
            IntervalOfType = intervalOfType;
            ApplicationRegistrationDays = applicationRegistrationDays;
        }
        public JahisRpTakingPeriod()
        {
        }
    }
}
