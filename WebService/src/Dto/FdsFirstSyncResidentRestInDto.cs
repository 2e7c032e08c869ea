using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携した入居者マスター情報登録処理（初回同期）REST入力</summary>
    public class FdsFirstSyncResidentRestInDto
    {
        #region プロパティ

        /// <summary>取得日時</summary>
        /// <remarks>
        /// 完了通知の通知日時として使用</remarks>
        [JsonProperty("retrieveJst")]
        public DateTimeOffset RetrieveJst { get; set; }

        /// <summary>YYYY-MM-DDに15:30:00を加えて指定</summary>
        /// <remarks>基準日時</remarks>
        [JsonProperty("baseJst")]
        public DateTimeOffset BaseJst { get; set; }

        /// <summary>取込結果</summary>
        [JsonProperty("items")]
        public SaveSyncResidentRelationShredItem[] Items { get; set; }

        /// <summary>FDSから取得した入居者の元データ</summary>
        /// <remarks>JSONデータをAES暗号化+BASE64+GZIPしてある</remarks>
        [JsonProperty("fdsApiDataSet")]
        public string FdsApiDataSet { get; set; }

        #endregion
    }

    /// <summary>関連するデータをシュレッドした一連の取込対象のインスタンス</summary>
    public class SaveSyncResidentRelationShredItem
    {
        #region プロパティ

        /// <summary>元データ情報</summary>
        [JsonProperty("fdsResident")]
        public FdsApiResidentDto FdsResident { get; set; }

        /// <summary>内部の入居者情報</summary>
        /// <remarks>
        /// sync_under_no は保存処理で生成予定のため、ここでは付与しない
        /// </remarks>
        [JsonProperty("fukuyakkunResidentRowNo")]
        public long? FukuyakkunResidentRowNo { get; set; }
        #endregion
    }
}
