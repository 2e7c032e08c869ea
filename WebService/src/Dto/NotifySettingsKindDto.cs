using Newtonsoft.Json;
using PrescribeCommon;
using PrescribeCommon.Models;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 通知設定読込
	/// </summary>
	public class NotifySettingsLoadRestOutDto : SuccessFlagBaseRestOutDto
	{
		/// <summary>メールアドレス配列を取得または設定</summary>
		[JsonProperty("mailAddresses")]
		public NotifyMailAddressRestItem[] MailAddresses { get; set; } = Array.Empty<NotifyMailAddressRestItem>();

		/// <summary>施設 ＩＤ を取得または設定</summary>
		[JsonProperty("facilityId")]
		public Guid FacilityId { get; set; }

		/// <summary>薬局の発番するコードのうち、地域コードを取得または設定</summary>
		[JsonProperty("areaCode")]
		public int AreaCode { get; set; }

		/// <summary>薬局の発番するコードのうち、施設コードを取得または設定</summary>
		[JsonProperty("facilityCode")]
		public int FacilityCode { get; set; }

		/// <summary>薬剤量減少時にメール通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitMail")]
		public bool EnabledNotifyDosingLimitMail { get; set; }

		/// <summary>入居者名を含めるか</summary>
		[JsonProperty("containsDosingLimitInName")]
		public bool ContainsDosingLimitInName { get; set; }

		/// <summary>通知をする時間(全ユーザで共通)</summary>
		[JsonProperty("notifyDosingLimitTimeMinute")]
		public int NotifyDosingLimitTimeMinute { get; set; }

		/// <summary>薬剤量減少時にPNS通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitPns")]
		public bool EnabledNotifyDosingLimitPns { get; set; }

		/// <summary>薬剤量減少時に申送通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitBoard")]
		public bool EnabledNotifyDosingLimitBoard { get; set; }

		/// <summary>薬剤量減少時に申送確認標準状態でON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitBoardConfirm")]
		public bool EnabledNotifyDosingLimitBoardConfirm { get; set; }

		/// <summary>薬剤量減少時に申送確認標準状態で自分不要時自動確認ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitBoardAutoConfirm")]
		public bool EnabledNotifyDosingLimitBoardAutoConfirm { get; set; }

		/// <summary>
		/// 払出しメール通知ON/OFFを判断するプロパティ
		/// </summary>
		[JsonProperty("enabledNotifyDosingResultMail")]
		public bool EnabledNotifyDosingResultMail { get; set; }

		/// <summary>
		/// 払出し時のメール通知条件状態を取得または設定
		/// </summary>
		[JsonProperty("dosingResultConditions")]
		public NotifyDosingResultCondition DosingResultConditions { get; set; }

		/// <summary>
		/// 払出し時のメール通知条件状態(エラー系)を取得または設定
		/// </summary>
		[JsonProperty("dosingResultErrorConditions")]
		public NotifyDosingResultErrorCondition DosingResultErrorConditions { get; set; }

		/// <summary>
		/// 払出し結果通知に入居者名を含めるかどうかを取得または設定
		/// ※未登録時にnullが設定されている場合がある
		/// </summary>
		[JsonProperty("notifyDosingResultInResidentName")]
		public bool? NotifyDosingResultInResidentName { get; set; }

		/// <summary>
		/// 払出し結果通知に職員名を含めるかどうかを取得または設定
		/// ※未登録時にnullが設定されている場合がある
		/// </summary>
		[JsonProperty("notifyDosingResultInStaffName")]
		public bool? NotifyDosingResultInStaffName { get; set; }

		/// <summary>薬剤払出結果報告にてPNS通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingResultPns")]
		public bool EnabledNotifyDosingResultPns { get; set; }

		/// <summary>薬剤払出結果報告にて申送通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingResultBoard")]
		public bool EnabledNotifyDosingResultBoard { get; set; }

		/// <summary>薬剤払出結果報告にて申送確認標準状態でON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingResultBoardConfirm")]
		public bool EnabledNotifyDosingResultBoardConfirm { get; set; }

		/// <summary>薬剤払出結果報告にて申送確認標準状態で自分不要時自動確認ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingResultBoardAutoConfirm")]
		public bool EnabledNotifyDosingResultBoardAutoConfirm { get; set; }
	}

	/// <summary>
	/// 通知先メールアドレス情報
	/// </summary>
	public class NotifyMailAddressRestItem
	{
		/// <summary>なにをしたいのかを表す値を取得または設定</summary>
		[JsonProperty("crud")]
		public NotifyMailSaveCrudType Crud { get; set; }

		/// <summary>行番号を取得または設定</summary>
		[JsonProperty("rowNo")]
		public long RowNo { get; set; }

		/// <summary>施設 ＩＤ を取得または設定</summary>
		[JsonProperty("facilityId")]
		public Guid FacilityId { get; set; }

		/// <summary>薬局の発番するコードのうち、地域コードを取得または設定</summary>
		[JsonProperty("areaCode")]
		public int AreaCode { get; set; }

		/// <summary>薬局の発番するコードのうち、施設コードを取得または設定</summary>
		[JsonProperty("facilityCode")]
		public int FacilityCode { get; set; }

		/// <summary>メールアドレスを取得または設定</summary>
		[JsonProperty("mailAddress")]
		public string MailAddress { get; set; }

		/// <summary>備考を取得または設定</summary>
		[JsonProperty("remarks")]
		public string Remarks { get; set; }

		/// <summary>薬剤量減少時の通知先ON/OFFを取得または設定</summary>
		[JsonProperty("enabledDosingLimit")]
		public bool EnabledDosingLimit { get; set; }

		/// <summary>払出し時の通知先ON/OFFを取得または設定</summary>
		[JsonProperty("enabledDosingResult")]
		public bool EnabledDosingResult { get; set; }
	}

	/// <summary>
	/// 通知設定保存
	/// </summary>
	public class NotifySettingsSaveRestInDto
	{
		/// <summary>施設 ＩＤ を取得または設定</summary>
		[JsonProperty("facilityId")]
		public Guid FacilityId { get; set; }

		/// <summary>薬剤量減少時にメール通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitMail")]
		public bool EnabledNotifyDosingLimitMail { get; set; }

		/// <summary>入居者名を含めるか</summary>
		[JsonProperty("containsDosingLimitInName")]
		public bool ContainsDosingLimitInName { get; set; }

		/// <summary>通知をする時間(全ユーザで共通)</summary>
		[JsonProperty("notifyDosingLimitTimeMinute")]
		public int NotifyDosingLimitTimeMinute { get; set; }

		/// <summary>薬剤量減少時にPNS通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitPns")]
		public bool EnabledNotifyDosingLimitPns { get; set; }

		/// <summary>薬剤量減少時に申送通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitBoard")]
		public bool EnabledNotifyDosingLimitBoard { get; set; }

		/// <summary>薬剤量減少時に申送確認標準状態でON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitBoardConfirm")]
		public bool EnabledNotifyDosingLimitBoardConfirm { get; set; }

		/// <summary>薬剤量減少時に申送確認標準状態で自分不要時自動確認ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingLimitBoardAutoConfirm")]
		public bool EnabledNotifyDosingLimitBoardAutoConfirm { get; set; }

		/// <summary>
		/// 払出しメール通知ON/OFFを判断するプロパティ
		/// </summary>
		[JsonProperty("enabledNotifyDosingResultMail")]
		public bool EnabledNotifyDosingResultMail { get; set; }

		/// <summary>
		/// 払出し時のメール通知条件状態を取得または設定
		/// </summary>
		[JsonProperty("dosingResultConditions")]
		public NotifyDosingResultCondition DosingResultConditions { get; set; }

		/// <summary>
		/// 払出し時のメール通知条件状態(エラー系)を取得または設定
		/// </summary>
		[JsonProperty("dosingResultErrorConditions")]
		public NotifyDosingResultErrorCondition DosingResultErrorConditions { get; set; }

		/// <summary>
		/// 払出し結果通知に入居者名を含めるかどうかを取得または設定
		/// ※未登録時にnullが設定されている場合がある
		/// </summary>
		[JsonProperty("notifyDosingResultInResidentName")]
		public bool? NotifyDosingResultInResidentName { get; set; }

		/// <summary>
		/// 払出し結果通知に職員名を含めるかどうかを取得または設定
		/// ※未登録時にnullが設定されている場合がある
		/// </summary>
		[JsonProperty("notifyDosingResultInStaffName")]
		public bool? NotifyDosingResultInStaffName { get; set; }

		/// <summary>薬剤払出結果報告にてPNS通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingResultPns")]
		public bool? EnabledNotifyDosingResultPns { get; set; }

		/// <summary>薬剤払出結果報告にて申送通知ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingResultBoard")]
		public bool? EnabledNotifyDosingResultBoard { get; set; }

		/// <summary>薬剤払出結果報告にて申送確認標準状態でON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingResultBoardConfirm")]
		public bool? EnabledNotifyDosingResultBoardConfirm { get; set; }

		/// <summary>薬剤払出結果報告にて申送確認標準状態で自分不要時自動確認ON/OFFを判断するプロパティ</summary>
		[JsonProperty("enabledNotifyDosingResultBoardAutoConfirm")]
		public bool? EnabledNotifyDosingResultBoardAutoConfirm { get; set; }

		/// <summary>メールアドレス配列を取得または設定</summary>
		[JsonProperty("mailAddresses")]
		public NotifyMailAddressRestItem[] MailAddresses { get; set; } = Array.Empty<NotifyMailAddressRestItem>();
	}

	/// <summary>
	/// 通知設定保存
	/// </summary>
	public class NotifySettingsSaveRestOutDto : SuccessFlagBaseRestOutDto
	{
	}

	/// <summary>
	/// テストメール送信
	/// </summary>
	public class NotifyTestMailRestInDto
	{
		/// <summary>送信先メールアドレスを取得または設定</summary>
		[JsonProperty("mailAddress")]
		public string MailAddress { get; set; }
	}

	/// <summary>
	/// テストメール送信
	/// </summary>
	public class NotifyTestMailRestOutDto : SuccessFlagBaseRestOutDto
	{
	}
}
