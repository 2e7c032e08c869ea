using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携する施設情報登録一覧取得処理REST戻り値</summary>
    public class FdsFacilitySettingsRestOutDto
    {
        #region プロパティ

        /// <summary>法人ＣＤ</summary>
        [JsonProperty("corpCd")]
        public string CorpCd { get; set; }

        /// <summary>事業所ＣＤ</summary>
        [JsonProperty("officeCd")]
        public string OfficeCd { get; set; }

        /// <summary>棟ＣＤ</summary>
        [JsonProperty("blockCd")]
        public string BlockCd { get; set; }

        /// <summary>サブＣＤ</summary>
        [JsonProperty("subCd")]
        public string SubCd { get; set; }

        /// <summary>ユニットＣＤ</summary>
        [JsonProperty("unitCd")]
        public string UnitCd { get; set; }

        /// <summary>施設ID</summary>
        [JsonProperty("facilityId")]
        public Guid FacilityId { get; set; }

        /// <summary>更新日時</summary>
        [JsonProperty("updateDate")]
        public DateTimeOffset UpdateJst { get; set; }

        /// <summary>ユーザID復号化</summary>
        [JsonProperty("userIdDec")]
        public string UserIdDec { get; set; }

        /// <summary>最終入居者同期</summary>
        [JsonProperty("lastSyncResident")]
        public DateTimeOffset LastSyncResident { get; set; }

        /// <summary>入居者同期初回利用可能</summary>
        [JsonProperty("canFirstSyncResident")]
        public bool CanFirstSyncResident { get; set; }

        /// <summary>入居者同期利用可能</summary>
        [JsonProperty("canSyncResident")]
        public bool CanSyncResident { get; set; }

        /// <summary>最終従業員同期</summary>
        [JsonProperty("lastSyncStaff")]
        public DateTimeOffset LastSyncStaff { get; set; }

        /// <summary>従業員同期利用可能</summary>
        [JsonProperty("canSyncStaff")]
        public bool CanSyncStaff { get; set; }

        /// <summary>従業員同期初回利用可能</summary>
        [JsonProperty("canFirstSyncStaff")]
        public bool CanFirstSyncStaff { get; set; }

        #endregion
    }
}
