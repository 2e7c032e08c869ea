namespace WebService.Rest.Dto
{
    using System;
    using Velnelin.Fukuyakkun.V1.Shared.Enums;
    using Newtonsoft.Json;

    /// <summary>
    /// 入居者情報一覧取得出力RestDTO
    /// </summary>
    public class ResidentMastersLoadRestOutDto
    {
        /// <summary>
        /// 施設ID
        /// </summary>
        [JsonProperty("facilityId")]
        public Guid FacilityId { get; set; }

        /// <summary>
        /// ケア記録の同期オプション
        /// </summary>
        [JsonProperty("careNoteOption")]
        public CareNoteOptionKind CareNoteOption { get; set; }

        /// <summary>
        /// ケア記録の同期の状態
        /// </summary>
        [JsonProperty("careNoteSyncStatus")]
        public CareNoteSyncStatusKind CareNoteSyncStatus { get; set; }

        /// <summary>
        /// 入居者件数
        /// </summary>
        [JsonProperty("registerCount")]
        public int RegisterCount { get; set; }

        /// <summary>
        /// 入居者
        /// </summary>
        [JsonProperty("residents")]
        public ResidentItem[] Residents { get; set; }

        /// <summary>
        /// グループマスター
        /// </summary>
        [JsonProperty("groups")]
        public GroupMaster[] GroupMasters { get; set; }

        /// <summary>
        /// 権限
        /// </summary>
        [JsonProperty("permission")]
        public PermissionStatus Permission { get; set; }

        /// <summary>
        /// ケア記録(富士通・エヌエヌゼファミリー・シーボルト Web) の同期の状態
        /// </summary>
        public enum CareNoteSyncStatusKind
        {
            /// <summary>
            /// なし
            /// </summary>
            None,
            /// <summary>
            /// 初回紐づけ処理(富士通)
            /// </summary>
            FdsFirstSync,
            /// <summary>
            /// 紐づけ(富士通)
            /// </summary>
            FdsSync,
            /// <summary>
            /// 初回紐づけ処理(エヌエヌゼファミリー)
            /// </summary>
            BeeFirstSync,
            /// <summary>
            /// 紐づけ(エヌエヌゼファミリー)
            /// </summary>
            BeeSync,
            /// <summary>
            /// 初回紐づけ処理(シーボルト Web)
            /// </summary>
            LanrilorAllocation,
            /// <summary>
            /// 紐づけ(シーボルト Web)
            /// </summary>
            LanrilorSync
        }

        /// <summary>
        /// 入居者マスター情報
        /// </summary>
        public class ResidentItem
        {
            /// <summary>
            /// No行
            /// </summary>
            [JsonProperty("rowNo")]
            public long RowNo { get; set; }

            /// <summary>
            /// 入居者ID
            /// </summary>
            [JsonProperty("residentId")]
            public Guid ResidentId { get; set; }

            /// <summary>
            /// 施設ID
            /// </summary>
            [JsonProperty("facilityId")]
            public Guid FacilityId { get; set; }

            /// <summary>
            /// 入居者ID
            /// </summary>
            [JsonProperty("localId")]
            public string LocalId { get; set; }

            /// <summary>
            /// 居所
            /// </summary>
            [JsonProperty("room")]
            public string Room { get; set; }

            /// <summary>
            /// 生年月日
            /// </summary>
            [JsonProperty("birthday")]
            public DateTime? Birthday { get; set; }

            /// <summary>
            /// 氏名/姓
            /// </summary>
            [JsonProperty("lastName")]
            public string LastName { get; set; }

            /// <summary>
            /// 氏名/名
            /// </summary>
            [JsonProperty("firstName")]
            public string FirstName { get; set; }

            /// <summary>
            /// 氏名/ふりがな/姓
            /// </summary>
            [JsonProperty("lastNamePhonetic")]
            public string LastNamePhonetic { get; set; }

            /// <summary>
            /// 氏名/ふりがな/名
            /// </summary>
            [JsonProperty("firstNamePhonetic")]
            public string FirstNamePhonetic { get; set; }

            /// <summary>
            /// 独自QRコード
            /// </summary>
            [JsonProperty("customQr")]
            public string CustomQr { get; set; }

            /// <summary>
            /// NFCタグあり
            /// </summary>
            [JsonProperty("hasNfc")]
            public bool HasNfc { get; set; }

            /// <summary>
            /// 顔写真あり
            /// </summary>
            [JsonProperty("hasPhoto")]
            public bool HasPhoto { get; set; }

            /// <summary>
            /// 施設グループマスター紐づけあり
            /// </summary>
            [JsonProperty("hasAnyPatientCode")]
            public bool HasAnyPatientCode { get; set; }

            /// <summary>
            /// 施設グループマスター紐づけリスト
            /// </summary>
            [JsonProperty("allocationGroupRowNoes")]
            public long[] AllocationGroupRowNoes { get; set; }
        }

        /// <summary>
        /// グループマスター情報
        /// </summary>
        public class GroupMaster
        {
            /// <summary>
            /// No行
            /// </summary>
            [JsonProperty("rowNo")]
            public long RowNo { get; set; }

            /// <summary>
            /// グループ名
            /// </summary>
            [JsonProperty("groupName")]
            public string GroupName { get; set; }

            /// <summary>
            /// ソート順
            /// </summary>
            [JsonProperty("sortOrder")]
            public int SortOrder { get; set; }
        }

        /// <summary>
        /// 権限情報
        /// </summary>
        public class PermissionStatus
        {
            /// <summary>
            /// 新規登録権限
            /// </summary>
            [JsonProperty("canCreate")]
            public bool CanCreate { get; set; }

            /// <summary>
            /// 更新・削除権限
            /// </summary>
            [JsonProperty("canUpdateOrRemove")]
            public bool CanUpdateOrRemove { get; set; }

            /// <summary>
            /// QR印刷権限
            /// </summary>
            [JsonProperty("canQrPrint")]
            public bool CanQrPrint { get; set; }

            /// <summary>
            /// CSV情報取込み権限
            /// </summary>
            [JsonProperty("canCsvImport")]
            public bool CanCsvImport { get; set; }

            /// <summary>
            /// グループマスター編集権限
            /// </summary>
            [JsonProperty("canGroupMasterEdit")]
            public bool CanGroupMasterEdit { get; set; }

            /// <summary>
            /// 顔写真閲覧権限
            /// </summary>
            [JsonProperty("canImageView")]
            public bool CanImageView { get; set; }

            /// <summary>
            /// 入居者服薬同期コード読み取り権限
            /// </summary>
            [JsonProperty("canReadPatientCodeDialog")]
            public bool CanReadPatientCodeDialog { get; set; }

            /// <summary>
            /// 初回紐づけ処理(富士通)の権限
            /// </summary>
            [JsonProperty("canFdsFirstSync")]
            public bool CanFdsFirstSync { get; set; }

            /// <summary>
            /// 紐づけ(富士通)の権限
            /// </summary>
            [JsonProperty("canFdsSync")]
            public bool CanFdsSync { get; set; }

            /// <summary>
            /// 初回紐づけ処理(エヌエヌゼファミリー)の権限
            /// </summary>
            [JsonProperty("canBeeFirstSync")]
            public bool CanBeeFirstSync { get; set; }

            /// <summary>
            /// 紐づけ(エヌエヌゼファミリー)の権限
            /// </summary>
            [JsonProperty("canBeeSync")]
            public bool CanBeeSync { get; set; }

            /// <summary>
            /// 紐づけ(シーボルト Web)の権限
            /// </summary>
            [JsonProperty("canLanrilorAllocation")]
            public bool CanLanrilorAllocation { get; set; }

            /// <summary>
            /// QR作成の権限
            /// </summary>
            [JsonProperty("canCustomQr")]
            public bool CanCustomQr { get; set; }
        }
    }
}
