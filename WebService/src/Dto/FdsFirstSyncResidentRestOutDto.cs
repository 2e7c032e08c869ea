using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携した入居者マスター情報登録処理のREST出力</summary>
    public class FdsFirstSyncResidentRestOutDto
    {
        #region プロパティ

        /// <summary>同期結果フラグ</summary>
        [JsonProperty("isSyncSuccess")]
        public bool IsSyncSuccess { get; set; }

        /// <summary>同期失敗時のメッセージ</summary>
        [JsonProperty("syncFailedMessages")]
        public string[] SyncFailedMessages { get; set; } = Array.Empty<string>();

        #endregion
    }
}
