using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// ブロック一括登録(半自動) 患者取得 入力
    /// </summary>
    public class PlanRegisterBlockSemiAutoRestInDto
    {
        /// <summary> 領域セットQRのデータ </summary>
        [JsonProperty("fromQr")]
        public string FromQr { get; set; }

        /// <summary> QRのスキャン日時(更新日付はログインアカウントの施設の現在日時を採用するため、実機の時刻は見ない) </summary>
        [JsonProperty("fromQrScanJst")]
        public DateTimeOffset FromQrScanJst { get; set; }

        /// <summary> 処方日数 </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary> 投薬間隔 </summary>
        [JsonProperty("intervalDay")]
        public int IntervalDay { get; set; }
    }

    /// <summary>
    /// ブロック一括登録(半自動) 患者取得 出力
    /// </summary>
    public class PlanRegisterBlockSemiAutoRestOutDto : SuccessFlagBaseRestOutDto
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
    }
}
