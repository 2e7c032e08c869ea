// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// A resident's hospital stay (入院期間) of the plan screen (PlanRepository.HospitalizationSettings*),
// kept only where the facility enables hospitalization. The answers carry nothing: a refusal is a
// status code with the message the client shows.
using System;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        [Route("GET", Api + "facilities/{facilityId}/plans/hospitalizations/{residentId}/settings/load")]
        private HospitalizationSettingsRestOutDto HospitalizationSettingsLoad(BffRequest request)
        {
            var stay = HospitalStayOf(request, PermissionIds.WinPlanFormIsRead, out _);
            return new HospitalizationSettingsRestOutDto
            {
                Enabled = stay != null,
                Period = stay == null ? null : new HospitalizationSettingsRestOutDto.HospitalizationSettingsRestItem { In = stay.In, Out = stay.Out },
            };
        }

        /// <summary>A new stay; refused while the resident has one.</summary>
        [Route("POST", Api + "facilities/{facilityId}/plans/hospitalizations/{residentId}/settings/admission")]
        private HospitalizationSettingsAdmissionRestOutDto HospitalizationSettingsAdmission(BffRequest request)
        {
            var stay = HospitalStayOf(request, PermissionIds.WinPlanFormIsWrite, out var residentId);
            var req = request.Body<HospitalizationSettingsAdmissionRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            if (stay != null)
            {
                throw new BffException(HttpStatusCode.Conflict, "既に入院期間が設定されています。最新の情報を表示してください。");
            }
            _store.HospitalStays.Add(new HospitalStay { ResidentId = residentId, In = StayDay(req.In), Out = StayOut(req.In, req.Out) });
            return new HospitalizationSettingsAdmissionRestOutDto();
        }

        /// <summary>Changes the days of the resident's stay (a discharge sets its end).</summary>
        [Route("PUT", Api + "facilities/{facilityId}/plans/hospitalizations/{residentId}/settings/modified")]
        private HospitalizationSettingsModifiedRestOutDto HospitalizationSettingsModified(BffRequest request)
        {
            var stay = HospitalStayOf(request, PermissionIds.WinPlanFormIsWrite, out _) ?? throw new BffException(HttpStatusCode.NotFound, "入院期間が設定されていません。最新の情報を表示してください。");
            var req = request.Body<HospitalizationSettingsModifiedRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var stayOut = StayOut(req.In, req.Out);
            stay.In = StayDay(req.In);
            stay.Out = stayOut;
            return new HospitalizationSettingsModifiedRestOutDto();
        }

        [Route("DELETE", Api + "facilities/{facilityId}/plans/hospitalizations/{residentId}/settings/remove")]
        private HospitalizationSettingsRemoveRestOutDto HospitalizationSettingsRemove(BffRequest request)
        {
            var stay = HospitalStayOf(request, PermissionIds.WinPlanFormIsWrite, out _) ?? throw new BffException(HttpStatusCode.NotFound, "入院期間が設定されていません。最新の情報を表示してください。");
            _store.HospitalStays.Remove(stay);
            return new HospitalizationSettingsRemoveRestOutDto();
        }

        /// <summary>The stay of the path's resident (null when there is none); 403 where the facility keeps no stays, 404 for a resident not of the facility.</summary>
        private HospitalStay HospitalStayOf(BffRequest request, string permissionId, out Guid residentId)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, permissionId);
            var id = residentId = PathGuid(request, "residentId");
            if (!facility.EnabledHospitalization)
            {
                throw new BffException(HttpStatusCode.Forbidden, "この施設では入院期間を設定できません。");
            }
            if (FacilityResident(facility, id) == null)
            {
                throw new BffException(HttpStatusCode.NotFound, "入居者が見つかりません。");
            }
            return _store.HospitalStays.SingleOrDefault(h => h.ResidentId == id);
        }

        private static DateTime StayDay(DateTimeOffset day) => day.Date;

        /// <summary>The end of a stay; 400 when it is before the start.</summary>
        private static DateTime? StayOut(DateTimeOffset stayIn, DateTimeOffset? stayOut)
        {
            if (stayOut.HasValue && stayOut.Value.Date < stayIn.Date)
            {
                throw new BffException(HttpStatusCode.BadRequest, "退院日は入院日以降の日付を指定してください。");
            }
            return stayOut?.Date;
        }
    }
}
