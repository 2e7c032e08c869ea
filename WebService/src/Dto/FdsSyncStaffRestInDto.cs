using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携する従業員マスター情報更新取込処理の入力</summary>
    public class FdsSyncStaffRestInDto
    {
        #region プロパティ

        /// <summary>FDSから取得した従業員の元データ</summary>
        /// <remarks>JSONデータをAES暗号化+BASE64+GZIPしてある</remarks>
        [JsonProperty("fdsApiDataSet")]
        public string FdsApiDataSet { get; set; }

        /// <summary>取得日時</summary>
        /// <remarks>
        /// 完了通知の通知日時として使用</remarks>
        [JsonProperty("retrieveJst")]
        public DateTimeOffset RetrieveJst { get; set; }

        /// <summary>YYYY-MM-DDに15:30:00を加えて指定</summary>
        /// <remarks>基準日時</remarks>
        [JsonProperty("baseJst")]
        public DateTimeOffset BaseJst { get; set; }
        #endregion
    }
}
