// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The data of the screens the main window opens (daily plan, pharmacy master, settings,
// diagnostics, management): loaded from seed.json with the rest of the store, changed by the routes.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        public List<Pharmacy> Pharmacies { get; set; } = new List<Pharmacy>();

        /// <summary>The taking points (服用時点) of each facility, each belonging to a pharmacy.</summary>
        public List<TakingPoint> TakingPoints { get; set; } = new List<TakingPoint>();

        /// <summary>The dosing plans: one resident, one taking point, one day; a result once it is done.</summary>
        public List<Dosing> Dosings { get; set; } = new List<Dosing>();

        /// <summary>The notify settings of each facility (a facility without one gets empty settings).</summary>
        public List<NotifySettingsLoadRestOutDto> NotifySettings { get; set; } = new List<NotifySettingsLoadRestOutDto>();

        /// <summary>The test mails the settings screen asked for (the stand-in sends no mail; it keeps them).</summary>
        public List<SentMail> SentMails { get; set; } = new List<SentMail>();

        /// <summary>The client logs and diagnostics messages sent to the server.</summary>
        public List<ClientLog> ClientLogs { get; set; } = new List<ClientLog>();

        public List<DiagnosticsMessage> DiagnosticsMessages { get; set; } = new List<DiagnosticsMessage>();

        /// <summary>The mobile device parameters a facility has until it saves its own.</summary>
        public MobileFacilityParameterSettingsRestOutDto MobileParameterDefault { get; set; }

        public List<FacilityMobileParameter> MobileParameters { get; set; } = new List<FacilityMobileParameter>();

        /// <summary>The mobile permissions, by category, with whether a facility allows each by default.</summary>
        public List<MobilePermissionCategory> MobilePermissionCategories { get; set; } = new List<MobilePermissionCategory>();

        public List<FacilityMobilePermissions> MobileFacilityPermissions { get; set; } = new List<FacilityMobilePermissions>();

        public List<FacilityMobileMode> MobileFacilityModes { get; set; } = new List<FacilityMobileMode>();

        public List<MobileDevice> MobileDevices { get; set; } = new List<MobileDevice>();

        public Pharmacy FindPharmacy(Guid pharmacyId)
        {
            return Pharmacies.SingleOrDefault(p => p.PharmacyId == pharmacyId && p.IsAlive);
        }

        /// <summary>A deep copy through JSON, so a stored default is never changed through its copy.</summary>
        public static T Copy<T>(T value)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }
    }

    internal sealed class Pharmacy
    {
        public long RowNo { get; set; }

        public Guid PharmacyId { get; set; }

        public Guid TenantId { get; set; }

        public string PharmacyCode { get; set; }

        public string PharmacyName { get; set; }

        public DateTime UpdateAt { get; set; }

        /// <summary>False once removed; a removed pharmacy is no longer listed or found.</summary>
        public bool IsAlive { get; set; } = true;

        public bool ProofitLink { get; set; }

        public int Order { get; set; }

        public bool Virtual { get; set; }

        public List<PackagingMachine> Machines { get; set; } = new List<PackagingMachine>();
    }

    internal sealed class PackagingMachine
    {
        public long RowNo { get; set; }

        public Guid MachineId { get; set; }

        public string MachineCode { get; set; }

        public string Remarks { get; set; }

        /// <summary>A locked machine is in use and can't be removed.</summary>
        public bool Lock { get; set; }

        public Guid? ProofitMachineId { get; set; }
    }

    internal sealed partial class TakingPoint
    {
        public long RowNo { get; set; }

        public Guid TakingPointId { get; set; }

        public Guid FacilityId { get; set; }

        public Guid PharmacyId { get; set; }

        public string Name { get; set; }

        public Velnelin.Fukuyakkun.DataModels.DosingTimeSettingKind TimeSettingKind { get; set; }

        public int SortOrder { get; set; }

        public int BarColor { get; set; }

        public bool IsVisible { get; set; } = true;
    }

    internal sealed partial class Dosing
    {
        public long RowNo { get; set; }

        public Guid DosingId { get; set; }

        public Guid FacilityId { get; set; }

        public Guid ResidentId { get; set; }

        public Guid PharmacyId { get; set; }

        public Guid TakingPointId { get; set; }

        public DateTime PlanDate { get; set; }

        public string PlanMemo { get; set; }

        /// <summary>What was read when the plan was done; null while it is not.</summary>
        public DosingResult Result { get; set; }
    }

    internal sealed class DosingResult
    {
        public DateTime ResultDateTime { get; set; }

        public Guid? StaffId { get; set; }

        /// <summary>The resident whose medication QR was read (another than the plan's on a mistake).</summary>
        public Guid? MedicationResidentId { get; set; }

        public string ResidentQr { get; set; }

        public string StaffQr { get; set; }

        public string MedicationQr { get; set; }

        public string Mode { get; set; }
    }

    internal sealed class SentMail
    {
        public DateTime SendDateTime { get; set; }

        public Guid FacilityId { get; set; }

        public string MailAddress { get; set; }

        public string Subject { get; set; }
    }

    internal sealed class ClientLog
    {
        public DateTime ReceiveDateTime { get; set; }

        public Guid AccountId { get; set; }

        public DateTimeOffset SendJst { get; set; }

        public string FileName { get; set; }

        public string Text { get; set; }
    }

    internal sealed class DiagnosticsMessage
    {
        public DateTime ReceiveDateTime { get; set; }

        public Guid AccountId { get; set; }

        public string Category { get; set; }

        public string SubCategory { get; set; }

        public string Message { get; set; }
    }

    internal sealed class FacilityMobileParameter
    {
        public Guid FacilityId { get; set; }

        public MobileFacilityParameterSettingsRestOutDto Settings { get; set; }
    }

    internal sealed class MobilePermissionCategory
    {
        public string Name { get; set; }

        public List<MobilePermission> Permissions { get; set; } = new List<MobilePermission>();
    }

    internal sealed class MobilePermission
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool DefaultAllow { get; set; }
    }

    internal sealed class FacilityMobilePermissions
    {
        public Guid FacilityId { get; set; }

        public List<Guid> AllowPermissionIds { get; set; } = new List<Guid>();
    }

    internal sealed class FacilityMobileMode
    {
        public Guid FacilityId { get; set; }

        public NextMobileAuthMode Auth { get; set; }

        public NextMobileCheckMode Check { get; set; }
    }

    internal sealed class MobileDevice
    {
        public Guid DeviceId { get; set; }

        public Guid FacilityId { get; set; }

        public string Name { get; set; }

        public DateTimeOffset CreateJst { get; set; }

        public DateTimeOffset UpdateJst { get; set; }

        public DateTimeOffset? AllowJst { get; set; }
    }
}
