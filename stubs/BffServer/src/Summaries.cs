// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The summaries (SummaryRestRepository): counts of the stored plans and their results by day and
// taking point, by day, by facility for a month and by staff for a month. A plan without a result is
// "not taken", with or without a reason; a result is right or not as the results screen judges it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using Velnelin.Fukuyakkun.V1.Shared.Summaries;
using WebService.Rest.Dto;
using SummaryCell = WebService.Rest.Dto.SummaryCell;
using SummaryCollection = WebService.Rest.Dto.SummaryCollection;
using SummaryFieldKind = WebService.Rest.Dto.SummaryFieldKind;
using SummaryFieldSchema = WebService.Rest.Dto.SummaryFieldSchema;
using SummaryRow = WebService.Rest.Dto.SummaryRow;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>For each day from fromDate to toDate and each taking point of the facility: the residents planned, and those planned that day.</summary>
        [Route("GET", Api + "summaries/plans/residentCounts/dailies")]
        private GetDailyPlanResidentCountSummariesRestOutDto DailyPlanResidentCountSummaries(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinSummaryDailyDosingTimeKindPlanCountFormIsRead);
            var facility = ApprovedFacility(request, QueryGuid(request.Query["facilityId"]));
            var days = SummaryDays(request);
            var rowNo = 0L;
            var items =
                from day in days
                let dayPlans = _store.Dosings.Where(d => d.FacilityId == facility.FacilityId && d.PlanDate.Date == day).ToArray()
                from t in _store.TakingPoints.Where(t => t.FacilityId == facility.FacilityId && t.IsVisible).OrderBy(t => t.SortOrder)
                let plans = dayPlans.Where(d => d.TakingPointId == t.TakingPointId).ToArray()
                let notTaken = plans.Where(d => d.Result == null).ToArray()
                select new GetDailyPlanResidentCountSummariesRestOutDto.SummaryItem
                {
                    RowNo = ++rowNo,
                    FacilityCode = facility.FacilityCode,
                    FacilityName = facility.FacilityName,
                    PlanDate = day,
                    DosingTimeKindRowNo = t.RowNo,
                    TimeFrom = t.From ?? TimeSpan.Zero,
                    DisplayIndex = t.SortOrder,
                    DosingTimeKindName = t.Name,
                    TimeSettingKind = t.TimeSettingKind,
                    TotalPlanResidentCount = plans.Select(d => d.ResidentId).Distinct().Count(),
                    DailyTotalPlanResidentCount = dayPlans.Select(d => d.ResidentId).Distinct().Count(),
                    NotDosingPlanResidentCount = notTaken.Select(d => d.ResidentId).Distinct().Count(),
                    NotDosingHasReasonPlanResidentCount = notTaken.Where(d => d.ReasonId != null).Select(d => d.ResidentId).Distinct().Count(),
                    NotDosingHasNotReasonPlanResidentCount = notTaken.Where(d => d.ReasonId == null).Select(d => d.ResidentId).Distinct().Count(),
                };
            return new GetDailyPlanResidentCountSummariesRestOutDto { Summaries = items.ToArray() };
        }

        /// <summary>For each day from fromDate to toDate, the plans of the facility and their results; the sum row below.</summary>
        [Route("GET", Api + "summaries/plans/dosingResultCounts/dailies")]
        private SummaryGetDailyResultCountSummariesResponseDto DailyResultCountSummaries(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinSummaryDailyDosingResultFormIsRead);
            var facility = ApprovedFacility(request, QueryGuid(request.Query["facilityId"]));
            var days = SummaryDays(request);
            var fields = new List<(Guid, string, SummaryFieldKind)>
            {
                (DailyDosingResultCountSummaryFieldIds.RowNo, "No", SummaryFieldKind.RowNo),
                (DailyDosingResultCountSummaryFieldIds.FacilityName, "施設名", SummaryFieldKind.FacilityName),
                (DailyDosingResultCountSummaryFieldIds.DosingDate, "服薬予定日", SummaryFieldKind.DateOnly),
                (DailyDosingResultCountSummaryFieldIds.PlanResidentCount, "予定入居者数", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.TotalPlanCount, "延べ予定数", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.TotalExecuteCount, "服薬済", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.NotDosingHasReasonPlanCount, "服薬無・理由有", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.NotDosingHasNotReasonPlanCount, "服薬無・理由無", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.NotDosingNotReasonPlanRate, "理由無割合(%)", SummaryFieldKind.PercentValue),
                (DailyDosingResultCountSummaryFieldIds.ResultOkTotalCount, "正常", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.ResultNgTotalCount, "正常以外", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.ResidentMissMatchErrorCount, "入居者間違い", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.DosingDateErrorCount, "日付間違い", SummaryFieldKind.IntValue),
                (DailyDosingResultCountSummaryFieldIds.DosingTimeRangeErrorTotalCount, "時間範囲外", SummaryFieldKind.IntValue),
            };
            var plans = _store.Dosings.Where(d => d.FacilityId == facility.FacilityId && days.Contains(d.PlanDate.Date)).ToArray();
            object[] Row(object rowNo, object name, object date, Dosing[] dosings)
            {
                var c = ResultCounts.Of(dosings, _store);
                return new[] { rowNo, name, date, c.Residents, c.Plans, c.Executed, c.NotTakenWithReason, c.NotTakenWithoutReason, c.Percent(c.NotTakenWithoutReason, c.Plans), c.Ok, c.Ng, c.MistakenIdentity, c.DosingDate, c.TimeOutOfRange };
            }
            return new SummaryGetDailyResultCountSummariesResponseDto
            {
                Summary = Summary(
                    fields,
                    days.Select((day, i) => Row(i + 1, facility.FacilityName, day, plans.Where(d => d.PlanDate.Date == day).ToArray())),
                    Row(string.Empty, "合計", string.Empty, plans)),
            };
        }

        /// <summary>For each facility the account may use, the plans of the month and their results; the sum row below.</summary>
        [Route("GET", Api + "summaries/plans/dosingResultCounts/grouping/facility/monthly")]
        private SummaryGetMonthlyResultCountGroupByFacilitySummariesResponseDto MonthlyResultCountByFacilitySummaries(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinSummaryMonthlyFacilityDosingResultFormIsRead);
            var month = SummaryMonth(request);
            var fields = new List<(Guid, string, SummaryFieldKind)>
            {
                (MonthlyFacilityDosingResultCountSummaryFieldId.FacilityName, "施設名", SummaryFieldKind.FacilityName),
                (MonthlyFacilityDosingResultCountSummaryFieldId.DosingYearMonth, "年月", SummaryFieldKind.YearMonth),
                (MonthlyFacilityDosingResultCountSummaryFieldId.PlanResidentCount, "予定入居者数", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.TotalPlanCount, "延べ予定数", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.TotalExecuteCount, "服薬済", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.NotDosingHasReasonPlanCount, "服薬無・理由有", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.NotDosingHasNotReasonPlanCount, "服薬無・理由無", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.NotDosingNotReasonPlanRate, "理由無割合(%)", SummaryFieldKind.PercentValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.ResultOkTotalCount, "正常", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.ResultNgTotalCount, "正常以外", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.ResultNgPercent, "正常以外割合(%)", SummaryFieldKind.PercentValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.ResidentMissMatchErrorCount, "入居者間違い", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.ResidentMissMatchErrorPercent, "入居者間違い割合(%)", SummaryFieldKind.PercentValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.DosingDateErrorCount, "日付間違い", SummaryFieldKind.IntValue),
                (MonthlyFacilityDosingResultCountSummaryFieldId.DosingTimeRangeErrorTotalCount, "時間範囲外", SummaryFieldKind.IntValue),
            };
            var facilities = _store.Facilities.Where(f => request.Account.ApprovedFacilityIds.Contains(f.FacilityId)).OrderBy(f => f.AreaCode).ThenBy(f => f.FacilityCode).ToArray();
            var plans = _store.Dosings.Where(d => facilities.Any(f => f.FacilityId == d.FacilityId) && InMonth(d, month)).ToArray();
            object[] Row(object name, Dosing[] dosings)
            {
                var c = ResultCounts.Of(dosings, _store);
                return new[] { name, month, c.Residents, c.Plans, c.Executed, c.NotTakenWithReason, c.NotTakenWithoutReason, c.Percent(c.NotTakenWithoutReason, c.Plans), c.Ok, c.Ng, c.Percent(c.Ng, c.Executed), c.MistakenIdentity, c.Percent(c.MistakenIdentity, c.Executed), c.DosingDate, c.TimeOutOfRange };
            }
            return new SummaryGetMonthlyResultCountGroupByFacilitySummariesResponseDto
            {
                Summary = Summary(fields, facilities.Select(f => Row(f.FacilityName, plans.Where(d => d.FacilityId == f.FacilityId).ToArray())), Row("合計", plans)),
            };
        }

        /// <summary>For each staff who checked plans of the facility in the month, the results; the sum row below.</summary>
        [Route("GET", Api + "summaries/plans/dosingResultCounts/grouping/staff/monthly")]
        private SummaryGetMonthlyResultCountGroupByStaffSummariesResponseDto MonthlyResultCountByStaffSummaries(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinSummaryMonthlyStaffDosingResultFormIsRead);
            var month = SummaryMonth(request);
            var facility = ApprovedFacility(request, QueryGuid(request.Query["facilityId"]));
            var fields = new List<(Guid, string, SummaryFieldKind)>
            {
                (MonthlyStaffDosingResultCountSummaryFieldId.FacilityName, "施設名", SummaryFieldKind.FacilityName),
                (MonthlyStaffDosingResultCountSummaryFieldId.DosingYearMonth, "年月", SummaryFieldKind.YearMonth),
                (MonthlyStaffDosingResultCountSummaryFieldId.StaffFullName, "職員名", SummaryFieldKind.Attribute),
                (MonthlyStaffDosingResultCountSummaryFieldId.TotalExecuteCount, "服薬済", SummaryFieldKind.IntValue),
                (MonthlyStaffDosingResultCountSummaryFieldId.ResultOkTotalCount, "正常", SummaryFieldKind.IntValue),
                (MonthlyStaffDosingResultCountSummaryFieldId.ResultNgTotalCount, "正常以外", SummaryFieldKind.IntValue),
                (MonthlyStaffDosingResultCountSummaryFieldId.ResultNgPercent, "正常以外割合(%)", SummaryFieldKind.PercentValue),
                (MonthlyStaffDosingResultCountSummaryFieldId.ResidentMissMatchErrorCount, "入居者間違い", SummaryFieldKind.IntValue),
                (MonthlyStaffDosingResultCountSummaryFieldId.ResidentMissMatchErrorPercent, "入居者間違い割合(%)", SummaryFieldKind.PercentValue),
                (MonthlyStaffDosingResultCountSummaryFieldId.DosingDateErrorCount, "日付間違い", SummaryFieldKind.IntValue),
                (MonthlyStaffDosingResultCountSummaryFieldId.DosingTimeRangeErrorTotalCount, "時間範囲外", SummaryFieldKind.IntValue),
            };
            var results = _store.Dosings.Where(d => d.FacilityId == facility.FacilityId && d.Result?.StaffId != null && InMonth(d, month)).ToArray();
            object[] Row(object name, object staffName, Dosing[] dosings)
            {
                var c = ResultCounts.Of(dosings, _store);
                return new[] { name, month, staffName, c.Executed, c.Ok, c.Ng, c.Percent(c.Ng, c.Executed), c.MistakenIdentity, c.Percent(c.MistakenIdentity, c.Executed), c.DosingDate, c.TimeOutOfRange };
            }
            var rows =
                from s in _store.Staffs
                let dosings = results.Where(d => d.Result.StaffId == s.StaffId).ToArray()
                where dosings.Any()
                orderby s.LastNamePhonetic, s.FirstNamePhonetic
                select Row(facility.FacilityName, s.LastName + " " + s.FirstName, dosings);
            return new SummaryGetMonthlyResultCountGroupByStaffSummariesResponseDto
            {
                Summary = Summary(fields, rows, Row("合計", string.Empty, results)),
            };
        }

        /// <summary>The days from the query's fromDate to toDate (yyyy/MM/dd); a range that ends before it starts, or of over a year, gets 400.</summary>
        private static DateTime[] SummaryDays(BffRequest request)
        {
            DateTime Day(string name) => DateTime.TryParseExact(request.Query[name], "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day)
                ? day
                : throw new BffException(HttpStatusCode.BadRequest, "日付が正しくありません。");
            var from = Day("fromDate");
            var to = Day("toDate");
            if (to < from || to > from.AddYears(1))
            {
                throw new BffException(HttpStatusCode.BadRequest, "期間の指定が正しくありません。終了日は開始日から1年以内の開始日以降を指定してください。");
            }
            return Enumerable.Range(0, (to - from).Days + 1).Select(i => from.AddDays(i)).ToArray();
        }

        /// <summary>The first day of the query's year and month.</summary>
        private static DateTime SummaryMonth(BffRequest request)
        {
            return int.TryParse(request.Query["year"], out var year) && int.TryParse(request.Query["month"], out var month) && year >= 1 && year <= 9999 && month >= 1 && month <= 12
                ? new DateTime(year, month, 1)
                : throw new BffException(HttpStatusCode.BadRequest, "年月が正しくありません。");
        }

        private static bool InMonth(Dosing dosing, DateTime month)
        {
            return dosing.PlanDate.Year == month.Year && dosing.PlanDate.Month == month.Month;
        }

        /// <summary>A summary table: one visible column a field, in their order, and a cell a value of each row.</summary>
        private static SummaryCollection Summary(IList<(Guid Id, string Title, SummaryFieldKind Kind)> fields, IEnumerable<object[]> rows, object[] sumRow)
        {
            SummaryRow Row(object[] values) => new SummaryRow { Cells = fields.Select((f, i) => new SummaryCell(f.Id, values[i])).ToArray() };
            return new SummaryCollection
            {
                Schemas = fields.Select((f, i) => new SummaryFieldSchema(f.Id, f.Title, f.Kind, i) { IsVisible = true }).ToArray(),
                Rows = rows.Select(Row).ToArray(),
                SumRow = Row(sumRow),
            };
        }

        /// <summary>The counts of a set of plans: residents, plans, those taken, those not taken with and without a reason, and the judgements of the results.</summary>
        private sealed class ResultCounts
        {
            public int Residents { get; private set; }

            public int Plans { get; private set; }

            public int Executed { get; private set; }

            public int NotTakenWithReason { get; private set; }

            public int NotTakenWithoutReason { get; private set; }

            public int Ok { get; private set; }

            public int Ng { get; private set; }

            public int MistakenIdentity { get; private set; }

            public int DosingDate { get; private set; }

            public int TimeOutOfRange { get; private set; }

            public static ResultCounts Of(Dosing[] dosings, Store store)
            {
                var errors = dosings
                    .Where(d => d.Result != null)
                    .Select(d => Judge(d, store.TakingPoints.Single(t => t.TakingPointId == d.TakingPointId)).Value)
                    .ToArray();
                int Errors(DosingResultErrorKind kind) => errors.Count(e => e.HasFlag(kind));
                return new ResultCounts
                {
                    Residents = dosings.Select(d => d.ResidentId).Distinct().Count(),
                    Plans = dosings.Length,
                    Executed = errors.Length,
                    NotTakenWithReason = dosings.Count(d => d.Result == null && d.ReasonId != null),
                    NotTakenWithoutReason = dosings.Count(d => d.Result == null && d.ReasonId == null),
                    Ok = errors.Count(e => e == DosingResultErrorKind.Success),
                    Ng = errors.Count(e => e != DosingResultErrorKind.Success),
                    MistakenIdentity = Errors(DosingResultErrorKind.MistakenIdentity),
                    DosingDate = Errors(DosingResultErrorKind.DosingDate),
                    TimeOutOfRange = Errors(DosingResultErrorKind.TimeOutOfRange),
                };
            }

            /// <summary>The share of part in whole in percent, one decimal; 0 when whole is 0.</summary>
            public double Percent(int part, int whole)
            {
                return whole == 0 ? 0 : Math.Round(part * 100.0 / whole, 1);
            }
        }
    }
}
