using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// ブロック一括登録の服用タイミング情報 出力
    /// </summary>
    public class PlanRegisterBlockLoadTakeTimingsRestOutDto
    {
        /// <summary> 服用タイミング情報一覧 </summary>
        [JsonProperty("takeTimings")]
        public PlanRegisterBlockLoadTakeTimingsRestItem[] TakeTimings { get; set; } = new PlanRegisterBlockLoadTakeTimingsRestItem[0];

        /// <summary>
        /// 服用タイミング一覧 の1行
        /// </summary>
        public class PlanRegisterBlockLoadTakeTimingsRestItem
        {
            /// <summary> 服用タイミングの連番 </summary>
            [JsonProperty("takeTimingRowNo")]
            public long TakeTimingRowNo { get; set; }

            /// <summary> 服用タイミングID(ROWGUID) </summary>
            [JsonProperty("takeTimingId")]
            public Guid TakeTimingId { get; set; }

            /// <summary> 服用タイミング名 </summary>
            [JsonProperty("takeTimingName")]
            public string TakeTimingName { get; set; }

            /// <summary> 薬局名 </summary>
            [JsonProperty("pharmacyName")]
            public string PharmacyName { get; set; }
        }
    }
}
