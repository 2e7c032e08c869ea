namespace WebService.Rest.Dto
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// 入居者情報詳細画面 取得処理の出力DTO
    /// </summary>
    public class ResidentMasterSettingsLoadRestOutDto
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
        /// NFCタグあり
        /// </summary>
        [JsonProperty("hasNfc")]
        public bool HasNfc { get; set; }

        /// <summary>
        /// 顔写真Base64
        /// </summary>
        [JsonProperty("photoBase64")]
        public string PhotoBase64 { get; set; }

        /// <summary>
        /// グループリスト
        /// </summary>
        [JsonProperty("allocationGroups")]
        public AllocationGroupItem[] AllocationGroups { get; set; }

        /// <summary>
        /// グループアイテム
        /// </summary>
        public class AllocationGroupItem
        {
            /// <summary>
            /// グループマスターROW番号
            /// </summary>
            [JsonProperty("groupMasterRowNo")]
            public long GroupMasterRowNo { get; set; }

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

            /// <summary>
            /// 選択（グループに紐づいてるか）
            /// </summary>
            [JsonProperty("isAllocation")]
            public bool IsAllocation { get; set; }
        }
    }
}
