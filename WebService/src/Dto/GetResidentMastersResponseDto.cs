using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>入居者マスター基本情報取得REST戻り値DTO</summary>
    public class GetResidentMastersResponseDto
    {
        #region プロパティ

        /// <summary>入居者マスター</summary>
        [JsonProperty("residents")]
        public ResidentItem[] Residents { get; set; }

        #endregion

        #region インナークラス
        /// <summary>入居者項目</summary>
        public class ResidentItem
        {
            /// <summary>施設ID</summary>
            [JsonProperty("facility_id")]
            public Guid FacilityId { get; set; }

            /// <summary>施設名</summary>
            [JsonProperty("facility_name")]
            public string FacilityName { get; set; }

            /// <summary>入居者マスターのRow_No</summary>
            [JsonProperty("resident_row_no")]
            public long ResidentRowNo { get; set; }

            /// <summary>入居者ID</summary>
            [JsonProperty("resident_id")]
            public Guid ResidentId { get; set; }

            /// <summary>施設内入居者ID</summary>
            [JsonProperty("local_id")]
            public string LocalId { get; set; }

            /// <summary>入居者氏名</summary>
            /// <remarks>姓、スペース、名　を連結したもの</remarks>
            [JsonProperty("full_name")]
            public string FullName { get; set; }

            /// <summary>入居者氏名（よみ）</summary>
            [JsonProperty("full_name_phonetic")]
            public string FullNamePhonetic { get; set; }

            /// <summary>居室</summary>
            [JsonProperty("room")]
            public string Room { get; set; }

            /// <summary>生存</summary>
            [JsonProperty("is_alive")]
            public bool IsAlive { get; set; }
        }

        #endregion
    }
}
