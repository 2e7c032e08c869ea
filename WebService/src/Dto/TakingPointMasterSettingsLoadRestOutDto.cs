using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点マスタ設定データ取得 REST Out DTO
    /// </summary>
    public class TakingPointMasterSettingsLoadRestOutDto
    {
        /// <summary>
        /// 複数コード割当サポート
        /// </summary>
        [JsonProperty("manyCodeAllocationSupport")]
        public bool ManyCodeAllocationSupport { get; set; }

        /// <summary>
        /// 服用時点マスタ情報
        /// </summary>
        [JsonProperty("masters")]
        public TakingPointMasterSettingsItem[] Masters { get; set; } = System.Array.Empty<TakingPointMasterSettingsItem>();

        /// <summary>
        /// 服用時点権限情報
        /// </summary>
        [JsonProperty("permission")]
        public TakingPointMasterPermissionItem Permission { get; set; } = new TakingPointMasterPermissionItem();

        /// <summary>
        /// 服用時点マスタ情報
        /// </summary>
        public class TakingPointMasterSettingsItem
        {
            /// <summary>
            /// 行番号
            /// </summary>
            [JsonProperty("row")]
            public long Row { get; set; }

            /// <summary>
            /// 情報ID
            /// </summary>
            [JsonProperty("id")]
            public System.Guid Id { get; set; }

            /// <summary>
            /// 施設ID
            /// </summary>
            [JsonProperty("facilityId")]
            public System.Guid FacilityId { get; set; }

            /// <summary>
            /// 薬局ID
            /// </summary>
            [JsonProperty("pharmacyId")]
            public System.Guid PharmacyId { get; set; }

            /// <summary>
            /// 薬局コード
            /// </summary>
            [JsonProperty("pharmacyCode")]
            public string PharmacyCode { get; set; }

            /// <summary>
            /// 薬局名称
            /// </summary>
            [JsonProperty("pharmacyName")]
            public string PharmacyName { get; set; }

            /// <summary>
            /// 名称
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// 時間指定
            /// </summary>
            [JsonProperty("kind")]
            public bool IsTimeSet { get; set; }

            /// <summary>
            /// 時間から
            /// </summary>
            [JsonProperty("from")]
            public System.TimeSpan? From { get; set; }

            /// <summary>
            /// 時間まで
            /// </summary>
            [JsonProperty("to")]
            public System.TimeSpan? To { get; set; }

            /// <summary>
            /// 間隔
            /// </summary>
            [JsonProperty("interval")]
            public int? Interval { get; set; }

            /// <summary>
            /// 服用時点順
            /// </summary>
            [JsonProperty("order")]
            public int Order { get; set; }

            /// <summary>
            /// バーの表示色
            /// </summary>
            [JsonProperty("color")]
            public int Color { get; set; }

            /// <summary>
            /// 画面表示
            /// </summary>
            [JsonProperty("visible")]
            public bool Visible { get; set; }

            /// <summary>
            /// コードの割り当て状況
            /// </summary>
            [JsonProperty("codeSummary")]
            public string CodeSummary { get; set; }

            /// <summary>
            /// 監査機割り当て数
            /// </summary>
            [JsonProperty("machineCount")]
            public int MachineCount { get; set; }

            /// <summary>
            /// コード＋監査機割り当て数
            /// </summary>
            [JsonProperty("codeMachineCount")]
            public int CodeMachineCount { get; set; }

            /// <summary>
            /// 服用時点サブグループ識別子
            /// </summary>
            [JsonProperty("subTimingGroupId")]
            public System.Guid? SubTimingGroupId { get; set; }

            /// <summary>
            /// 服情報用服用時点マスタへの紐付け
            /// 必須項目になる可能性があるので、その場合に必要。
            /// </summary>
            [JsonProperty("timingId")]
            public System.Guid? TimingId { get; set; }

            /// <summary>
            /// 服情報用服用時点マスタへの紐付け時、マスタ名称
            /// </summary>
            [JsonProperty("timingName")]
            public string TimingName { get; set; }
        }

        /// <summary>
        /// 服用時点権限情報
        /// </summary>
        public class TakingPointMasterPermissionItem
        {
            /// <summary>
            /// CSVインポート
            /// </summary>
            [JsonProperty("import")]
            public bool Import { get; set; }

            /// <summary>
            /// CSVエクスポート
            /// </summary>
            [JsonProperty("export")]
            public bool Export { get; set; }

            /// <summary>
            /// プルーフィット取込
            /// </summary>
            [JsonProperty("proofit")]
            public bool Proofit { get; set; }

            /// <summary>
            /// 服用時点マスタ情報の新規登録
            /// </summary>
            [JsonProperty("registered")]
            public bool Registered { get; set; }

            /// <summary>
            /// 服用時点マスタ情報の修正
            /// </summary>
            [JsonProperty("modified")]
            public bool Modified { get; set; }

            /// <summary>
            /// 服用時点マスタ情報の削除登録
            /// </summary>
            [JsonProperty("remove")]
            public bool Remove { get; set; }

            /// <summary>
            /// 全施設共通＋施設独自 に対して、施設別割当残予定数設定に関する権限
            /// </summary>
            [JsonProperty("group")]
            public bool Group { get; set; }

            /// <summary>
            /// 全施設共通の読み込みが可能なアカウントかどうか
            /// </summary>
            [JsonProperty("group1Read")]
            public bool Group1Read { get; set; }

            /// <summary>
            /// 施設共通の読み込みが可能なアカウントかどうか
            /// </summary>
            [JsonProperty("group2Read")]
            public bool Group2Read { get; set; }
        }
    }
}
