using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携する従業員マスター情報登録クレンジング処理REST出力</summary>
    public class FdsCleansingStaffRestOutDto
    {
        #region プロパティ

        /// <summary>クレンジング結果</summary>
        [JsonProperty("cleansing")]
        public FdsStaffCleansingDto Cleansing { get; set; }

        #endregion
    }
}
