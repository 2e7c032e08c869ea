using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// QRコードで処方登録(日付ごと) その日だけ処方登録 入力
    /// </summary>
    public class PlanRegisterSingleQrRestInDto
    {
        /// <summary> QRの読み取り結果 </summary>
        [JsonProperty("qr")]
        public string Qr { get; set; }

        /// <summary> QRのスキャン日時(更新日付はログインアカウントの施設の現在日時を採用するため、実機の時刻は見ない) </summary>
        [JsonProperty("qrScanJst")]
        public DateTimeOffset QrScanJst { get; set; }
    }

    /// <summary>
    /// QRコードで処方登録(日付ごと) その日だけ処方登録 出力
    /// </summary>
    public class PlanRegisterSingleQrRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary> 処方が登録された時、その患者の連番 </summary>
        [JsonProperty("residentRowNo")]
        public long ResidentRowNo { get; set; }

        /// <summary> 処方が登録された時、その患者名 </summary>
        [JsonProperty("residentName")]
        public string ResidentName { get; set; }

        /// <summary> 処方が登録された時、その服用タイミングの連番 </summary>
        [JsonProperty("takeTimingRowNo")]
        public long TakeTimingRowNo { get; set; }

        /// <summary> 処方が登録された時、その服用タイミング名 </summary>
        [JsonProperty("takeTimingName")]
        public string TakeTimingName { get; set; }

        /// <summary> 表示変更するチェックボックスは表示する </summary>
        [JsonProperty("visibleChange")]
        public bool VisibleChange { get; set; }

        /// <summary> 処方日付 </summary>
        [JsonProperty("planDate")]
        public DateTime? PlanDate { get; set; }
    }
}
