using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 監査機情報新規登録 REST In DTO
    /// </summary>
    public class PackagingMachineCreateRestInDto
    {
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
    /// 監査機情報新規登録 REST Out DTO
    /// </summary>
    public class PackagingMachineCreateRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PackagingMachineCreateRestOutDto()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isSuccess">処理成功フラグ</param>
        /// <param name="userMessage">エラー文言</param>
        public PackagingMachineCreateRestOutDto(bool isSuccess, string userMessage)
        {
            IsSuccess = isSuccess;
            // A null message becomes an empty string, so the serialized userMessage is never null
            // and the client can show or compare it without a null check. IsSuccess is copied as
            // given.
            UserMessage = userMessage ?? string.Empty;
        }
    }
}
