using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果承認: 承認済みにする
    /// </summary>
    public class ResultApprovalSaveRestInDto
    {
        /// <summary> シークレット </summary>
        [JsonProperty("secret")]
        public string Secret { get; set; }

        /// <summary> 服用結果確認テーブルの行番号 </summary>
        [JsonProperty("dosingRowNoes")]
        public long[] DosingRowNoes { get; set; }
    }
}
