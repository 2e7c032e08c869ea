using System;
using System.ComponentModel.DataAnnotations;
using Velnelin.Fukuyakkun.DataModels;
using Newtonsoft.Json;
using WebMethodDto = Velnelin.Fukuyakkun.DataModels.WebMethodDto;

namespace WebService.Rest.Dto
{
    /// <summary>adapt-single-account-management-to-fron.2.upsertFacilitySettings.md
    /// 施設保存REST入力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/施設.場所
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class PharmacySettingsSaveRestInDto
    {
        /// <summary>
        /// 保存種別
        /// </summary>
        [JsonProperty("saveKind")]
        public WebMethodDto.SaveKind SaveKind { get; set; }

        /// <summary>
        /// 他の非推奨のPharmacyGuid(薬局ID)を置き換える
        /// </summary>
        [JsonProperty("pharmacyId")]
        public Guid? PharmacyId { get; set; }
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
    }
}
