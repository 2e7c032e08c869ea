using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>関連データをシュレッドした一連の取込対象のインスタンス</summary>
    public class SaveSyncStaffRelationShredItem
    {
        #region プロパティ

        /// <summary>元データ情報</summary>
        [JsonProperty("fdsStaff")]
        public FdsApiStaffDto FdsStaff { get; set; }

        /// <summary>内部の従業員情報</summary>
        /// <remarks>
        /// sync_under_no は保存処理で生成予定のため、ここでは付与しない
        /// </remarks>
        [JsonProperty("fukuyakkunStaffRowNo")]
        public long? FukuyakkunStaffRowNo { get; set; }

        #endregion
    }

    /// <summary>FDSと連携した従業員マスター情報登録処理（初回同期）REST入力</summary>
    public class FdsFirstSyncStaffRestInDto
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
        public SaveSyncStaffRelationShredItem[] Items { get; set; }

        /// <summary>FDSから取得した従業員の元データ</summary>
        /// <remarks>JSONデータをAES暗号化+BASE64+GZIPしてある</remarks>
        [JsonProperty("fdsApiDataSet")]
        public string FdsApiDataSet { get; set; }

        #endregion
    }
}
