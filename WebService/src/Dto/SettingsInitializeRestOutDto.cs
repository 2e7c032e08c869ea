using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 初期化
	/// </summary>
	public class SettingsInitializeRestOutDto
	{
		/// <summary>理由設定を扱えるかどうかを取得または設定</summary>
		[JsonProperty("canReasonAny")]
		public bool CanReasonAny { get; set; }

		/// <summary>メール通知設定を読込み可能かどうかを取得または設定</summary>
		[JsonProperty("canNotifyMailRead")]
		public bool CanNotifyMailRead { get; set; }

		/// <summary>メール通知設定を保存可能かどうかを取得または設定</summary>
		[JsonProperty("canNotifyMailSave")]
		public bool CanNotifyMailSave { get; set; }

		/// <summary>設定を読込み可能かどうかを取得または設定</summary>
		[JsonProperty("canSettingsRead")]
		public bool CanSettingsRead { get; set; }

		/// <summary>設定を保存可能かどうかを取得または設定</summary>
		[JsonProperty("canSettingsSave")]
		public bool CanSettingsSave { get; set; }
	}
}
