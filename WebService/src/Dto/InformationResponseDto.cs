/*
 * Holds a response read from JSON: a support secret and an array of notice items, each with a
 * register date, subject, text and link.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class InformationResponseDto
    {
        /// <summary>
        /// 福家匠サポートセンター用に認証のためのsecretを送信してくれる
        /// </summary>
        [JsonProperty("supportSecret")]
        public string SupportSecret { get; set; }

        /// <summary>
        /// お知らせ
        /// </summary>
        [JsonProperty("items")]
        public InformationResponseItem[] Items { get; set; }
    }

    /// <summary>
    /// Link has no JsonProperty, so Newtonsoft.Json binds it under the name Link, while the other
    /// fields use their explicit lower-case names.
    /// </summary>
    public class InformationResponseItem
    {
        /// <summary>
        /// 登録日時
        /// </summary>
        [JsonProperty("registerDate")]
        public DateTime RegisterDate { get; set; }

        /// <summary>
        /// 件名
        /// </summary>
        [JsonProperty("subject")]
        public string Subject { get; set; }

        /// <summary>
        /// お知らせ内容
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        /// サポートセンター用リンク
        /// </summary>
        public string Link { get; set; }
    }
}
