using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// QR入力文字列解析
	/// </summary>
	public class MedicationQrParseRestOutDto
	{
		/// <summary>解析に成功したかどうかを取得または設定</summary>
		[JsonProperty("isSuccess")]
		public bool IsSuccess { get; set; }

		/// <summary>解析に失敗した理由を取得または設定</summary>
		[JsonProperty("failedReason")]
		public string FailedReason { get; set; }

		/// <summary>QRの元値を取得または設定</summary>
		[JsonProperty("rawQr")]
		public string RawQr { get; set; }

		/// <summary>入居者コードの元値</summary>
		[JsonProperty("patientCodeRaw")]
		public string PatientCodeRaw { get; set; }

		/// <summary>整形済み入居者コード</summary>
		[JsonProperty("formattedPatientCode")]
		public string FormattedPatientCode { get; set; }

		/// <summary>自社のコード体系の入居者コードかどうか</summary>
		[JsonProperty("isVelnelinPatientCode")]
		public bool IsVelnelinPatientCode { get; set; }

		/// <summary>予定日の元値</summary>
		[JsonProperty("planDateRaw")]
		public string PlanDateRaw { get; set; }

		/// <summary>
		/// 予定日が9999年であるため日付チェックしないかどうか
		/// </summary>
		[JsonProperty("isIgnorePlanDate9999")]
		public bool IsIgnorePlanDate9999 { get; set; }

		/// <summary>
		/// 日付OPTIONで日付チェックしないかどうか
		/// </summary>
		[JsonProperty("isIgnorePlanDateOption")]
		public bool IsIgnorePlanDateOption { get; set; }

		/// <summary>整形済み予定日</summary>
		[JsonProperty("formattedPlanDate")]
		public DateTime FormattedPlanDate { get; set; }

		/// <summary>
		/// コードの元値
		/// </summary>
		[JsonProperty("codeRaw")]
		public string CodeRaw { get; set; }

		/// <summary>
		/// コードの整数値
		/// </summary>
		[JsonProperty("codeIntValue")]
		public int CodeIntValue { get; set; }

		/// <summary>薬局コードの元値</summary>
		[JsonProperty("pharmacyCodeRaw")]
		public string PharmacyCodeRaw { get; set; }

		/// <summary>薬局コードが特別な値であることのフラグ</summary>
		[JsonProperty("isSpecialPharmacyCode")]
		public bool IsSpecialPharmacyCode { get; set; }

		/// <summary>整形済み薬局コード</summary>
		[JsonProperty("formattedPharmacyCode")]
		public string FormattedPharmacyCode { get; set; }

		/// <summary>
		/// マシンコードの元値
		/// </summary>
		[JsonProperty("machineCodeRaw")]
		public string MachineCodeRaw { get; set; }

		/// <summary>整形済みマシンコード</summary>
		[JsonProperty("formattedMachine")]
		public string FormattedMachine { get; set; }


	}
}
