// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The server's data, held in memory: loaded at start from seed.json, changed by the routes, lost
// when the stand-in stops. Routes compute their answers from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PrescribeCommon.Models;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        /// <summary>How long an issued sign-in token stays valid.</summary>
        public static readonly TimeSpan TokenLifetime = TimeSpan.FromHours(12);

        private static readonly JsonSerializerSettings SeedSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            MissingMemberHandling = MissingMemberHandling.Error,
        };

        /// <summary>The jti of every token issued since the stand-in started.</summary>
        private readonly HashSet<Guid> _issuedTokenIds = new HashSet<Guid>();

        public List<Tenant> Tenants { get; set; } = new List<Tenant>();

        public List<Area> Areas { get; set; } = new List<Area>();

        public List<Facility> Facilities { get; set; } = new List<Facility>();

        public List<Staff> Staffs { get; set; } = new List<Staff>();

        public List<Resident> Residents { get; set; } = new List<Resident>();

        public List<Account> Accounts { get; set; } = new List<Account>();

        /// <summary>The secret the information messages hand to the support center link.</summary>
        public string SupportSecret { get; set; }

        public List<InformationMessage> InformationMessages { get; set; } = new List<InformationMessage>();

        public static Store Load(string seedPath)
        {
            return JsonConvert.DeserializeObject<Store>(File.ReadAllText(seedPath), SeedSettings);
        }

        /// <summary>Issues a sign-in token carrying the claims and remembers its jti.</summary>
        public string IssueToken(Common.FkV1JwtDto claims)
        {
            var now = DateTime.UtcNow;
            _issuedTokenIds.Add(claims.Jti);
            return StandInJwt.Create(claims, now, now + TokenLifetime);
        }

        /// <summary>The claims of a token this stand-in issued and that has not expired; else null.</summary>
        public Common.FkV1JwtDto ReadToken(string token)
        {
            var claims = StandInJwt.Read(token, DateTime.UtcNow);
            return claims != null && _issuedTokenIds.Contains(claims.Jti) ? claims : null;
        }

        /// <summary>A random value for a token's at_hash claim.</summary>
        public static string NewTokenHash()
        {
            var bytes = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public Area FindArea(int areaCode)
        {
            return Areas.SingleOrDefault(a => a.AreaCode == areaCode);
        }

        public Facility FindFacility(Guid facilityId)
        {
            return Facilities.SingleOrDefault(f => f.FacilityId == facilityId);
        }
    }

    internal sealed class Tenant
    {
        public Guid TenantId { get; set; }

        /// <summary>The tenant login id typed at sign-in.</summary>
        public string TenantLoginId { get; set; }

        public string TenantName { get; set; }

        /// <summary>Whether an account of the tenant may be given more than one role.</summary>
        public bool EnableManyRole { get; set; }

        /// <summary>Whether a staff member of the tenant may be given a login account of its own.</summary>
        public bool EnabledStaffAccountFuture { get; set; }
    }

    internal sealed class Area
    {
        public int AreaCode { get; set; }

        public string AreaName { get; set; }
    }

    internal sealed partial class Facility
    {
        public Guid FacilityId { get; set; }

        public Guid TenantId { get; set; }

        public int AreaCode { get; set; }

        public int FacilityCode { get; set; }

        public string FacilityName { get; set; }

        public JahisOptionKind JahisOption { get; set; }

        public bool DataMartOption { get; set; }

        public string FdsUrl { get; set; }

        public bool DosingCheckIgnoreNotPlan { get; set; }

        public CareNoteOptionKind CareNoteOption { get; set; }

        /// <summary>Whether a packing machine may print several codes for one taking point (分包機ID等情報複数サポート).</summary>
        public bool ManyCodeAllocationSupport { get; set; }
    }

    internal sealed partial class Staff
    {
        public long RowNo { get; set; }

        /// <summary>False once removed: no longer listed, still named by its plans and results.</summary>
        public bool IsAlive { get; set; } = true;

        public Guid StaffId { get; set; }

        public Guid FacilityId { get; set; }

        public string LocalId { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string LastNamePhonetic { get; set; }

        public string FirstNamePhonetic { get; set; }

        /// <summary>The secret (暗証番号) the staff enters to confirm or approve results without a staff account.</summary>
        public string ConfirmSecret { get; set; }

        /// <summary>Whether the staff may confirm results and take a confirmation back; IsApproval, approve them.</summary>
        public bool IsConfirm { get; set; }

        public bool IsApproval { get; set; }
    }

    internal sealed partial class Resident
    {
        public long RowNo { get; set; }

        /// <summary>False once removed: no longer listed, still named by its plans and results.</summary>
        public bool IsAlive { get; set; } = true;

        public Guid ResidentId { get; set; }

        public Guid FacilityId { get; set; }

        public string LocalId { get; set; }

        public string Room { get; set; }

        public DateTime? Birthday { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string LastNamePhonetic { get; set; }

        public string FirstNamePhonetic { get; set; }
    }

    internal sealed class Account
    {
        public Guid AccountId { get; set; }

        public Guid TenantId { get; set; }

        public string LoginId { get; set; }

        public string Secret { get; set; }

        public string Alias { get; set; }

        public Guid? StaffId { get; set; }

        public Guid? PharmacyId { get; set; }

        /// <summary>The permission ids (Velnelin.Fukuyakkun.V1.Shared.Roles.PermissionIds) granted.</summary>
        public List<string> PermissionIds { get; set; } = new List<string>();

        /// <summary>The menus and views shown to the account.</summary>
        public PermissionListRestItem PermissionList { get; set; }

        public List<Guid> ApprovedFacilityIds { get; set; } = new List<Guid>();

        /// <summary>The roles (Store.Roles) given to the account.</summary>
        public List<Guid> RoleIds { get; set; } = new List<Guid>();

        /// <summary>True while sign-in is locked; the login is refused until it is unlocked.</summary>
        public bool AuthFailedLocked { get; set; }

        public OemRestItem Oem { get; set; }

        /// <summary>When the account agreed to the service terms; null until it has.</summary>
        public DateTime? ServiceAgreementDoneDateTime { get; set; }
    }

    internal sealed class InformationMessage
    {
        public DateTime RegisterDate { get; set; }

        public string Subject { get; set; }

        public string Text { get; set; }

        public string Link { get; set; }
    }
}
