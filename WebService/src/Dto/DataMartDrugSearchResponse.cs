using Newtonsoft.Json;
using System.Collections.Generic;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// DataMart 薬剤検索 レスポンス
	/// </summary>
	public class DataMartDrugSearchResponse
	{

		/// <summary>
		/// 結果
		/// </summary>
		[JsonProperty("result")]
		public string Result { get; set; }

		/// <summary>
		/// 薬剤リスト
		/// </summary>
		[JsonProperty("druglist")]
		public IList<DataMartDrugList> DrugList { get; set; } = new List<DataMartDrugList>();
	}
}
