using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>adapt-single-account-management-to-fron.4.loadFacilities.md
    /// REST出力DTO: 施設リスト
    /// 配置ディレクトリ: WebService/Rest/Dto/施設.場所
    /// 出力先：Controller
    /// </summary>
    public class PharmacyMasterGetListResponseDto
    {
        /// <summary>
        /// 施設一覧(自身が所属し権限付与された施設のみ。権限キー「施設編集」をビットで保持している場合のみ編集権限あり)
        /// </summary>
        [JsonProperty("pharmacies")]
        public IEnumerable<PharmacyRestDtoItem> Pharmacies { get; set; } = null!;

        /// <summary>
        /// 施設登録権限あり
        /// </summary>
        [JsonProperty("canRegister")]
        public bool CanRegister { get; set; }

        /// <summary>
        /// 施設編集権限あり(登録後に権限があり、且つ、登録施設が権限施設範囲下にある場合のみ)
        /// </summary>
        [JsonProperty("canEditOrRemove")]
        public bool CanEditOrRemove { get; set; }

        #region 内部DTO

        /// <summary>
        /// 施設ビュー施設リストDTO
        /// 配置ディレクトリ: DataModels/SingleAccountManagement/WebMethodDto/閲覧/施設リストDTO
        /// </summary>
        public class PharmacyRestDtoItem
        {
            /// <summary>
            /// 他の非推奨のPharmacyNo(行No)を置き換える
            /// </summary>
            [JsonProperty("pharmacyRowNo")]
            public long PharmacyRowNo { get; set; }

            /// <summary>
            /// 他の非推奨のPharmacyGuid(薬局ID)を置き換える
            /// </summary>
            [JsonProperty("pharmacyId")]
            public Guid PharmacyId { get; set; }

            /// <summary>
            /// 管理に使うコード
            /// </summary>
            [JsonProperty("pharmacyCode")]
            public string PharmacyCode { get; set; } = null!;

            /// <summary>
            /// 施設名
            /// </summary>
            [JsonProperty("pharmacyName")]
            public string PharmacyName { get; set; } = null!;

            /// <summary>
            /// 更新日時
            /// </summary>
            [JsonProperty("updateAt")]
            public DateTimeOffset UpdateAt { get; set; }

            /// <summary>
            /// 生存状態
            /// </summary>
            [JsonProperty("isAlive")]
            public bool IsAlive { get; set; }

            /// <summary>
            /// プルーフィットと紐づくか
            /// </summary>
            [JsonProperty("proofitLink")]
            public bool ProofitLink { get; set; }

            /// <summary>
            /// 並び順
            /// </summary>
            [JsonProperty("order")]
            public int Order { get; set; }

            /// <summary>
            /// バーチャル施設か
            /// </summary>
            [JsonProperty("virtual")]
            public bool Virtual { get; set; }
        }
        #endregion
    }
}
