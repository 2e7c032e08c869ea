namespace WebService.Rest.Dto
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// 理由マスター編集画面 表示順変更入力DTO
    /// </summary>
    public class ReasonMastersV2ChangeOrderRestInDto
    {
        /// <summary>
        /// 理由ID
        /// </summary>
        [JsonProperty("ids")]
        public Guid[] Ids { get; set; }
    }
}
