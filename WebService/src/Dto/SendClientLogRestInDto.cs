using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>クライアントログ送信のREST入力</summary>
    public class SendClientLogRestInDto
    {
        #region プロパティ

        /// <summary>送信時刻</summary>
        [JsonProperty("sendJst")]
        public DateTimeOffset SendJst { get; set; }

        /// <summary>ファイル名</summary>
        [JsonProperty("fileName")]
        public string FileName { get; set; }

        /// <summary>圧縮データ</summary>
        [JsonProperty("compressGzipBase64")]
        public string CompressGzipBase64 { get; set; }

        #endregion
    }
}
