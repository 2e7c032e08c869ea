using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 受診者ごとの処方_施設全体の患者コード一括印刷用 出力
    /// </summary>
    public class PlanByResidentPrintPatientCodesRestOutDto
    {
        /// <summary> 印刷する項目一覧 </summary>
        [JsonProperty("items")]
        public PlanByResidentPrintPatientCodesRestOutItem[] Items { get; set; }
    }

    /// <summary>
    /// One printed row. The pharmacyId and machineCode keys match the input item's keys, so a
    /// client can pair each result with its request and add PatientCode to it. The pharmacy here is
    /// the ROWGUID, not a row number.
    /// </summary>
    public class PlanByResidentPrintPatientCodesRestOutItem
    {
        /// <summary> 薬局のROWGUID </summary>
        [JsonProperty("pharmacyId")]
        public Guid PharmacyId { get; set; }

        /// <summary> 装置コード </summary>
        [JsonProperty("machineCode")]
        public string MachineCode { get; set; }

        /// <summary> 患者コード </summary>
        [JsonProperty("patientCode")]
        public string PatientCode { get; set; }
    }
}
