using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果確認取消: 確認/承認を未確認に戻す
    /// </summary>
    public class ResultConfirmCancelRestInDto
    {
        /// <summary> シークレット </summary>
        [JsonProperty("secret")]
        public string Secret { get; set; }

        /// <summary> 服用結果確認テーブルの行番号 </summary>
        [JsonProperty("dosingRowNoes")]
        public long[] DosingRowNoes { get; set; }
    }
}
