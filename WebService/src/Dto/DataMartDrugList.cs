using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 薬剤リスト
	/// </summary>
	public class DataMartDrugList
	{
		/// <summary>
		/// YJ
		/// </summary>
		[JsonProperty("yj_code")]
		public string YjCode { get; set; }

		/// <summary>
		/// 薬剤名
		/// </summary>
		[JsonProperty("durg_name")]
		public string DrugName { get; set; }
	}
}
