using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 薬剤情報取得 RestOutDto
	/// </summary>
	public class JahisDataMartDrugInfoRestOutDto
	{
		/// <summary>
		/// 応答区分
		/// </summary>
		[JsonProperty("resultKind")]
		public DrugInfoResponseKind ResultKind { get; set; }

		/// <summary>
		/// メッセージ
		/// </summary>
		[JsonProperty("message")]
		public string Message { get; set; }

		/// <summary>
		/// データ
		/// </summary>
		[JsonProperty("data")]
		public DataMartDrugInfoResponse Data { get; set; }
	}
}
