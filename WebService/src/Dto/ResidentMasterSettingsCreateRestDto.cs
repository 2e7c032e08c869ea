namespace WebService.Rest.Dto
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// 入居者情報詳細画面 新規登録の入力DTO
    /// </summary>
    public class ResidentMasterSettingsCreateRestInDto
    {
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
        /// グループマスター
        /// </summary>
        [JsonProperty("groupMasterRowNoes")]
        public long[] GroupMasterRowNoes { get; set; }

        /// <summary>
        /// 顔写真情報
        /// </summary>
        [JsonProperty("photoBase64")]
        public string PhotoBase64 { get; set; }
    }
    /// <summary>
    /// 入居者情報詳細画面 新規登録の出力DTO
    /// </summary>
    public class ResidentMasterSettingsCreateRestOutDto
    {
        /// <summary>
        /// true: 成功、 false: 失敗
        /// </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 失敗時のメッセージ
        /// </summary>
        [JsonProperty("userMessage")]
        public string Message { get; set; }

        /// <summary>
        /// 登録、 更新、 削除した入居者ID
        /// </summary>
        [JsonProperty("residentId")]
        public Guid? ResidentId { get; set; }

        /// <summary>
        /// 入居者ROW番号
        /// </summary>
        [JsonProperty("residentRowNo")]
        public long? ResidentRowNo { get; set; }
    }
}
