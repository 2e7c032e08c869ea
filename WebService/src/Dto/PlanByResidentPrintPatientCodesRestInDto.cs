using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 受診者ごとの処方_施設全体の患者コード一括印刷用 入力
    /// </summary>
    public class PlanByResidentPrintPatientCodesRestInDto
    {
        /// <summary> 印刷したい項目一覧 </summary>
        [JsonProperty("items")]
        public PlanByResidentPrintPatientCodesRestInItem[] Items { get; set; }
    }

    /// <summary>
    /// 印刷したい項目 項目1つ
    /// </summary>
    public class PlanByResidentPrintPatientCodesRestInItem
    {
        /// <summary> 薬局のROWGUID </summary>
        [JsonProperty("pharmacyId")]
        public Guid PharmacyId { get; set; }

        /// <summary> 装置コード </summary>
        [JsonProperty("machineCode")]
        public string MachineCode { get; set; }
    }
}
