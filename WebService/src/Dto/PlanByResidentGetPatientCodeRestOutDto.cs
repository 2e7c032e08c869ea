using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 受診者ごとの処方_患者コード取得 出力
    /// </summary>
    public class PlanByResidentGetPatientCodeRestOutDto
    {
        /// <summary> 患者コード一覧 </summary>
        [JsonProperty("patientCodes")]
        public PlanByResidentPatientCodeRestItem[] PatientCodes { get; set; }
    }

    /// <summary>
    /// One patient code row, keyed by the pharmacy row number and the machine code. The codes are
    /// held as strings, so any leading zeros or letters pass through JSON unchanged. This row
    /// identifies the pharmacy by its row number, while the print DTOs use the pharmacy's ROWGUID.
    /// </summary>
    public class PlanByResidentPatientCodeRestItem
    {
        /// <summary> 薬局の連番 </summary>
        [JsonProperty("pharmacyRowNo")]
        public long PharmacyRowNo { get; set; }

        /// <summary> 薬局コード </summary>
        [JsonProperty("pharmacyCode")]
        public string PharmacyCode { get; set; }

        /// <summary> 装置コード </summary>
        [JsonProperty("machineCode")]
        public string MachineCode { get; set; }

        /// <summary> 患者コード </summary>
        [JsonProperty("patientCode")]
        public string PatientCode { get; set; }
    }
}
