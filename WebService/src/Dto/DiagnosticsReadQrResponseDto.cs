using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>診断モードのQR読取処理REST戻り値</summary>
    public class DiagnosticsReadQrResponseDto
    {
        #region プロパティ

        /// <summary>ドーシングの行番号</summary>
        [JsonProperty("dosing_row_no")]
        public long DosingRowNo { get; set; }

        /// <summary>呼び出されたドーシングIDの文字列</summary>
        [JsonProperty("dosing_id")]
        public Guid DosingId { get; set; }

        /// <summary>入居者名</summary>
        [JsonProperty("plan_resident_full_name")]
        public string PlanResidentFullName { get; set; }

        /// <summary>当該記録推奨者名</summary>
        [JsonProperty("medication_resident_full_name")]
        public string MedicationResidentFullName { get; set; }

        /// <summary>入居者QR解析文字列</summary>
        [JsonProperty("resident_qr")]
        public string ResidentQr { get; set; }

        /// <summary>従業員QR解析文字列</summary>
        [JsonProperty("staff_qr")]
        public string StaffQr { get; set; }

        /// <summary>当該記録QR解析文字列</summary>
        [JsonProperty("medication_qr")]
        public string MedicationQr { get; set; }

        /// <summary>読取モード表示文字列</summary>
        [JsonProperty("mode_display")]
        public string ModeDisplay { get; set; }

        #endregion
    }
}
