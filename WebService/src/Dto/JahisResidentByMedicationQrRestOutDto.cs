using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// Jahis 入居者取得RestOutDto
	/// </summary>
	public class JahisResidentByMedicationQrRestOutDto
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

		/// <summary>
		/// 入居者
		/// </summary>
		[JsonProperty("resident")]
		public JahisResidentRestItem Resident { get; set; }

	}
}
