using Newtonsoft.Json;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 職員マスター読込
	/// </summary>
	public class StaffMastersLoadRestOutDto
	{
		/// <summary>施設 ＩＤ を取得または設定</summary>
		[JsonProperty("facilityId")]
		public Guid FacilityId { get; set; }

		/// <summary>看護師記録反映オプション加入状態を取得または設定</summary>
		[JsonProperty("careNoteOption")]
		public CareNoteOptionKind CareNoteOption { get; set; }

		/// <summary>介護ソフトとの同期状態を取得または設定</summary>
		[JsonProperty("careNoteSyncStatus")]
		public CareNoteSyncStatusKind CareNoteSyncStatus { get; set; }

		/// <summary>職員情報配列を取得または設定</summary>
		[JsonProperty("staffs")]
		public StaffItem[] Staffs { get; set; }

		/// <summary>権限状態を取得または設定</summary>
		[JsonProperty("permission")]
		public PermissionStatus Permission { get; set; }

		/// <summary>
		/// 職員情報項目
		/// </summary>
		public class StaffItem
		{
			/// <summary>行番号を取得または設定</summary>
			[JsonProperty("rowNo")]
			public long RowNo { get; set; }

			/// <summary>職員 ＩＤ を取得または設定</summary>
			[JsonProperty("staffId")]
			public Guid StaffId { get; set; }

			/// <summary>施設 ＩＤ を取得または設定</summary>
			[JsonProperty("facilityId")]
			public Guid FacilityId { get; set; }

			/// <summary>独自 ＩＤ を取得または設定</summary>
			[JsonProperty("localId")]
			public string LocalId { get; set; }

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

			/// <summary>所属する職員区分の行番号を取得または設定</summary>
			[JsonProperty("jobRowNo")]
			public long? JobRowNo { get; set; }

			/// <summary>所属する職員区分の表示名を取得または設定</summary>
			[JsonProperty("jobName")]
			public string JobName { get; set; }

			/// <summary>
			/// 確認が必要な職員であることを取得または設定
			/// </summary>
			[JsonProperty("isConfirm")]
			public bool IsConfirm { get; set; }

			/// <summary>
			/// 承認ができる職員であることを取得または設定
			/// </summary>
			[JsonProperty("isApproval")]
			public bool IsApproval { get; set; }

			/// <summary>NFCと一体になっている ID カードを持っているかどうかを取得または設定</summary>
			[JsonProperty("hasNfc")]
			public bool HasNfc { get; set; }

			/// <summary>アカウントの状態を取得または設定</summary>
			[JsonProperty("account")]
			public bool? Account { get; set; }
		}

		/// <summary>
		/// 権限状態
		/// </summary>
		public class PermissionStatus
		{
			/// <summary>作成可能かどうかを取得または設定する</summary>
			[JsonProperty("canCreate")]
			public bool CanCreate { get; set; }
			/// <summary>更新 or 削除 を取得または設定する</summary>
			[JsonProperty("canUpdateOrRemove")]
			public bool CanUpdateOrRemove { get; set; }
			/// <summary>ＱＲ印刷を取得または設定する</summary>
			[JsonProperty("canQrPrint")]
			public bool CanQrPrint { get; set; }
			/// <summary>ＣＳＶ読込みを取得または設定する</summary>
			[JsonProperty("canCsvImport")]
			public bool CanCsvImport { get; set; }
			/// <summary>次画面遷移印刷を取得または設定する</summary>
			[JsonProperty("canNextScreenTransitionPrint")]
			public bool CanNextScreenTransitionPrint { get; set; }
			/// <summary>職員情報項目「確認要」が表示されているかどうかを取得または設定</summary>
			[JsonProperty("visibleCanConfirmField")]
			public bool VisibleCanConfirmField { get; set; }
			/// <summary>職員情報項目「承認可」が表示されているかどうかを取得または設定</summary>
			[JsonProperty("visibleCanApprovalField")]
			public bool VisibleCanApprovalField { get; set; }
			/// <summary>
			/// 介護ソフト向け初回同期を今できるかどうかを取得または設定
			/// </summary>
			[JsonProperty("canFdsFirstSync")]
			public bool CanFdsFirstSync { get; set; }
			/// <summary>
			/// 介護ソフト向け通常同期できるかどうかを取得または設定
			/// </summary>
			[JsonProperty("canFdsSync")]
			public bool CanFdsSync { get; set; }
			/// <summary>
			/// 介護業務者向け初回同期を今できるかどうかを取得または設定
			/// </summary>
			[JsonProperty("canBeeFirstSync")]
			public bool CanBeeFirstSync { get; set; }
			/// <summary>
			/// 介護業務者向け通常同期できるかどうかを取得または設定
			/// </summary>
			[JsonProperty("canBeeSync")]
			public bool CanBeeSync { get; set; }
			/// <summary>見守りサービス利用者紐づけを現時点で出来るかどうかを取得または設定する</summary>
			[JsonProperty("canLanrilorAllocation")]
			public bool CanLanrilorAllocation { get; set; }
		}

		/// <summary>
		/// 介護ソフトとの同期状態を表す値
		/// </summary>
		public enum CareNoteSyncStatusKind
		{
			/// <summary>同期対象なし</summary>
			None,

			/// <summary>介護ソフト向け初回同期の状態</summary>
			FdsFirstSync,

			/// <summary>介護ソフト向け通常同期の状態</summary>
			FdsSync,

			/// <summary>介護業務者向け初回同期の状態</summary>
			BeeFirstSync,

			/// <summary>介護業務者向け通常同期の状態</summary>
			BeeSync,

			/// <summary>見守りサービスとの紐づけの状態</summary>
			LanrilorAllocation,
			/// <summary>見守りサービスとの同期の状態</summary>
			LanrilorSync
		}
	}

}
