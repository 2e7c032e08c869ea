/*
 * Unit tests for the shared prescription logic: dose dates of a taking period, dose counts over a
 * span, today's state of a lite allocation, validation of a lite record, and full-name comparison.
 * Most theories pass their cases straight to the method under test. The validator test is
 * different: it builds one valid record with LiteInfo and breaks a single part of it in each case.
 * The assertions fix both the values returned and which inputs must throw ArgumentException.
 */
using System;
using System.Linq;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite.Helper;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using Xunit;
using Kind = PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum;

namespace Tests
{
    public class PrescribeCommonTests
    {
        /// <summary>
        /// Builds a period from start, interval, condition type and quantity only;
        /// DateTime.MinValue fills the second date argument, and every expected date follows from
        /// the other four inputs.
        /// </summary>
        private static JahisRpTakingPeriod Period(PlanDateConditionType type, string from, int quantity, int interval)
        {
            var p = new JahisRpTakingPeriod();
            p.SetDosingCondition(DateTime.Parse(from), DateTime.MinValue, interval, type, quantity);
            return p;
        }

        // interval 18 = Monday | Thursday; 2024-01-01 is a Monday.
        [Theory]
        [InlineData(PlanDateConditionType.IntervalOfDay, "2024-01-01", 3, 2, "2024-01-01,2024-01-04,2024-01-07")]
        [InlineData(PlanDateConditionType.IntervalDayOfWeek, "2024-01-01", 3, 18, "2024-01-01,2024-01-04,2024-01-08")]
        public void TakingPeriod_CalcTakeDates_FollowsConditionType(PlanDateConditionType type, string from, int quantity, int interval, string expected)
        {
            var p = Period(type, from, quantity, interval);
            var dates = p.CalcTakeDates().ToList();
            // Joining the dates as yyyy-MM-dd text checks order and count in one assertion. With
            // IntervalOfDay, interval 2 puts doses three days apart. In the weekday case, the two
            // flagged days of the first week are followed by the next week's first flagged day as
            // the third dose.
            Assert.Equal(expected, string.Join(",", dates.Select(d => d.ToString("yyyy-MM-dd"))));
            // The last planned date must equal the final calculated date, so both methods follow
            // one rule.
            Assert.Equal(dates.Last(), p.CalcLastToPlanDate());
        }

        [Theory]
        [InlineData(PlanDateConditionType.Potion, "2024-01-01", 3, 2)]            // no rule for the type
        [InlineData(PlanDateConditionType.IntervalOfDay, "2024-01-01", 0, 2)]     // quantity below 1
        [InlineData(PlanDateConditionType.IntervalOfDay, "2024-01-01", 3, -1)]    // negative interval
        [InlineData(PlanDateConditionType.IntervalDayOfWeek, "2024-01-01", 3, 256)] // Nothing: no weekday
        [InlineData(PlanDateConditionType.IntervalDayOfWeek, "2024-01-02", 3, 2)] // Tuesday start, Monday only
        public void TakingPeriod_CalcTakeDates_RejectsConditionsItCannotCalculate(PlanDateConditionType type, string from, int quantity, int interval)
        {
            var p = Period(type, from, quantity, interval);
            // ToList runs the whole sequence, so the exception is raised inside Assert.Throws even
            // if the dates are produced lazily.
            Assert.Throws<ArgumentException>(() => p.CalcTakeDates().ToList());
            // The last-date method must reject exactly the same inputs.
            Assert.Throws<ArgumentException>(() => p.CalcLastToPlanDate());
        }

        // expected 0: the span does not fit the interval, or runs backwards.
        [Theory]
        [InlineData("2024-01-01", "2024-01-07", 2, 3)]
        [InlineData("2024-01-01", "2024-01-01", 0, 1)]
        [InlineData("2024-01-01", "2024-01-06", 2, 0)]
        [InlineData("2024-01-02", "2024-01-01", 0, 0)]
        public void PlanDateHelper_CalcQuantity_CountsDosesOrRejectsMismatch(string from, string to, int interval, int expected)
        {
            // Zero marks the cases that must throw: a five-day span with interval 2 does not land
            // on a dose day, and a span whose end comes before its start is refused.
            if (expected == 0)
            {
                Assert.Throws<ArgumentException>(() => PlanDateHelper.CalcQuantity(DateTime.Parse(from), DateTime.Parse(to), interval));
            }
            else
            {
                // A six-day span with interval 2 has doses every third day, 6 / 3 + 1 = 3; a
                // zero-day span with interval 0 counts only the starting dose.
                Assert.Equal(expected, PlanDateHelper.CalcQuantity(DateTime.Parse(from), DateTime.Parse(to), interval));
            }
        }

        // Dates are days from today.
        [Theory]
        [InlineData(false, Kind.Infinity, 0, Kind.Infinity, 0, JahisLiteAllocationTodayState.Deallocate)]
        [InlineData(true, Kind.Infinity, 0, Kind.Infinity, 0, JahisLiteAllocationTodayState.Alived)]
        [InlineData(true, Kind.Infinity, 0, Kind.Date, -1, JahisLiteAllocationTodayState.Over)]
        [InlineData(true, Kind.Date, 1, Kind.Infinity, 0, JahisLiteAllocationTodayState.BeforeFrom)]
        [InlineData(true, Kind.Date, 0, Kind.Date, 0, JahisLiteAllocationTodayState.Alived)]
        [InlineData(true, Kind.Date, 2, Kind.Date, 1, JahisLiteAllocationTodayState.Unknown)]
        [InlineData(true, Kind.Unknown, 0, Kind.Infinity, 0, JahisLiteAllocationTodayState.Unknown)]
        public void AllocationHelper_CalcTodayState(bool isAllocation, Kind fromKind, int fromDays, Kind toKind, int toDays, JahisLiteAllocationTodayState expected)
        {
            // Both dates are offsets from DateTime.Today, so the cases hold on any day. A
            // not-allocated record is Deallocate whatever its dates, an Infinity bound ignores its
            // date, and equal bounds of today are still Alived. A start after the end gives
            // Unknown, and so does an Unknown kind.
            var state = JahisLiteAllocationHelper.CalcTodayState(isAllocation, fromKind, DateTime.Today.AddDays(fromDays), toKind, DateTime.Today.AddDays(toDays));
            Assert.Equal(expected, state);
        }

        /// <summary>
        /// Builds the smallest record the lite validator accepts: a lite-QR record in Add state
        /// with one dispense, prescription, Rp and medicine, each created with its parent and then
        /// added to the parent's list.
        /// </summary>
        private static JahisInfo LiteInfo()
        {
            // ResidentRowNo is set on both the record and its LiteAllocation, and both allocations
            // get a registration date; the success case expects this shape to pass.
            var ji = new JahisInfo { RegisterType = RegisterType.LiteQrRead, EditState = ObjectEditState.Add, ResidentRowNo = 5 };
            ji.LiteAllocation.ResidentRowNo = 5;
            ji.LiteAllocation.RegisteredDateTime = new DateTime(2024, 1, 1);
            var di = new JahisDispense(ji);
            ji.JahisDispense.Add(di);
            // This prescription type comes from the Prescribe.Jahis.Models namespace, hence the
            // full name.
            var dp = new Prescribe.Jahis.Models.JahisDoctorsPrescription(di);
            di.JahisDoctorsPrescription.Add(dp);
            var rp = new JahisRp(dp);
            rp.JahisLiteAllocation.RegisteredDateTime = new DateTime(2024, 1, 1);
            dp.JahisRp.Add(rp);
            rp.JahisMedicine.Add(new JahisMedicine(rp));
            return ji;
        }

        [Theory]
        [InlineData("", "")]
        [InlineData("standard", "bad Register type")]
        [InlineData("rowNo", "bad ji row no")]
        [InlineData("reversed", "開始日と終了日が逆転しています。")]
        [InlineData("noMedicine", "empty medicine")]
        public void LiteValidater_Validate(string broken, string expectedMessage)
        {
            var ji = LiteInfo();
            var rp = ji.JahisDispense[0].JahisDoctorsPrescription[0].JahisRp[0];
            // Each case breaks one part of the valid record, so the message returned must name
            // exactly that part; the empty case breaks nothing.
            switch (broken)
            {
                case "standard": ji.RegisterType = RegisterType.Jahis; break;
                case "rowNo": ji.RowNo = 9; break;
                // Puts the start after the end; the validator's message for this says the start
                // and end dates are reversed.
                case "reversed": rp.JahisLiteAllocation.Condition.SetDate(new DateTime(2024, 2, 1), new DateTime(2024, 1, 1)); break;
                case "noMedicine": rp.JahisMedicine.Clear(); break;
            }

            var (valid, message) = new JahisLiteValidater().Validate(ji);
            // Only the unbroken record is valid, and it comes back with an empty message.
            Assert.Equal(broken == "", valid);
            Assert.Equal(expectedMessage, message);
        }

        [Theory]
        [InlineData("山田 太郎", "山田　太郎", true)]
        [InlineData("ﾔﾏﾀﾞ ﾀﾛｳ", "ヤマダ　タロウ", true)]
        [InlineData("", "山田　太郎", true)]
        [InlineData("山田　太郎", "山田　次郎", false)]
        public void JahisHelper_CompareFullName_IgnoresSpacesAndWidth(string name1, string name2, bool expected)
        {
            // Full-width and half-width spaces and kana must compare equal, an empty first name
            // counts as a match, and a different given name fails.
            Assert.Equal(expected, JahisHelper.CompareFullName(name1, name2));
        }
    }
}
