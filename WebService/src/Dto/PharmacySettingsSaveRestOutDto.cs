using System;
using System.ComponentModel.DataAnnotations;
using Velnelin.Fukuyakkun.DataModels;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>adapt-single-account-management-to-fron.2.upsertFacilitySettings.md
    /// 施設保存REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/施設.場所
    /// 出力先：Controller
    /// </summary>
    public class PharmacySettingsSaveRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// 他の非推奨のPharmacyNo(行No)を置き換える
        /// </summary>
        [JsonProperty("rowNo")]
        public long? RowNo {get;set;}
        /// <summary>
        /// 他の非推奨のPharmacyGuid(薬局ID)を置き換える
        /// </summary>
        [JsonProperty("pharmacyId")]
        public Guid? PharmacyId { get; set; }
    }
}
