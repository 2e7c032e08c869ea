using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果確認: 確認済みにする
    /// </summary>
    public class ResultConfirmSaveWithStaffRestInDto
    {
        /// <summary> 服用結果確認テーブルの行番号 </summary>
        [JsonProperty("dosingRowNoes")]
        public long[] DosingRowNoes { get; set; }
    }
}
