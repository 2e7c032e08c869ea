using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>adapt-single-account-management-to-fron.1.loadFacilitySettings.md
    /// 施設ロード要求REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/施設.場所
    /// 出力先：Controller
    /// </summary>
    public class PharmacySettingsLoadRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// 他の非推奨のPharmacyNo(行No)を置き換える
        /// </summary>
        [JsonProperty("rowNo")]
        public long RowNo {get;set;}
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
        /// 施設名(呼称)
        /// </summary>
        [JsonProperty("pharmacyName")]
        public string PharmacyName { get; set; } = null!;
        /// <summary>
        /// 更新日時
        /// </summary>
        [JsonProperty("updateDate")]
        public DateTime UpdateDate { get; set; }
        /// <summary>
        /// プルーフィットと紐づくか
        /// </summary>
        [JsonProperty("proofitLink")]
        public bool ProofitLink { get; set; }
    }
}
