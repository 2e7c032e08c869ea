// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The tenant-wide masters of the management screen (ManagementRepository): job masters (職種),
// roles with the permissions allocated to each, and the accounts. Their paths carry no facility id:
// the signed-in account's tenant is their scope.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        /// <summary>The job masters of every tenant; a removed one stays with IsAlive false.</summary>
        public List<Job> Jobs { get; set; } = new List<Job>();

        /// <summary>The permissions a role can be given, in the order a role's settings list them.</summary>
        public List<Permission> Permissions { get; set; } = new List<Permission>();

        /// <summary>The tenant's jobs in their sort order, removed ones too.</summary>
        public IEnumerable<Job> JobsOf(Guid tenantId)
        {
            return Jobs.Where(j => j.TenantId == tenantId).OrderBy(j => j.SortOrder).ThenBy(j => j.RowNo);
        }
    }

    internal sealed class Job
    {
        public long RowNo { get; set; }

        public Guid TenantId { get; set; }

        public string JobName { get; set; }

        public int SortOrder { get; set; }

        public DateTime UpdateAt { get; set; }

        /// <summary>False once removed: listed only when asked for, still named by its staff.</summary>
        public bool IsAlive { get; set; } = true;
    }

    internal sealed partial class Staff
    {
        /// <summary>The staff member's job (Job.RowNo); null when none is set.</summary>
        public long? JobRowNo { get; set; }
    }

    internal sealed partial class Role
    {
        public RoleKind Kind { get; set; }

        /// <summary>The permission ids allocated to the role.</summary>
        public List<string> PermissionIds { get; set; } = new List<string>();
    }

    internal sealed partial class BffServer
    {
        private const string ManagementApi = Api + "management/";

        /// <summary>The account's jobs (removed ones when the query's isRemoveContains is True) and how many staff hold each.</summary>
        [Route("GET", ManagementApi + "jobMasters/trigger/load")]
        private JobMastersLoadRestOutDto JobMastersLoad(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementJobMasterFormListIsRead);
            var removed = string.Equals(request.Query["isRemoveContains"], bool.TrueString, StringComparison.OrdinalIgnoreCase);
            var update = HasPermission(request, PermissionIds.WinManagementJobMasterEditFormIsUpdate);
            return new JobMastersLoadRestOutDto
            {
                CanCreate = update,
                CanUpdate = update,
                CanOrderRead = HasPermission(request, PermissionIds.WinManagementJobMasterSortOrderFormIsRead),
                CanOrderUpdate = HasPermission(request, PermissionIds.WinManagementJobMasterSortOrderFormIsUpdate),
                JobMasters = _store.JobsOf(request.Account.TenantId).Where(j => j.IsAlive || removed).Select(j => new JobMastersLoadRestOutDto.JobMastersLoadRestItem
                {
                    JobMasterRowNo = j.RowNo,
                    JobName = j.JobName,
                    SortOrder = j.SortOrder,
                    UpdateAt = j.UpdateAt,
                    DeleteFlag = !j.IsAlive,
                    UseCount = _store.Staffs.Count(s => s.IsAlive && s.JobRowNo == j.RowNo),
                }).ToArray(),
            };
        }

        /// <summary>One job; a removed one can be neither renamed nor removed again.</summary>
        [Route("GET", ManagementApi + "jobMasters/settings/trigger/load")]
        private JobMasterLoadRestOutDto JobMasterLoad(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementJobMasterEditFormIsRead);
            var job = long.TryParse(request.Query["jobMasterRowNo"], out var rowNo) ? TenantJob(request, rowNo) : throw new BffException(HttpStatusCode.BadRequest);
            return new JobMasterLoadRestOutDto
            {
                IsSuccess = true,
                JobMaster = new JobMasterLoadRestOutDto.JobMasterLoadRestItem
                {
                    JobMasterRowNo = job.RowNo,
                    JobName = job.JobName,
                    SortOrder = job.SortOrder,
                    UpdateAt = job.UpdateAt,
                    DeleteFlag = !job.IsAlive,
                },
                CanUpdate = job.IsAlive && HasPermission(request, PermissionIds.WinManagementJobMasterEditFormIsUpdate),
                CanRemove = job.IsAlive && HasPermission(request, PermissionIds.WinManagementJobMasterEditFormIsRemove),
                CanOrderUpdate = HasPermission(request, PermissionIds.WinManagementJobMasterSortOrderFormIsUpdate),
            };
        }

        /// <summary>A new job, last in the order; a blank name or one a job in use holds is refused.</summary>
        [Route("POST", ManagementApi + "jobMasters/settings/trigger/create")]
        private JobMasterCreateRestOutDto JobMasterCreate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementJobMasterEditFormIsUpdate);
            var name = request.Body<JobMasterCreateRestInDto>()?.JobName?.Trim();
            var refusal = JobNameRefusal(request, name, null);
            if (refusal != null)
            {
                return new JobMasterCreateRestOutDto { IsSuccess = false, UserMessage = refusal };
            }
            var job = new Job
            {
                RowNo = _store.Jobs.Select(j => j.RowNo).DefaultIfEmpty(0).Max() + 1,
                TenantId = request.Account.TenantId,
                JobName = name,
                SortOrder = _store.JobsOf(request.Account.TenantId).Select(j => j.SortOrder).DefaultIfEmpty(0).Max() + 1,
                UpdateAt = DateTime.Now,
            };
            _store.Jobs.Add(job);
            return new JobMasterCreateRestOutDto { IsSuccess = true, JobMasterRowNo = job.RowNo };
        }

        [Route("PUT", ManagementApi + "jobMasters/settings/trigger/update")]
        private JobMasterUpdateRestOutDto JobMasterUpdate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementJobMasterEditFormIsUpdate);
            var body = request.Body<JobMasterUpdateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var job = TenantJob(request, body.JobMasterRowNo);
            var name = body.JobName?.Trim();
            var refusal = job.IsAlive ? JobNameRefusal(request, name, job) : "削除された職種は変更できません。";
            if (refusal != null)
            {
                return new JobMasterUpdateRestOutDto { IsSuccess = false, UserMessage = refusal };
            }
            job.JobName = name;
            job.UpdateAt = DateTime.Now;
            return new JobMasterUpdateRestOutDto { IsSuccess = true };
        }

        /// <summary>Marks the job removed; the staff holding it keep it.</summary>
        [Route("DELETE", ManagementApi + "jobMasters/settings/trigger/remove")]
        private JobMasterRemoveRestOutDto JobMasterRemove(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementJobMasterEditFormIsRemove);
            var body = request.Body<JobMasterRemoveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var job = TenantJob(request, body.JobMasterRowNo);
            if (!job.IsAlive)
            {
                return new JobMasterRemoveRestOutDto { IsSuccess = false, UserMessage = "この職種は既に削除されています。" };
            }
            job.IsAlive = false;
            job.UpdateAt = DateTime.Now;
            return new JobMasterRemoveRestOutDto { IsSuccess = true };
        }

        /// <summary>The order of the array becomes the jobs' order; it must name each job in use once.</summary>
        [Route("PUT", ManagementApi + "jobMasters/trigger/sortOrder")]
        private JobMasterUpdateSortOrderOutDto JobMasterSortOrder(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementJobMasterSortOrderFormIsUpdate);
            var rowNoes = request.Body<JobMasterUpdateSortOrderRestInDto>()?.JobMasterRowNoes ?? Array.Empty<long>();
            var jobs = _store.JobsOf(request.Account.TenantId).Where(j => j.IsAlive).ToArray();
            if (rowNoes.Length != jobs.Length || rowNoes.Distinct().Count() != jobs.Length || jobs.Any(j => !rowNoes.Contains(j.RowNo)))
            {
                return new JobMasterUpdateSortOrderOutDto { IsSuccess = false, UserMessage = "職種が変更されています。最新の情報を表示してください。" };
            }
            for (var i = 0; i < rowNoes.Length; i++)
            {
                jobs.Single(j => j.RowNo == rowNoes[i]).SortOrder = i + 1;
            }
            return new JobMasterUpdateSortOrderOutDto { IsSuccess = true };
        }

        /// <summary>The tenant's job of the row number; 404 when it has none.</summary>
        private Job TenantJob(BffRequest request, long rowNo)
        {
            return _store.JobsOf(request.Account.TenantId).SingleOrDefault(j => j.RowNo == rowNo)
                ?? throw new BffException(HttpStatusCode.NotFound, "職種が見つかりません。最新の情報を表示してください。");
        }

        /// <summary>Why the name can't be given to the job (null for a new one); null when it can.</summary>
        private string JobNameRefusal(BffRequest request, string name, Job job)
        {
            if (string.IsNullOrEmpty(name))
            {
                return "職種名を入力してください。";
            }
            if (_store.JobsOf(request.Account.TenantId).Any(j => j != job && j.IsAlive && j.JobName == name))
            {
                return $"職種名「{name}」は既に登録されています。";
            }
            return null;
        }

        /// <summary>The accounts of the tenant with their staff, facility or pharmacy, and roles.</summary>
        [Route("GET", ManagementApi + "accounts/trigger/loadRev2")]
        private AccountsLoadRev2RestOutDto AccountsLoadRev2(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementAccountMasterFormListIsRead);
            return new AccountsLoadRev2RestOutDto
            {
                Accounts = _store.Accounts.Where(a => a.TenantId == request.Account.TenantId).Select(a =>
                {
                    var staff = _store.Staffs.SingleOrDefault(s => s.StaffId == a.StaffId);
                    var place = a.PharmacyId != null
                        ? _store.Pharmacies.SingleOrDefault(p => p.PharmacyId == a.PharmacyId)?.PharmacyName
                        : _store.FindFacility(staff?.FacilityId ?? Guid.Empty)?.FacilityName;
                    var roles = a.RoleIds.Select(id => _store.Roles.SingleOrDefault(r => r.Id == id)).Where(r => r != null).ToArray();
                    var staffName = staff == null ? string.Empty : staff.LastName + " " + staff.FirstName;
                    return new AccountsLoadRev2RestOutDto.AccountViewRev2Dto
                    {
                        Id = a.AccountId,
                        Alive = staff?.IsAlive ?? true,
                        LoginId = a.LoginId,
                        CategoryStr = string.Join(" ", new[] { a.LoginId, staffName, place }.Concat(roles.Select(r => r.Name))),
                        Staff = new AccountsLoadRev2RestOutDto.AccountViewStaffRev2Dto { Name = staffName },
                        Pharmacy = new AccountsLoadRev2RestOutDto.AccountViewPharmacyRev2Dto { Name = place ?? string.Empty },
                        Roles = roles.Select(r => new AccountsLoadRev2RestOutDto.AccountViewRoleRev2Dto { Id = r.Id, KindStr = r.Kind.ToName(), Name = r.Name }).ToArray(),
                    };
                }).ToArray(),
            };
        }

        [Route("GET", ManagementApi + "roles/trigger/loadRev2")]
        private RolesLoadRev2RestOutDto RolesLoadRev2(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementRoleMasterFormListIsRead);
            return new RolesLoadRev2RestOutDto
            {
                CanEdit = HasPermission(request, PermissionIds.WinManagementRoleMasterEditFormIsUpdate),
                Roles = TenantRoles(request).Select((r, i) => new RolesLoadRev2RestOutDto.RoleRev2 { Id = r.Id, Name = r.Name, Order = i + 1, KindStr = r.Kind.ToName() }).ToArray(),
            };
        }

        /// <summary>The role and every permission, allocated or not.</summary>
        [Route("GET", ManagementApi + "roles/{roleId}/trigger/loadRev2")]
        private RoleSettingsLoadRev2RestOutDto RoleSettingsLoadRev2(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementRoleMasterEditFormIsRead);
            var role = TenantRole(request);
            var categories = _store.Permissions.Select(p => p.CategoryName).Distinct().ToList();
            return new RoleSettingsLoadRev2RestOutDto
            {
                CanEdit = HasPermission(request, PermissionIds.WinManagementRoleMasterEditFormIsUpdate),
                Item = new RoleSettingsLoadRev2RestOutDto.RoleViewRev2Dto
                {
                    Id = role.Id,
                    Name = role.Name,
                    KindStr = role.Kind.ToName(),
                    PermissionAllocations = _store.Permissions.Select((p, i) => new RoleSettingsLoadRev2RestOutDto.PermissionAllocationRev2Dto
                    {
                        PermissionId = p.PermissionId,
                        CreateAt = p.CreateAt,
                        PermissionName = p.PermissionName,
                        Remarks = p.Remarks ?? string.Empty,
                        CategoryName = p.CategoryName,
                        SortOrder = i + 1,
                        CategorySortOrder = categories.IndexOf(p.CategoryName) + 1,
                        IsAllocation = role.PermissionIds.Contains(p.PermissionId),
                    }).ToArray(),
                },
            };
        }

        /// <summary>Renames the role and allocates or takes away the permissions sent; the others stay.</summary>
        [Route("PUT", ManagementApi + "roles/{roleId}/trigger/save")]
        private RoleSettingsSaveRestOutDto RoleSettingsSave(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementRoleMasterEditFormIsUpdate);
            var role = TenantRole(request);
            var body = request.Body<RoleSettingsSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var permissions = body.Permissions ?? Array.Empty<RoleSettingsSaveRestInDto.RoleSettingsSaveRestItem>();
            if (permissions.Any(p => !_store.Permissions.Any(x => x.PermissionId == p.PermissionId)))
            {
                throw new BffException(HttpStatusCode.BadRequest, "権限の指定が正しくありません。");
            }
            var name = body.RoleName?.Trim();
            if (string.IsNullOrEmpty(name))
            {
                return new RoleSettingsSaveRestOutDto { IsSuccess = false, UserMessage = "ロール名を入力してください。" };
            }
            if (TenantRoles(request).Any(r => r != role && r.Name == name))
            {
                return new RoleSettingsSaveRestOutDto { IsSuccess = false, UserMessage = $"ロール名「{name}」は既に登録されています。" };
            }
            role.Name = name;
            var allocated = new HashSet<string>(role.PermissionIds);
            allocated.UnionWith(permissions.Where(p => p.IsAllocation).Select(p => p.PermissionId));
            allocated.ExceptWith(permissions.Where(p => !p.IsAllocation).Select(p => p.PermissionId));
            role.PermissionIds = _store.Permissions.Select(p => p.PermissionId).Where(allocated.Contains).ToList();
            return new RoleSettingsSaveRestOutDto { IsSuccess = true };
        }

        private IEnumerable<Role> TenantRoles(BffRequest request)
        {
            return _store.Roles.Where(r => r.TenantId == request.Account.TenantId);
        }

        /// <summary>The path's {roleId}, a role of the account's tenant; else 404.</summary>
        private Role TenantRole(BffRequest request)
        {
            var roleId = PathGuid(request, "roleId");
            return TenantRoles(request).SingleOrDefault(r => r.Id == roleId)
                ?? throw new BffException(HttpStatusCode.NotFound, "ロールが見つかりません。");
        }
    }
}
