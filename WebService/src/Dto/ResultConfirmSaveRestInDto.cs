using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果確認: 確認済みにする
    /// </summary>
    public class ResultConfirmSaveRestInDto
    {
        /// <summary> シークレット </summary>
        [JsonProperty("secret")]
        public string Secret { get; set; }

        /// <summary> 服用結果確認テーブルの行番号 </summary>
        [JsonProperty("dosingRowNoes")]
        public long[] DosingRowNoes { get; set; }
    }


}
