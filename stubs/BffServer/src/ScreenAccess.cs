// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// What the routes of the main window's screens check first: the facility in the path is one the
// signed-in account may use, and the account holds the permission the route needs.
using System;
using System.Net;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>The facility of the path's {facilityId}: 404 when there is none, 403 when the account may not use it.</summary>
        private Facility ApprovedFacility(BffRequest request)
        {
            var facility = Guid.TryParse(request.PathValues["facilityId"], out var facilityId) ? _store.FindFacility(facilityId) : null;
            if (facility == null)
            {
                throw new BffException(HttpStatusCode.NotFound, "施設が見つかりません。");
            }
            if (!request.Account.ApprovedFacilityIds.Contains(facility.FacilityId))
            {
                throw new BffException(HttpStatusCode.Forbidden, "この施設を利用する権限がありません。");
            }
            return facility;
        }

        private static bool HasPermission(BffRequest request, string permissionId)
        {
            return request.Account.PermissionIds.Contains(permissionId);
        }

        /// <summary>403 unless the account holds the permission.</summary>
        private static void RequirePermission(BffRequest request, string permissionId)
        {
            if (!HasPermission(request, permissionId))
            {
                throw new BffException(HttpStatusCode.Forbidden, "この操作を行う権限がありません。");
            }
        }

        /// <summary>A Guid segment of the path; 404 when it is not one.</summary>
        private static Guid PathGuid(BffRequest request, string name)
        {
            if (!Guid.TryParse(request.PathValues[name], out var value))
            {
                throw new BffException(HttpStatusCode.NotFound);
            }
            return value;
        }
    }
}
