using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携する入居者マスター情報登録クレンジング処理REST出力</summary>
    public class FdsCleansingResidentRestOutDto
    {
        #region プロパティ

        /// <summary>クレンジング結果</summary>
        [JsonProperty("cleansing")]
        public FdsResidentCleansingDto Cleansing { get; set; }

        #endregion
    }
}
