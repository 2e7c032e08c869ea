// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The data of the plan screen (服薬予定) beside the plans themselves, loaded from seed.json with the
// rest of the store: hospital stays, auto batch settings, patient codes and the log of block
// registrations.
using System;
using System.Collections.Generic;

namespace BffServer
{
    internal sealed partial class Store
    {
        /// <summary>The hospital stays of residents (one at most per resident).</summary>
        public List<HospitalStay> HospitalStays { get; set; } = new List<HospitalStay>();

        /// <summary>The auto batch settings (自動一括登録) of a resident and taking point.</summary>
        public List<AutoBatchSetting> AutoBatchSettings { get; set; } = new List<AutoBatchSetting>();

        /// <summary>The codes a pharmacy's packing machine knows a resident by (利用者コード).</summary>
        public List<PatientCode> PatientCodes { get; set; } = new List<PatientCode>();

        /// <summary>The log of plans registered over a period (予定登録履歴).</summary>
        public List<PlanRegisterHistory> PlanRegisterHistories { get; set; } = new List<PlanRegisterHistory>();
    }

    internal sealed partial class Facility
    {
        /// <summary>Whether the facility keeps hospital stays: the plan screen shows its hospitalization column.</summary>
        public bool EnabledHospitalization { get; set; }
    }

    internal sealed class HospitalStay
    {
        public Guid ResidentId { get; set; }

        public DateTime In { get; set; }

        /// <summary>The day of discharge; null while the stay is open.</summary>
        public DateTime? Out { get; set; }
    }

    internal sealed class AutoBatchSetting
    {
        public Guid SettingsId { get; set; }

        public Guid FacilityId { get; set; }

        public Guid ResidentId { get; set; }

        public Guid TakingPointId { get; set; }

        public WebService.Rest.Dto.PlanAutoBatchCondition Condition { get; set; }

        public string Memo { get; set; }

        /// <summary>The plans the setting registered (removed with it when asked).</summary>
        public List<Guid> DosingIds { get; set; } = new List<Guid>();
    }

    internal sealed class PatientCode
    {
        public long RowNo { get; set; }

        public Guid ResidentId { get; set; }

        public Guid PharmacyId { get; set; }

        public string MachineCode { get; set; }

        public string Code { get; set; }
    }

    internal sealed class PlanRegisterHistory
    {
        public long LogRowNo { get; set; }

        public Guid FacilityId { get; set; }

        public Guid ResidentId { get; set; }

        public Guid TakingPointId { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public int IntervalDay { get; set; }

        public DateTime RegisterDate { get; set; }

        /// <summary>True when the plans came from the medication QR of a prescription (処方登録).</summary>
        public bool RegisterKind { get; set; }

        public string RegisterAccountLoginId { get; set; }
    }
}
