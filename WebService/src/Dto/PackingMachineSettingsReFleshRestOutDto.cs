using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 監査機設定 再読込 REST Out DTO
    /// </summary>
    public class PackingMachineSettingsReFleshRestOutDto
    {
        /// <summary>
        /// 監査機情報
        /// </summary>
        [JsonProperty("machines")]
        public PackingMachineSettingsReFleshItem[] Machines { get; set; }

        /// <summary>
        /// 保存できるかどうか
        /// </summary>
        [JsonProperty("canSave")]
        public bool CanSave { get; set; }

        /// <summary>
        /// 監査機情報
        /// </summary>
        public class PackingMachineSettingsReFleshItem
        {
            /// <summary>
            /// 行番号
            /// </summary>
            [JsonProperty("rowNo")]
            public long RowNo { get; set; }

            /// <summary>
            /// 監査機ID
            /// </summary>
            [JsonProperty("machineId")]
            public System.Guid MachineId { get; set; }

            /// <summary>
            /// 監査機コード
            /// </summary>
            [JsonProperty("machineCode")]
            public string MachineCode { get; set; }

            /// <summary>
            /// 選択ロック
            /// </summary>
            [JsonProperty("lock")]
            public bool Lock { get; set; }

            /// <summary>
            /// 備考
            /// </summary>
            [JsonProperty("remarks")]
            public string Remarks { get; set; }

            /// <summary>
            /// プルーフィット監査機ID
            /// </summary>
            [JsonProperty("proofitMachineId")]
            public System.Guid? ProofitMachineId { get; set; }
        }
    }
}
