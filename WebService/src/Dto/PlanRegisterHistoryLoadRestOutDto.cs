using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 特定患者×特定服用タイミングの過去の処方登録を取得する 出力
    /// </summary>
    public class PlanRegisterHistoryLoadRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary> 処方登録履歴一覧 </summary>
        [JsonProperty("histories")]
        public PlanRegisterHistoryLoadRestItem[] Histories { get; set; } = new PlanRegisterHistoryLoadRestItem[0];

        /// <summary>
        /// 処方登録履歴一覧 の1行
        /// </summary>
        public class PlanRegisterHistoryLoadRestItem
        {
            /// <summary> 連番 </summary>
            [JsonProperty("logRowNo")]
            public long LogRowNo { get; set; }

            /// <summary> エリアコード </summary>
            [JsonProperty("areaCode")]
            public int AreaCode { get; set; }
            /// <summary> エリア名 </summary>
            [JsonProperty("areaName")]
            public string AreaName { get; set; }

            /// <summary> 施設コード </summary>
            [JsonProperty("facilityCode")]
            public int FacilityCode { get; set; }
            /// <summary> 施設名 </summary>
            [JsonProperty("facilityName")]
            public string FacilityName { get; set; }

            /// <summary> 服用タイミング連番 </summary>
            [JsonProperty("takeTimingRowNo")]
            public long TakeTimingRowNo { get; set; }
            /// <summary> 服用タイミング名 </summary>
            
            [JsonProperty("takeTimingName")]
            public string TakeTimingName { get; set; }

            /// <summary> 処方日(自) </summary>
            [JsonProperty("fromDate")]
            public DateTime FromDate { get; set; }
            /// <summary> 処方日(至) </summary>
            [JsonProperty("toDate")]
            public DateTime ToDate { get; set; }

            /// <summary> 連番(患者を一意に絞り込める用) </summary>
            [JsonProperty("residentRowNo")]
            public long ResidentRowNo { get; set; }
            /// <summary> 患者名 </summary>
            [JsonProperty("residentName")]
            public string ResidentName { get; set; }

            /// <summary> 処方登録者のログインID </summary>
            [JsonProperty("registerAccountLoginId")]
            public string RegisterAccountLoginId { get; set; }

            /// <summary> 投薬間隔 </summary>
            [JsonProperty("intervalDay")]
            public int IntervalDay { get; set; }

            /// <summary> 処方登録日 </summary>
            [JsonProperty("registerDate")]
            public DateTime RegisterDate { get; set; }

            /// <summary> 処方登録区分 </summary>
            [JsonProperty("registerKind")]
            public bool RegisterKind { get; set; }
        }

    }
}
