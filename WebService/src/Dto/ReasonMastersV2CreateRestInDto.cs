namespace WebService.Rest.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// 理由マスター編集画面 新規追加入力DTO
    /// </summary>
    public class ReasonMastersV2CreateRestInDto
    {
        /// <summary>
        /// 理由区分名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
