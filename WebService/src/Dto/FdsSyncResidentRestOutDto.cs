using System;

using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携する入居者マスター情報更新取込処理の出力</summary>
    public class FdsSyncResidentRestOutDto
    {
        #region プロパティ

        /// <summary>各入力のアイテム毎の結果</summary>
        /// <remarks>入力ごとの件数と結果は一致する</remarks>
        [JsonProperty("syncItems")]
        public FdsSyncResidentRestItem[] SyncItems { get; set; }

        #endregion

        #region インナークラス
        /// <summary>処理単位の結果</summary>
        public class FdsSyncResidentRestItem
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

            /// <summary>ユニットコード＋行政区＋居室番号</summary>
            [JsonProperty("room")]
            public string Room { get; set; }

            /// <summary>姓（漢字）</summary>
            [JsonProperty("lastName")]
            public string LastName { get; set; }

            /// <summary>名（漢字）</summary>
            [JsonProperty("firstName")]
            public string FirstName { get; set; }

            /// <summary>姓（カナ）</summary>
            [JsonProperty("lastNamePhonetic")]
            public string LastNamePhonetic { get; set; }

            /// <summary>名（カナ）</summary>
            [JsonProperty("firstNamePhonetic")]
            public string FirstNamePhonetic { get; set; }

            /// <summary>生年月日</summary>
            [JsonProperty("birthday")]
            public DateTime Birthday { get; set; }

            /// <summary>備考</summary>
            [JsonProperty("remarks")]
            public string Remarks { get; set; }
            #endregion
        }
        #endregion
    }
}
