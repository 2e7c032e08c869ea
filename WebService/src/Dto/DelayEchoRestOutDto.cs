using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>ディレイエコー機能の処理結果戻り値DTO</summary>
    public class DelayEchoRestOutDto
    {
        #region プロパティ

        /// <summary>サーバーの現在時刻</summary>
        [JsonProperty("now")]
        public DateTimeOffset Now { get; set; }

        #endregion
    }
}
