using WebService.Rest.Dto.Shared;
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 受診者ごとの処方_画面初期化用 出力
    /// </summary>
    public class PlanByResidentInitializeRestOutDto
    {
        /// <summary> 成功かどうか </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary> ユーザーに見せるためのメッセージ </summary>
        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }

        /// <summary> 受診者一覧(自施設のデータ) </summary>
        [JsonProperty("residents")]
        public ResidentRestItem[] Residents { get; set; }

        /// <summary> 検索条件選択肢のソースになる入院患者一覧 </summary>
        [JsonProperty("hospitalizationResidents")]
        public Hospitalization[] HospitalizationResidents { get; set; }

        /// <summary> 服用タイミング情報一覧 </summary>
        [JsonProperty("takeTimings")]
        public PlanTakeTimingRestItem[] TakeTimings { get; set; }

        /// <summary> 処方の編集できそうな項目 </summary>
        [JsonProperty("canEditPlanGrid")]
        public bool CanEditPlanGrid { get; set; }

        /// <summary>
        /// Sent under the JSON key "canProofit". The attribute fixes this key, so the C# property
        /// can be renamed but the key cannot change without updating every client that reads it.
        /// Like every flag on this DTO, it is a plain bool that stays false unless the server sets
        /// it, so a permission the server code forgets to fill in is sent as denied, not granted.
        /// CanHistory is marked Obsolete but is still serialized, so clients that read "canHistory"
        /// keep receiving it until the property is removed. PlanStatusSubView is created in its
        /// initializer, so its four flags are sent as false rather than as a null object.
        /// Residents, HospitalizationResidents and TakeTimings have no initializer, so they are
        /// null until assigned and serialize as null, not as empty arrays. In each Hospitalization
        /// row a null Out means no end time is set.
        /// </summary>
        [JsonProperty("canProofit")]
        public bool CanProofit { get; set; }

        /// <summary> 処方メモへの書き込み </summary>
        [JsonProperty("canWriteMemo")]
        public bool CanWriteMemo { get; set; }

        /// <summary> 処方を保存できそうな項目 </summary>
        [JsonProperty("canPlanSave")]
        public bool CanPlanSave { get; set; }

        /// <summary> 処方ブロック変更できそうなもの </summary>
        [JsonProperty("canBlockPlan")]
        public bool CanBlockPlan { get; set; }

        /// <summary> 一週間QRサマリー出力 </summary>
        [JsonProperty("canWeekQrPrint")]
        public bool CanWeekQrPrint { get; set; }

        /// <summary> 表示中の処方データQRサマリー出力 </summary>
        [JsonProperty("canQrPrint")]
        public bool CanQrPrint { get; set; }

        /// <summary> サブ画面「処方履歴」が表示できそうな権限 ※廃止予定 </summary>
        [Obsolete("廃止予定")]
        [JsonProperty("canHistory")]
        public bool CanHistory { get; set; }

        /// <summary> 自動一括登録文字列のリンク </summary>
        [JsonProperty("canAutoBatch")]
        public bool CanAutoBatch { get; set; }

        /// <summary> 標準ボタンを常に表示する </summary>
        [JsonProperty("canJahisStandard")]
        public bool CanJahisStandard { get; set; }

        /// <summary> 登録済ボタンを表示する </summary>
        [JsonProperty("canJahisLiteRegistered")]
        public bool CanJahisLiteRegistered { get; set; }

        /// <summary> 過去履歴データボタンを表示する </summary>
        [JsonProperty("canJahisLiteHistory")]
        public bool CanJahisLiteHistory { get; set; }

        /// <summary> 施設毎処方 </summary>
        [JsonProperty("canShowPlanHistorySubView")]
        public bool CanShowPlanHistorySubView { get; set; }

        /// <summary> プルダウンの「しばらく外出します」を使用する </summary>
        [JsonProperty("enabledHospitalization")]
        public bool EnabledHospitalization { get; set; }

        /// <summary> しばらく外出更新ボタン </summary>
        [JsonProperty("canHospitalizationButton")]
        public bool CanHospitalizationButton { get; set; }

        /// <summary> サブ画面「過去の調剤」の権限 </summary>
        [JsonProperty("planStatusSubView")]
        public PlanStatusSubViewPermission PlanStatusSubView { get; set; } = new PlanStatusSubViewPermission();

        /// <summary>
        /// サブ画面「過去の調剤」権限情報
        /// </summary>
        public class PlanStatusSubViewPermission
        {
            /// <summary> 履歴が見れそうな権限 </summary>
            [JsonProperty("canSubViewHistoryRead")]
            public bool CanSubViewHistoryRead { get; set; }

            /// <summary> 施設ごとの処方履歴が見れそうな権限 </summary>
            [JsonProperty("canSubViewPlanFacilityRead")]
            public bool CanSubViewPlanFacilityRead { get; set; }

            /// <summary> 履歴CSV出力できそうな権限 </summary>
            [JsonProperty("canSubViewHistoryCsvOutput")]
            public bool CanSubViewHistoryCsvOutput { get; set; }

            /// <summary> 施設ごとの処方履歴CSV出力 </summary>
            [JsonProperty("canSubViewPlanFacilityCsvOutput")]
            public bool CanSubViewPlanFacilityCsvOutput { get; set; }
        }

        /// <summary>
        /// 検索条件選択肢のソースになる入院患者 の1行
        /// </summary>
        public class Hospitalization
        {
            /// <summary> 患者ID </summary>
            [JsonProperty("residentId")]
            public Guid ResidentId { get; set; }

            /// <summary> 入院開始日時 </summary>
            [JsonProperty("in")]
            public DateTimeOffset In { get; set; }

            /// <summary> 入院終了日時 </summary>
            [JsonProperty("out")]
            public DateTimeOffset? Out { get; set; }
        }
    }
}
