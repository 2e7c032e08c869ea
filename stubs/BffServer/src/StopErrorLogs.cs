// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The stop / error logs of the dosing checks (PlanRepository.LoadDosingStopErrorLogsAsync): what a
// device read when a check was stopped by an error and no result was stored.
using System;
using System.Collections.Generic;
using System.Linq;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        public List<StopErrorLog> StopErrorLogs { get; set; } = new List<StopErrorLog>();
    }

    internal sealed class StopErrorLog
    {
        public long RowNo { get; set; }

        public DateTime CreateAt { get; set; }

        public Guid FacilityId { get; set; }

        public int? DeviceAreaCode { get; set; }

        public int? DeviceFacilityCode { get; set; }

        public DateTime? ScanDate { get; set; }

        public DosingResultErrorKind ResultErrorKind { get; set; }

        public string StaffQr { get; set; }

        public string ResidentQr { get; set; }

        /// <summary>The resident whose QR was read; null when it named none.</summary>
        public Guid? ResidentId { get; set; }

        public string MedicineQr { get; set; }
    }

    internal sealed partial class BffServer
    {
        /// <summary>The logs of the facility of the query's facilityId, or of every facility the account may use when there is none.</summary>
        [Route("GET", Api + "plans/stopErrorLogs")]
        private DosingStopErrorLogsLoadRestOutDto LoadDosingStopErrorLogs(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinDosingResultStopErrorLogFormIsRead);
            var facilityIds = request.Query["facilityId"] == null
                ? request.Account.ApprovedFacilityIds.ToArray()
                : new[] { ApprovedFacility(request, QueryGuid(request.Query["facilityId"])).FacilityId };
            return new DosingStopErrorLogsLoadRestOutDto
            {
                IsSuccess = true,
                Logs = _store.StopErrorLogs
                    .Where(x => facilityIds.Contains(x.FacilityId))
                    .OrderByDescending(x => x.CreateAt)
                    .Select(x => new DosingStopErrorLogsRestItem
                    {
                        RowNo = x.RowNo,
                        CreateAt = x.CreateAt,
                        DeviceAreaCode = x.DeviceAreaCode,
                        DeviceFacilityCode = x.DeviceFacilityCode,
                        FacilityName = _store.FindFacility(x.FacilityId)?.FacilityName,
                        ScanDate = x.ScanDate,
                        ResultErrorKind = x.ResultErrorKind,
                        StaffQr = x.StaffQr,
                        ResidentQr = x.ResidentQr,
                        ResidentName = _store.Residents.Where(r => r.ResidentId == x.ResidentId).Select(r => r.LastName + " " + r.FirstName).SingleOrDefault(),
                        MedicineQr = x.MedicineQr,
                    })
                    .ToArray(),
            };
        }
    }
}
