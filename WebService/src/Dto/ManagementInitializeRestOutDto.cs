using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 管理画面初期化RestOutDto
	/// </summary>
	public class ManagementInitializeRestOutDto
	{
		/// <summary>
		/// 管理権限情報
		/// </summary>
		[JsonProperty("permissions")]
		public ManagementPermissionRestItem Permissions { get; set; }

		/// <summary>
		/// 管理権限情報アイテム
		/// </summary>
		public class ManagementPermissionRestItem
		{
			/// <summary>
			/// ネクストモバイル端末パラメータ情報の管理権限
			/// </summary>
			[JsonProperty("nextMobileDeviceParameter")]
			public bool NextMobileDeviceParameter { get; set; }

			/// <summary>
			/// ネクストモバイル施設機能権限の管理権限
			/// </summary>
			[JsonProperty("nextMobileFacilityPermissions")]
			public bool NextMobileFacilityPermissions { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ情報の管理権限
			/// </summary>
			[JsonProperty("nextMobileFacilityModeSettings")]
			public bool NextMobileFacilityModeSettings { get; set; }

			/// <summary>
			/// ネクストモバイル施設別端末機能設定の管理権限
			/// </summary>
			[JsonProperty("nextMobileFacilityDevices")]
			public bool NextMobileFacilityDevices { get; set; }

			/// <summary>
			/// 職種マスタの管理権限
			/// </summary>
			[JsonProperty("jobMaster")]
			public bool JobMaster { get; set; }

			/// <summary>
			/// ロールマスタの管理権限
			/// </summary>
			[JsonProperty("roleMaster")]
			public bool RoleMaster { get; set; }

			/// <summary>
			/// アカウントマスタの管理権限
			/// </summary>
			[JsonProperty("accountMaster")]
			public bool AccountMaster { get; set; }

			/// <summary>
			/// システム連携_LANRILOR申請情報の管理権限
			/// </summary>
			[JsonProperty("systemLinkLanrilorSettings")]
			public bool SystemLinkLanrilorSettings { get; set; }
		}
	}
}
