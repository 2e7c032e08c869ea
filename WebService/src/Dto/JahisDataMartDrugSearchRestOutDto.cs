using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 薬剤検索 RestOutDto
	/// </summary>
	public class JahisDataMartDrugSearchRestOutDto
	{
		/// <summary>
		/// 応答区分
		/// </summary>
		[JsonProperty("resultKind")]
		public DataMartDrugSearchResponseKind ResultKind { get; set; }

		/// <summary>
		/// メッセージ
		/// </summary>
		[JsonProperty("message")]
		public string Message { get; set; }

		/// <summary>
		/// データ
		/// </summary>
		[JsonProperty("data")]
		public DataMartDrugSearchResponse Data { get; set; }
	}
}
