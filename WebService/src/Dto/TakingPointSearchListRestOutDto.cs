using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>服薬ポイントの検索一覧処理REST戻り値</summary>
    public class TakingPointSearchListRestOutDto
    {
        #region プロパティ

        /// <summary>服薬ポイントの一覧</summary>
        [JsonProperty("items")]
        public TakingPointSearchListRestItem[] Items { get; set; }

        #endregion

        #region インナークラス

        /// <summary>服薬ポイントの一覧アイテム</summary>
        public class TakingPointSearchListRestItem
        {
            #region プロパティ

            /// <summary>地区コード</summary>
            [JsonProperty("areaCode")]
            public int AreaCode { get; set; }

            /// <summary>施設コード</summary>
            [JsonProperty("facilityCode")]
            public int FacilityCode { get; set; }

            /// <summary>施設ID</summary>
            [JsonProperty("facilityId")]
            public Guid FacilityId { get; set; }

            /// <summary>施設名称</summary>
            [JsonProperty("facilityName")]
            public string FacilityName { get; set; }

            /// <summary>薬局行番号</summary>
            [JsonProperty("pharmacyRowNo")]
            public long PharmacyRowNo { get; set; }

            /// <summary>薬局名称</summary>
            [JsonProperty("pharmacyName")]
            public string PharmacyName { get; set; }

            /// <summary>薬局並び順</summary>
            [JsonProperty("pharmacySortOrder")]
            public int PharmacySortOrder { get; set; }

            /// <summary>服薬ポイント行番号</summary>
            [JsonProperty("takingPointRowNo")]
            public long TakingPointRowNo { get; set; }

            /// <summary>服薬ポイント名称</summary>
            [JsonProperty("takingPointName")]
            public string TakingPointName { get; set; }

            /// <summary>服薬ポイント並び順</summary>
            [JsonProperty("sortOrder")]
            public int SortOrder { get; set; }

            /// <summary>DOS画像の表示</summary>
            [JsonProperty("isVisible")]
            public bool IsVisible { get; set; }

            /// <summary>開始時間・終了時間の設定可否</summary>
            [JsonProperty("isTimeSet")]
            public bool IsTimeSet { get; set; }

            #endregion
        }

        #endregion
    }
}
