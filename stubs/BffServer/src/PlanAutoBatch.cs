// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The auto batch settings (自動一括登録) of one resident and taking point (PlanAutoBatchRepository):
// a running setting keeps its plans registered the given number of days ahead, on the days its
// interval condition names, within its period.
using System;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>The setting of the resident and taking point of the query, with what the account may do.</summary>
        [Route("GET", Api + "facilities/{facilityId}/planAutoBatch/settings/single/trigger/initialize")]
        private PlanAutoBatchConditionGetRestOutDto PlanAutoBatchInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            Guid.TryParse(request.Query["residentId"], out var residentId);
            Guid.TryParse(request.Query["takeTimingId"], out var takingPointId);
            if (!IsPlanTarget(facility, residentId, takingPointId))
            {
                return new PlanAutoBatchConditionGetRestOutDto { IsSuccess = false, UserMessage = "入居者または服用時点が見つかりません。最新の情報を表示してください。" };
            }
            var setting = _store.AutoBatchSettings.SingleOrDefault(a => a.ResidentId == residentId && a.TakingPointId == takingPointId);
            return new PlanAutoBatchConditionGetRestOutDto
            {
                IsSuccess = true,
                SettingsId = setting?.SettingsId,
                ResidentId = residentId,
                TakeTimingGuid = takingPointId,
                Condition = setting?.Condition,
                Memo = setting?.Memo,
                CanRead = HasPermission(request, PermissionIds.WinAutoBatchConditionsSettingsIsRead),
                CanCreate = HasPermission(request, PermissionIds.WinAutoBatchConditionsSettingsIsCreate),
                CanRemove = HasPermission(request, PermissionIds.WinAutoBatchConditionsSettingsIsRemove),
                CanSaveMemo = HasPermission(request, PermissionIds.WinAutoBatchConditionsSettingsIsCreate),
            };
        }

        /// <summary>
        /// A new setting, which at once registers the plans that are due. A second setting of the same
        /// resident and taking point, or a condition that names no day, is refused.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/planAutoBatch/settings/single/trigger/create")]
        private PlanAutoBatchSettingsCreateRestOutDto PlanAutoBatchCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinAutoBatchConditionsSettingsIsCreate);
            var req = request.Body<PlanAutoBatchSettingsCreateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var condition = req.Condition ?? throw new BffException(HttpStatusCode.BadRequest);
            var interval = condition.IntervalCondition ?? throw new BffException(HttpStatusCode.BadRequest);

            PlanAutoBatchSettingsCreateRestOutDto Refuse(string message) => new PlanAutoBatchSettingsCreateRestOutDto { IsSuccess = false, UserMessage = message };
            if (!IsPlanTarget(facility, req.ResidentId, req.TakeTimingId))
            {
                return Refuse("入居者または服用時点が見つかりません。最新の情報を表示してください。");
            }
            if (_store.AutoBatchSettings.Any(a => a.ResidentId == req.ResidentId && a.TakingPointId == req.TakeTimingId))
            {
                return Refuse("この入居者と服用時点の自動一括登録設定は既に登録されています。");
            }
            if (condition.Quantity <= 0)
            {
                return Refuse("日数(日分)には1以上を指定してください。");
            }
            if (condition.ToDate.HasValue && condition.ToDate.Value.Date < condition.FromDate.Date)
            {
                return Refuse("対象期間(至)は対象期間(自)以降の日付を指定してください。");
            }
            var namesNoDay = interval.IntervalCondition == PlanIntervalConditionKind.IntervalDay ? !(interval.IntervalDayCondition > 0)
                : interval.IntervalCondition == PlanIntervalConditionKind.DayOfWeek ? !(interval.DayOfWeeksCondition?.Any() ?? false)
                : interval.IntervalCondition == PlanIntervalConditionKind.Date ? !(interval.DateCondition?.Any() ?? false)
                : interval.IntervalCondition != PlanIntervalConditionKind.EveryDay;
            if (namesNoDay)
            {
                return Refuse("服用間隔の条件が正しくありません。");
            }

            var setting = new AutoBatchSetting
            {
                SettingsId = Guid.NewGuid(),
                FacilityId = facility.FacilityId,
                ResidentId = req.ResidentId,
                TakingPointId = req.TakeTimingId,
                Condition = condition,
                Memo = req.Memo,
            };
            _store.AutoBatchSettings.Add(setting);
            RegisterDueAutoBatchPlans(setting);
            return new PlanAutoBatchSettingsCreateRestOutDto { IsSuccess = true, CreatedSettingsId = setting.SettingsId };
        }

        /// <summary>Removes the setting and, when asked, the plans it registered from today on that are not done.</summary>
        [Route("DELETE", Api + "facilities/{facilityId}/planAutoBatch/settings/single/trigger/remove")]
        private PlanAutoBatchSettingsRemoveRestOutDto PlanAutoBatchRemove(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinAutoBatchConditionsSettingsIsRemove);
            var req = request.Body<PlanAutoBatchSettingsRemoveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var setting = _store.AutoBatchSettings.SingleOrDefault(a => a.SettingsId == req.SettingsId && a.FacilityId == facility.FacilityId);
            if (setting == null)
            {
                return new PlanAutoBatchSettingsRemoveRestOutDto { IsSuccess = false, UserMessage = "自動一括登録設定が見つかりません。最新の情報を表示してください。" };
            }
            if (req.IsPlanRemove)
            {
                _store.Dosings.RemoveAll(d => setting.DosingIds.Contains(d.DosingId) && d.Result == null && d.PlanDate.Date >= DateTime.Today);
            }
            _store.AutoBatchSettings.Remove(setting);
            return new PlanAutoBatchSettingsRemoveRestOutDto { IsSuccess = true };
        }

        /// <summary>Whether a running setting still has days to register from today on.</summary>
        private static bool IsAliveFuture(AutoBatchSetting setting)
        {
            return setting.Condition.IsRunning && (!setting.Condition.ToDate.HasValue || setting.Condition.ToDate.Value.Date >= DateTime.Today);
        }

        /// <summary>
        /// Registers the plans of a running setting from today (or its start) to the last of its days
        /// ahead (or its end), on the days its interval condition names; days already planned are kept.
        /// </summary>
        private void RegisterDueAutoBatchPlans(AutoBatchSetting setting)
        {
            var condition = setting.Condition;
            if (!condition.IsRunning)
            {
                return;
            }
            var start = condition.FromDate.Date;
            var last = DateTime.Today.AddDays(condition.Quantity - 1);
            if (condition.ToDate.HasValue && condition.ToDate.Value.Date < last)
            {
                last = condition.ToDate.Value.Date;
            }
            var takingPoint = _store.TakingPoints.Single(t => t.TakingPointId == setting.TakingPointId);
            var interval = condition.IntervalCondition;
            for (var date = start > DateTime.Today ? start : DateTime.Today; date <= last; date = date.AddDays(1))
            {
                var due = interval.IntervalCondition == PlanIntervalConditionKind.IntervalDay ? (date - start).Days % (interval.IntervalDayCondition.Value + 1) == 0
                    : interval.IntervalCondition == PlanIntervalConditionKind.DayOfWeek ? interval.DayOfWeeksCondition.Contains(date.DayOfWeek)
                    : interval.IntervalCondition == PlanIntervalConditionKind.Date ? interval.DateCondition.Contains(date.Day)
                    : true;
                if (due && !_store.Dosings.Any(d => d.ResidentId == setting.ResidentId && d.TakingPointId == takingPoint.TakingPointId && d.PlanDate.Date == date))
                {
                    setting.DosingIds.Add(AddPlan(setting.FacilityId, setting.ResidentId, takingPoint, date, null).DosingId);
                }
            }
        }
    }
}
