using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携する従業員マスター情報更新取込処理の出力</summary>
    public class FdsSyncStaffRestOutDto
    {
        #region プロパティ

        /// <summary>各入力のアイテム毎の結果</summary>
        /// <remarks>入力ごとの件数と結果は一致する</remarks>
        [JsonProperty("syncItems")]
        public FdsSyncStaffRestItem[] SyncItems { get; set; }

        #endregion

        #region インナークラス

        /// <summary>処理単位の結果</summary>
        public class FdsSyncStaffRestItem
        {
            #region プロパティ

            /// <summary>エラー時の結果説明</summary>
            [JsonProperty("resultDescription")]
            public string ResultDescription { get; set; }

            /// <summary>Row_No【戻り値】</summary>
            [JsonProperty("rowNo")]
            public long RowNo { get; set; }

            /// <summary>利用者ID</summary>
            [JsonProperty("localId")]
            public string LocalId { get; set; }

            /// <summary>姓（漢字）</summary>
            [JsonProperty("lastName")]
            public string LastName { get; set; }

            /// <summary>名（漢字）</summary>
            [JsonProperty("firstName")]
            public string FirstName { get; set; }

            /// <summary>備考</summary>
            [JsonProperty("remarks")]
            public string Remarks { get; set; }
            #endregion
        }
        #endregion
    }
}
