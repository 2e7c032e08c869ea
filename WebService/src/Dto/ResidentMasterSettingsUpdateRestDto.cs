using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 利用者情報更新
	/// </summary>
	public class ResidentMasterSettingsUpdateRestInDto
	{
		/// <summary>姓を取得または設定</summary>
		[JsonProperty("lastName")]
		public string LastName { get; set; }

		/// <summary>名を取得または設定</summary>
		[JsonProperty("firstName")]
		public string FirstName { get; set; }

		/// <summary>姓ふりがなを取得または設定</summary>
		[JsonProperty("lastNamePhonetic")]
		public string LastNamePhonetic { get; set; }

		/// <summary>名ふりがなを取得または設定</summary>
		[JsonProperty("firstNamePhonetic")]
		public string FirstNamePhonetic { get; set; }

		/// <summary>居室を取得または設定</summary>
		[JsonProperty("room")]
		public string Room { get; set; }

		/// <summary>誕生日を取得または設定</summary>
		[JsonProperty("birthday")]
		public DateTime? Birthday { get; set; }

		/// <summary>割り当てる施設グループマスターの連番配列を取得または設定</summary>
		[JsonProperty("allocationGroupMasterRowNoes")]
		public long[] AllocationGroupMasterRowNoes { get; set; }

		/// <summary>解除する施設グループマスターの連番配列を取得または設定</summary>
		[JsonProperty("removeGroupMasterRowNoes")]
		public long[] RemoveGroupMasterRowNoes { get; set; }

		/// <summary>利用者写真更新モードかどうかを取得または設定</summary>
		[JsonProperty("isPhotoUpdate")]
		public bool IsPhotoUpdate { get; set; }

		/// <summary>更新する画像の Base64 文字列を取得または設定</summary>
		[JsonProperty("updatePhotoBase64")]
		public string UpdatePhotoBase64 { get; set; }
	}

	/// <summary>
	/// 利用者情報更新
	/// </summary>
	public class ResidentMasterSettingsUpdateRestOutDto
	{
		/// <summary>処理が成功したかどうかを取得または設定</summary>
		[JsonProperty("isSuccess")]
		public bool IsSuccess { get; set; }

		/// <summary>利用者への表示用メッセージを取得または設定</summary>
		[JsonProperty("userMessage")]
		public string Message { get; set; }

	}

	/// <summary>
	/// 利用者情報削除
	/// </summary>
	public class ResidentMasterSettingsRemoveRestInDto
	{
	}

	/// <summary>
	/// 利用者情報削除
	/// </summary>
	public class ResidentMasterSettingsRemoveRestOutDto
	{
		/// <summary>処理が成功したかどうかを取得または設定</summary>
		[JsonProperty("isSuccess")]
		public bool IsSuccess { get; set; }

		/// <summary>利用者への表示用メッセージを取得または設定</summary>
		[JsonProperty("userMessage")]
		public string Message { get; set; }

	}
}
