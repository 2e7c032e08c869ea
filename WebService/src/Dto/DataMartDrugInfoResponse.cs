using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// DataMart 薬剤詳細情報取得 レスポンス
	/// </summary>
	public class DataMartDrugInfoResponse
	{
		/// <summary>
		/// 応答
		/// </summary>
		[JsonIgnore]
		public string RawJson { get; set; }

		/// <summary>
		/// 結果
		/// </summary>
		[JsonProperty("result")]
		public string Result { get; set; }

		/// <summary>
		/// YJ
		/// </summary>
		[JsonProperty("yj_code")]
		public string YjCode { get; set; }

		/// <summary>
		/// 薬剤名
		/// </summary>
		[JsonProperty("drug_name")]
		public string DrugName { get; set; }

		/// <summary>
		/// 一般名
		/// </summary>
		[JsonProperty("drug_common_name")]
		public string DrugCommonName { get; set; }

		/// <summary>
		/// メーカー名
		/// </summary>
		[JsonProperty("drug_maker")]
		public string DrugMaker { get; set; }

		/// <summary>
		/// 簡易効能
		/// </summary>
		[JsonProperty("drug_simple_effects")]
		public string DrugSimpleEffects { get; set; }

		/// <summary>
		/// 効能
		/// </summary>
		[JsonProperty("drug_effects")]
		public string DrugEffects { get; set; }

		/// <summary>
		/// 副作用
		/// </summary>
		[JsonProperty("drug_adverse_reaction")]
		public string DrugAdverseReaction { get; set; }

		/// <summary>
		/// 効能
		/// </summary>
		[JsonProperty("drug_effects_explanation")]
		public string DrugEffectsExplanation { get; set; }

		/// <summary>
		/// 注意
		/// </summary>
		[JsonProperty("drug_attention")]
		public string DrugAttention { get; set; }

		/// <summary>
		/// 経過措置日
		/// </summary>
		[JsonProperty("transitional_measures_date")]
		public string TransitionalMeasuresDate { get; set; }

		/// <summary>
		/// ジェネリック区分
		/// </summary>
		[JsonProperty("is_generic")]
		public string IsGeneric { get; set; }

		/// <summary>
		/// ジェネリック有無
		/// </summary>
		[JsonProperty("exist_generic")]
		public string ExistGeneric { get; set; }

		/// <summary>
		/// ジェネリック先成分
		/// </summary>
		[JsonProperty("generic_code")]
		public string GenericCode { get; set; }

		/// <summary>
		/// The JSON key must match the service's snake_case name exactly. The value is kept as the
		/// raw string received, with no parsing or validation.
		/// </summary>
		[JsonProperty("same_drug_code")]
		public string SameDrugCode { get; set; }

		/// <summary>
		/// Like IsGeneric and ExistGeneric, this flag stays a string rather than a bool, so
		/// whatever text the service sends passes through unchanged and callers must compare the
		/// string themselves.
		/// </summary>
		[JsonProperty("primary_flag")]
		public string PrimaryFlag { get; set; }

		/// <summary>
		/// 画像URL
		/// </summary>
		[JsonProperty("drug_img")]
		public string DrugImageUrl { get; set; }

		/// <summary>
		/// 画像Base64
		/// </summary>
		public string DrugImageBase64 { get; set; }
	}
}
