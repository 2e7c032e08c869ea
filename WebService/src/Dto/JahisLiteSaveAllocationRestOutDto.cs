using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 保存割振RestOutDto
	/// </summary>
	public class JahisLiteSaveAllocationRestOutDto
	{
		/// <summary>
		/// 処理の成否
		/// </summary>
		[JsonProperty("isSuccess")]
		public bool IsSuccess { get; set; }

		/// <summary>
		/// メッセージ
		/// </summary>
		[JsonProperty("message")]
		public string Message { get; set; }
	}
}
