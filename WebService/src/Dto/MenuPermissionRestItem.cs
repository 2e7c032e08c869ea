using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>メニュー表示権限のインスタンス</summary>
    public class MenuPermissionRestItem
    {
        /// <summary>日別服薬指導書の表示権限</summary>
        [JsonProperty("dailyResult")]
        public bool DailyPlan { get; set; }

        /// <summary>入居者の表示権限</summary>
        [JsonProperty("planByResident")]
        public bool PlanByResident { get; set; }

        /// <summary>服用結果一覧の表示権限</summary>
        [JsonProperty("dosingResult")]
        public bool DosingResult { get; set; }

        /// <summary>服薬ポイント一覧の表示権限</summary>
        [JsonProperty("takingPointMaster")]
        public bool TakingPointMaster { get; set; }

        /// <summary>入居者一覧の表示権限</summary>
        [JsonProperty("residentMaster")]
        public bool ResidentMaster { get; set; }

        /// <summary>従業員一覧の表示権限</summary>
        [JsonProperty("staffMaster")]
        public bool StaffMaster { get; set; }

        /// <summary>薬局一覧の表示権限</summary>
        [JsonProperty("pharmacyMaster")]
        public bool PharmacyMaster { get; set; }

        /// <summary>お知らせの表示権限</summary>
        [JsonProperty("message")]
        public bool Message { get; set; }

        /// <summary>データマート一覧の表示権限</summary>
        [JsonProperty("dataMart")]
        public bool DataMart { get; set; }

        /// <summary>個人設定の表示権限</summary>
        [JsonProperty("settings")]
        public bool Settings { get; set; }

        /// <summary>サマリーの表示権限</summary>
        [JsonProperty("summary")]
        public bool Summary { get; set; }

        /// <summary>運用管理の表示権限</summary>
        [JsonProperty("management")]
        public bool Management { get; set; }

        /// <summary>印刷の表示権限</summary>
        [JsonProperty("print")]
        public bool Print { get; set; }

        /// <summary>診断モードの表示権限</summary>
        [JsonProperty("diagnostics")]
        public bool Diagnostics { get; set; }
    }
}
