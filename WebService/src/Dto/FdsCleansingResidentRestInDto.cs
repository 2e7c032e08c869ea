using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携する入居者マスター情報登録クレンジング処理REST入力</summary>
    public class FdsCleansingResidentRestInDto
    {
        #region プロパティ

        /// <summary>FDSから取得した入居者の元データ</summary>
        /// <remarks>JSONデータをAES暗号化+BASE64+GZIPしてある</remarks>
        [JsonProperty("fdsApiDataSet")]
        public string FdsApiDataSet { get; set; }

        #endregion
    }
}
