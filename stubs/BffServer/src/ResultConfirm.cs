// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The confirm / approval routes of the dosing results screen (PlanRepository.SaveConfirmAsync ...):
// a staff member confirms plans and results, approves confirmed ones, or takes a confirmation back.
// Without a staff account the staff is the one whose confirm secret (暗証番号) is sent; with one, the
// account's own staff. Each plan keeps who confirmed and approved it.
using System;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        private enum ConfirmStep
        {
            Confirm,
            Approval,
            ConfirmCancel,
        }

        [Route("POST", Api + "facilities/{facilityId}/plans/confirm")]
        private ResultConfirmSaveRestOutDto SaveConfirm(BffRequest request)
        {
            var req = request.Body<ResultConfirmSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var message = ChangeConfirmBySecret(request, ConfirmStep.Confirm, req.Secret, req.DosingRowNoes);
            return new ResultConfirmSaveRestOutDto { IsSuccess = message == null, UserMessage = message };
        }

        [Route("POST", Api + "facilities/{facilityId}/plans/approval")]
        private ResultApprovalSaveRestOutDto SaveApproval(BffRequest request)
        {
            var req = request.Body<ResultApprovalSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var message = ChangeConfirmBySecret(request, ConfirmStep.Approval, req.Secret, req.DosingRowNoes);
            return new ResultApprovalSaveRestOutDto { IsSuccess = message == null, UserMessage = message };
        }

        [Route("POST", Api + "facilities/{facilityId}/plans/confirmCancel")]
        private ResultConfirmCancelRestOutDto CancelConfirm(BffRequest request)
        {
            var req = request.Body<ResultConfirmCancelRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var message = ChangeConfirmBySecret(request, ConfirmStep.ConfirmCancel, req.Secret, req.DosingRowNoes);
            return new ResultConfirmCancelRestOutDto { IsSuccess = message == null, UserMessage = message };
        }

        [Route("POST", Api + "facilities/{facilityId}/plans/confirmWithStaff")]
        private ResultConfirmSaveWithStaffRestOutDto SaveConfirmWithStaff(BffRequest request)
        {
            ChangeConfirmByAccountStaff(request, ConfirmStep.Confirm, request.Body<ResultConfirmSaveWithStaffRestInDto>()?.DosingRowNoes);
            return new ResultConfirmSaveWithStaffRestOutDto();
        }

        [Route("POST", Api + "facilities/{facilityId}/plans/approvalWithStaff")]
        private ResultApprovalSaveWithStaffRestOutDto SaveApprovalWithStaff(BffRequest request)
        {
            ChangeConfirmByAccountStaff(request, ConfirmStep.Approval, request.Body<ResultApprovalSaveWithStaffRestInDto>()?.DosingRowNoes);
            return new ResultApprovalSaveWithStaffRestOutDto();
        }

        [Route("POST", Api + "facilities/{facilityId}/plans/confirmCancelWithStaff")]
        private ResultConfirmCancelWithStaffRestOutDto CancelConfirmWithStaff(BffRequest request)
        {
            ChangeConfirmByAccountStaff(request, ConfirmStep.ConfirmCancel, request.Body<ResultConfirmCancelWithStaffRestInDto>()?.DosingRowNoes);
            return new ResultConfirmCancelWithStaffRestOutDto();
        }

        /// <summary>The staff of the facility whose confirm secret was sent does the step; the refusal's text, or null when done.</summary>
        private string ChangeConfirmBySecret(BffRequest request, ConfirmStep step, string secret, long[] dosingRowNoes)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, ConfirmPermission(step));
            var staff = string.IsNullOrEmpty(secret)
                ? null
                : _store.Staffs.FirstOrDefault(s => s.IsAlive && s.FacilityId == facility.FacilityId && s.ConfirmSecret == secret);
            return staff == null ? "暗証番号が正しくありません。" : ChangeConfirm(facility, step, staff, dosingRowNoes);
        }

        /// <summary>The account's staff does the step; these answers carry no message, so a refusal is a 400 with its text.</summary>
        private void ChangeConfirmByAccountStaff(BffRequest request, ConfirmStep step, long[] dosingRowNoes)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, ConfirmPermission(step));
            var staff = _store.Staffs.SingleOrDefault(s => s.IsAlive && s.StaffId == request.Account.StaffId)
                ?? throw new BffException(HttpStatusCode.BadRequest, "アカウントに職員がひもづいていません。");
            var message = ChangeConfirm(facility, step, staff, dosingRowNoes);
            if (message != null)
            {
                throw new BffException(HttpStatusCode.BadRequest, message);
            }
        }

        /// <summary>
        /// Confirms plans neither confirmed nor approved, approves or takes back confirmed ones not
        /// yet approved. The staff must be allowed the step (IsConfirm, IsApproval), and every plan
        /// must be ready for it, else nothing is changed and the refusal's text is returned.
        /// </summary>
        private string ChangeConfirm(Facility facility, ConfirmStep step, Staff staff, long[] dosingRowNoes)
        {
            var name = step == ConfirmStep.Confirm ? "確認" : step == ConfirmStep.Approval ? "承認" : "確認取消";
            if (step == ConfirmStep.Approval ? !staff.IsApproval : !staff.IsConfirm)
            {
                return $"{staff.LastName} {staff.FirstName} さんは{name}を行うことができない職員です。";
            }
            var dosings = (dosingRowNoes ?? Array.Empty<long>()).Distinct()
                .Select(n => _store.Dosings.SingleOrDefault(d => d.RowNo == n && d.FacilityId == facility.FacilityId))
                .ToArray();
            if (!dosings.Any() || dosings.Any(d => d == null))
            {
                return "対象の予定・実績が見つかりません。最新の情報を表示してください。";
            }
            if (dosings.Any(d => d.Approval != null || (d.Confirm == null) != (step == ConfirmStep.Confirm)))
            {
                return $"{name}できない予定・実績が含まれています。最新の情報を表示してください。";
            }
            var stamp = new ResultStamp { StaffId = staff.StaffId, At = DateTime.Now };
            foreach (var d in dosings)
            {
                if (step == ConfirmStep.Approval)
                {
                    d.Approval = stamp;
                }
                else
                {
                    d.Confirm = step == ConfirmStep.Confirm ? stamp : null;
                }
            }
            return null;
        }

        private static string ConfirmPermission(ConfirmStep step)
        {
            return step == ConfirmStep.Confirm ? PermissionIds.WinDosingResultFormDoConfirmIsExecute
                : step == ConfirmStep.Approval ? PermissionIds.WinDosingResultFormDoApprovalIsExecute
                : PermissionIds.WinDosingResultFormDoConfirmCancelIsExecute;
        }
    }

    internal sealed partial class Dosing
    {
        /// <summary>Who confirmed the plan and when; null while it is not confirmed.</summary>
        public ResultStamp Confirm { get; set; }

        /// <summary>Who approved the confirmed plan and when; null while it is not approved.</summary>
        public ResultStamp Approval { get; set; }

        /// <summary>The reason (Store.ReasonMasters) given to the plan; null when none.</summary>
        public Guid? ReasonId { get; set; }

        /// <summary>The remarks (特記事項) given with the reason.</summary>
        public string Remarks { get; set; }
    }

    internal sealed class ResultStamp
    {
        public Guid StaffId { get; set; }

        public DateTime At { get; set; }
    }
}
