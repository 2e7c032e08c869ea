using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 監査機情報一括保存 REST In DTO
    /// </summary>
    public class PackagingMachineUpdateRestInDto
    {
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
        /// 備考
        /// </summary>
        [JsonProperty("remarks")]
        public string Remarks { get; set; }
    }

    /// <summary>
    /// 監査機情報一括保存 REST Out DTO
    /// </summary>
    public class PackagingMachineUpdateRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackagingMachineUpdateRestOutDto()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isSuccess">処理成功フラグ</param>
        /// <param name="userMessage">エラー文言</param>
        public PackagingMachineUpdateRestOutDto(bool isSuccess, string userMessage)
        {
            IsSuccess = isSuccess;
            // A null userMessage is stored as an empty string, keeping the JSON field a string for
            // the client. The parameterless constructor skips this, so a deserialized or
            // default-built instance may still carry null.
            UserMessage = userMessage ?? string.Empty;
        }
    }
}
