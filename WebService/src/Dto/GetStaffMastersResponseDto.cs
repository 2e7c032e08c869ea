using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>従業員マスター基本情報取得REST戻り値DTO</summary>
    public class GetStaffMastersResponseDto
    {
        #region プロパティ

        /// <summary>従業員マスター</summary>
        [JsonProperty("staffs")]
        public StaffItem[] Staffs { get; set; }

        #endregion

        #region インナークラス
        /// <summary>従業員項目</summary>
        public class StaffItem
        {
            /// <summary>施設ID</summary>
            [JsonProperty("facility_id")]
            public Guid FacilityId { get; set; }

            /// <summary>施設名</summary>
            [JsonProperty("facility_name")]
            public string FacilityName { get; set; }

            /// <summary>従業員マスターのRow_No</summary>
            [JsonProperty("staff_row_no")]
            public long StaffRowNo { get; set; }

            /// <summary>従業員ID</summary>
            [JsonProperty("staff_id")]
            public Guid StaffId { get; set; }

            /// <summary>施設内従業員ID</summary>
            [JsonProperty("local_id")]
            public string LocalId { get; set; }

            /// <summary>従業員氏名</summary>
            /// <remarks>姓、スペース、名　を連結したもの</remarks>
            [JsonProperty("full_name")]
            public string FullName { get; set; }

            /// <summary>従業員氏名（よみ）</summary>
            [JsonProperty("full_name_phonetic")]
            public string FullNamePhonetic { get; set; }

            /// <summary>生存フラグ</summary>
            [JsonProperty("is_alive")]
            public bool IsAlive { get; set; }
        }

        #endregion
    }
}
