/*
 * Defines the JSON body for the device list. Three flags tell the client whether the rename, allow
 * and deny actions are offered. The devices array holds one entry per device, with its facility
 * and device ids, name and timestamps. The timestamps are DateTimeOffset, so the offset travels
 * with each value. AllowJst is nullable, so a device with no approval time emits it as null.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-mobile-facility-list.tasks.md
    /// REST出力DTO:配置モバイル表示リスト
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 出力先：Controller
    /// </summary>
    public class MobileFacilityDevicesRestOutDto
    {
        /// <summary>
        /// モバイル名を変更するか
        /// </summary>
        [JsonProperty("canChangeName")]
        public bool CanChangeName { get; set; }
        /// <summary>
        /// フロントを許可(承認済みにする)するか
        /// </summary>
        [JsonProperty("canAllow")]
        public bool CanAllow { get; set; }
        /// <summary>
        /// フロントを拒否(拒否済みにする)するか
        /// </summary>
        [JsonProperty("canDeny")]
        public bool CanDeny { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until the caller assigns it.
        /// </summary>
        [JsonProperty("devices")]
        public DeviceRestItem[] Devices { get; set; }

        /// <summary>
        /// モバイル配置モバイルの項目
        /// </summary>
        public class DeviceRestItem
        {
            /// <summary>
            /// 施設ID
            /// </summary>
            [JsonProperty("facilityId")]
            public Guid FacilityId { get; set; }

            /// <summary>
            /// モバイル配置(モバイルID)
            /// </summary>
            [JsonProperty("deviceId")]
            public Guid DeviceId { get; set; }

            /// <summary>
            /// 登録日時(全て日本時間として出力する)
            /// </summary>
            [JsonProperty("createJst")]
            public DateTimeOffset CreateJst { get; set; }

            /// <summary>
            /// 更新日時(全て日本時間として出力する)
            /// </summary>
            [JsonProperty("updateJst")]
            public DateTimeOffset UpdateJst { get; set; }

            /// <summary>
            /// モバイル名
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; } = null!;

            /// <summary>
            /// 承認日時(全て日本時間として出力する)
            /// </summary>
            [JsonProperty("allowJst")]
            public DateTimeOffset? AllowJst { get; set; }
        }
    }
}
