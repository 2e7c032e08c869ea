using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 監査機情報削除 REST In DTO
    /// </summary>
    public class PackagingMachineRemoveRestInDto
    {
        /// <summary>
        /// 監査機ID
        /// </summary>
        [JsonProperty("machineId")]
        public System.Guid MachineId { get; set; }
    }

    /// <summary>
    /// 監査機情報削除 REST Out DTO
    /// </summary>
    public class PackagingMachineRemoveRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackagingMachineRemoveRestOutDto()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isSuccess">処理成功フラグ</param>
        /// <param name="userMessage">エラー文言</param>
        public PackagingMachineRemoveRestOutDto(bool isSuccess, string userMessage)
        {
            IsSuccess = isSuccess;
            // Null is replaced with an empty string so a removal result always sends a string
            // message. Callers passing an empty message on success get the same output as passing
            // null.
            UserMessage = userMessage ?? string.Empty;
        }
    }
}
