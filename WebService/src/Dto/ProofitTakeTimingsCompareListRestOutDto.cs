namespace WebService.Rest.Dto
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// 服薬時間帯区分：薬Pro比較一覧取得処理の出力DTO
    /// </summary>
    public class ProofitTakeTimingsCompareListRestOutDto
    {
        /// <summary>
        /// 成否フラグ
        /// </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// ユーザーメッセージ
        /// </summary>
        [JsonProperty("userMessage")]
        public string UserMessage { get; set; } = string.Empty;

        /// <summary>
        /// 受信データID
        /// </summary>
        [JsonProperty("receiveId")]
        public Guid? ReceiveId { get; set; }

        /// <summary>
        /// 薬Pro機ID
        /// </summary>
        [JsonProperty("proofitMachineId")]
        public Guid? ProofitMachineId { get; set; }

        /// <summary>
        /// 薬局識別コード
        /// </summary>
        [JsonProperty("proofitIdentCode")]
        public string ProofitIdentCode { get; set; } = string.Empty;

        /// <summary>
        /// 薬局コード
        /// </summary>
        [JsonProperty("proofitPharmacyCode")]
        public string ProofitPharmacyCode { get; set; } = string.Empty;

        /// <summary>
        /// 薬局ID
        /// </summary>
        [JsonProperty("pharmacyId")]
        public Guid? PharmacyId { get; set; }

        /// <summary>
        /// 自動分包機行番号
        /// </summary>
        [JsonProperty("packingMachineRowNo")]
        public long? PackingMachineRowNo { get; set; }

        /// <summary>
        /// 自動分包機ID
        /// </summary>
        [JsonProperty("packingMachineId")]
        public Guid? PackingMachineId { get; set; }

        /// <summary>
        /// 突合対象が空かどうか
        /// </summary>
        [JsonProperty("emptyMargeItems")]
        public bool EmptyMargeItems { get; set; }

        /// <summary>
        /// 【権限】行参照
        /// </summary>
        [JsonProperty("canRead")]
        public bool CanRead { get; set; }

        /// <summary>
        /// 【権限】突合
        /// </summary>
        [JsonProperty("canMarge")]
        public bool CanMarge { get; set; }

        /// <summary>
        /// 【権限】完了
        /// </summary>
        [JsonProperty("canComplete")]
        public bool CanComplete { get; set; }

        /// <summary>
        /// 【権限】診断アイコン
        /// </summary>
        [JsonProperty("canDiagnostics")]
        public bool CanDiagnostics { get; set; }

        /// <summary>
        /// 服薬時間帯：比較リスト
        /// </summary>
        [JsonProperty("compareItems")]
        public ProofitTakeTimingsCompareListRestItem[] CompareItems { get; set; } = Array.Empty<ProofitTakeTimingsCompareListRestItem>();

        /// <summary>
        /// 服薬時間帯：薬Pro比較リストアイテム
        /// </summary>
        public class ProofitTakeTimingsCompareListRestItem
        {
            /// <summary>
            /// 比較結果
            /// </summary>
            [JsonProperty("compareStatus")]
            public CompareKind CompareStatus { get; set; }

            /// <summary>
            /// 薬Pro:取込データ受信記録ID
            /// </summary>
            [JsonProperty("receiveDataId")]
            public Guid ReceiveDataId { get; set; }

            /// <summary>
            /// NO
            /// </summary>
            [JsonProperty("no")]
            public int No { get; set; }

            /// <summary>
            /// 薬Pro:服薬時間帯区分コード
            /// </summary>
            [JsonProperty("proofitTakeTimingCode")]
            public string ProofitTakeTimingCode { get; set; }

            /// <summary>
            /// 薬Pro:服薬時間帯区分名称
            /// </summary>
            [JsonProperty("proofitTakeTimingName")]
            public string ProofitTakeTimingName { get; set; }

            /// <summary>
            /// 薬Pro:時間設定
            /// </summary>
            [JsonProperty("proofitIsTimeSet")]
            public bool ProofitIsTimeSet { get; set; }

            /// <summary>
            /// 服薬時間帯区分ID
            /// </summary>
            [JsonProperty("fkTakeTimingId")]
            public Guid? FkTakeTimingId { get; set; }

            /// <summary>
            /// 服薬時間帯区分コード
            /// </summary>
            [JsonProperty("fkTakeTimingCode")]
            public string FkTakeTimingCode { get; set; }

            /// <summary>
            /// 服薬時間帯区分名称
            /// </summary>
            [JsonProperty("fkTakeTimingName")]
            public string FkTakeTimingName { get; set; }

            /// <summary>
            /// 時間設定
            /// </summary>
            [JsonProperty("fkIsTimeSet")]
            public bool? FkIsTimeSet { get; set; }

            /// <summary>
            /// ソート順
            /// </summary>
            [JsonProperty("fkSortOrder")]
            public int? FkSortOrder { get; set; }

            /// <summary>
            /// [時間設定 - コード未紐づけ服薬区分] の [コード紐づけ実行ボタンクリック] を実施した場合の紐づけ先服薬区分の情報
            /// -- [紐づけ中服薬区分] (服薬時間帯区分コード別) で更に紐づけが行われた場合は、その服薬区分を紐づける
            /// </summary>
            [JsonProperty("timeSetCodeAllocationItem")]
            public CodeAllocationItem TimeSetCodeAllocationItem { get; set; }

            /// <summary>
            /// [不明 - コード未紐づけ服薬区分] の [コード紐づけ実行ボタンクリック] を実施した場合の紐づけ先服薬区分の情報
            /// -- [紐づけ中服薬区分] (服薬時間帯区分コード別) で更に紐づけが行われた場合は、その服薬区分を紐づける
            /// </summary>
            [JsonProperty("potionCodeAllocationItem")]
            public CodeAllocationItem PotionCodeAllocationItem { get; set; }
        }

        /// <summary>
        /// コード未紐づけ服薬区分の情報
        /// </summary>
        public class CodeAllocationItem
        {
            /// <summary>
            /// 服薬時間帯区分ID
            /// </summary>
            [JsonProperty("fkTakeTimingId")]
            public Guid FkTakeTimingId { get; set; }

            /// <summary>
            /// 服薬時間帯区分名称
            /// </summary>
            [JsonProperty("fkTakeTimingName")]
            public string FkTakeTimingName { get; set; }
        }

        /// <summary>
        /// 比較結果
        /// </summary>
        public enum CompareKind
        {
            /// <summary>
            /// 既存マッチ
            /// 薬Pro側に存在しているコードで、服薬区分に登録済みであり名称も同一
            /// ＜対応処理＞
            /// 突合欄の︙は非表示(該当行の「服薬区分登録」処理)
            /// 右側の紐づけ先服薬区分への上書き登録も行わない
            /// </summary>
            ExistsMatch = 1,

            /// <summary>
            /// 既存名称差異
            /// 薬Pro側に存在しているコードで服薬区分に登録済みであるが、名称に差異がある 
            /// ＜対応処理＞
            /// 突合欄の︙表示(「服薬区分統合」処理)
            /// 右側の紐づけ先服薬区分への上書き登録を行う
            /// </summary>
            ExistsNameMissMatch = 2,

            /// <summary>
            /// 時間設定あり×コード紐づけ
            /// 薬Ｐｒｏ側に存在するコードで未登録で時間設定が有りのもの
            /// ＜対応処理＞
            /// 突合欄の︙表示(「服薬区分名称手入力で登録」処理)
            /// 右側の紐づけ先服薬区分への上書き登録を行わない
            /// </summary>
            TimeSetCodeAllocation = 3,

            /// <summary>
            /// 時間設定あり×新規登録
            /// 薬Ｐｒｏ側にコードなしで服薬区分に未登録で時間設定が有りのもの
            /// ＜対応処理＞
            /// 突合欄の︙表示(「服薬区分名称準拠で登録」処理)
            /// 右側の紐づけ先服薬区分への上書き登録を行わない
            /// </summary>
            TimeSetNewRegister = 4,

            /// <summary>
            /// 不明×コード紐づけ・新規登録
            /// 薬Ｐｒｏ側に存在するコードで未登録でのもの
            /// 薬Ｐｒｏ側にコードなしで服薬区分に未登録で、且つ「服薬記録時間帯一覧」の「開始時刻から終了時刻」が全て未登録のもの
            /// ＜対応処理＞
            /// 突合欄の︙表示
            /// 未登録ではない場合は、[コード紐づけ]または[服薬区分名称準拠で登録]のいずれかの処理を選択可能
            /// 右側の選択後の登録を行わない
            /// </summary>
            KindUnknownCodeAllocationOrNewRegister = 5,
        }
    }
}
