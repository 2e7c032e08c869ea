using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// ネクストモバイル施設パラメータ情報取得RestOutDto
	/// </summary>
	public class MobileFacilityParameterSettingsRestOutDto
	{
		/// <summary>
		/// 最終更新日
		/// </summary>
		[JsonProperty("updateJst")]
		public DateTimeOffset? UpdateJst { get; set; }

		/// <summary>
		/// 保存権限の有無
		/// </summary>
		[JsonProperty("canSave")]
		public bool CanSave { get; set; }

		/// <summary>
		/// 全般
		/// </summary>
		[JsonProperty("general")]
		public ParameterSettingsGeneral General { get; set; }

		/// <summary>
		/// 服薬時確認情報
		/// </summary>
		[JsonProperty("dosingCheck")]
		public ParameterSettingsDosingCheck DosingCheck { get; set; }

		/// <summary>
		/// 未完了情報
		/// </summary>
		[JsonProperty("notCompleted")]
		public ParameterSettingsNotCompleted NotCompleted { get; set; }

		/// <summary>
		/// 写真登録情報
		/// </summary>
		[JsonProperty("registerPhoto")]
		public ParameterSettingsRegisterPhoto RegisterPhoto { get; set; }

		/// <summary>
		/// 全般情報
		/// </summary>
		public class ParameterSettingsGeneral
		{
			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("scanAreaRangeMin")]
			public int ScanAreaRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("scanAreaRangeMax")]
			public int ScanAreaRangeMax { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("connectionTimeoutSecRangeMin")]
			public int ConnectionTimeoutSecRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("connectionTimeoutSecRangeMax")]
			public int ConnectionTimeoutSecRangeMax { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("readTimeoutSecRangeMin")]
			public int ReadTimeoutSecRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("readTimeoutSecRangeMax")]
			public int ReadTimeoutSecRangeMax { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("staffAllocationResetMinuteRangeMin")]
			public int StaffAllocationResetMinuteRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("staffAllocationResetMinuteRangeMax")]
			public int StaffAllocationResetMinuteRangeMax { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("masterSyncIntervalHourRangeMin")]
			public int MasterSyncIntervalHourRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("masterSyncIntervalHourRangeMax")]
			public int MasterSyncIntervalHourRangeMax { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("localDbAllClearIntervalDayRangeMin")]
			public int LocalDbAllClearIntervalDayRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("localDbAllClearIntervalDayRangeMax")]
			public int LocalDbAllClearIntervalDayRangeMax { get; set; }

			/// <summary>
			/// ダイアログ文字サイズ
			/// </summary>
			[JsonProperty("dialogTextSize")]
			public NextMobileDialogTextSize DialogTextSize { get; set; }

			/// <summary>
			/// ネットワーク接続状態確認
			/// </summary>
			[JsonProperty("checkNetwork")]
			public bool CheckNetwork { get; set; }

			/// <summary>
			/// スキャン範囲
			/// </summary>
			[JsonProperty("scanArea")]
			public int ScanArea { get; set; }

			/// <summary>
			/// 前面カメラ活用
			/// </summary>
			[JsonProperty("frontCameraAllScreen")]
			public bool FrontCameraAllScreen { get; set; }

			/// <summary>
			/// API通信タイムアウト
			/// </summary>
			[JsonProperty("connectionTimeoutSec")]
			public int ConnectionTimeoutSec { get; set; }

			/// <summary>
			/// API通信タイムアウト(バーコード読取時)
			/// </summary>
			[JsonProperty("readTimeoutSec")]
			public int ReadTimeoutSec { get; set; }

			/// <summary>
			/// 職員割り当てリセット時刻
			/// </summary>
			[JsonProperty("staffAllocationResetMinute")]
			public int StaffAllocationResetMinute { get; set; }

			/// <summary>
			/// 職員割り当てリセット_時間内の割り当て
			/// </summary>
			[JsonProperty("staffReallocationKind")]
			public NextMobileStaffReallocationKind StaffReallocationKind { get; set; }

			/// <summary>
			/// マスタ同期間隔
			/// </summary>
			[JsonProperty("masterSyncIntervalHour")]
			public int MasterSyncIntervalHour { get; set; }

			/// <summary>
			/// ローカルDBの完全クリア間隔
			/// </summary>
			[JsonProperty("localDbAllClearIntervalDay")]
			public LocalDbAllClearInterval LocalDbAllClearIntervalDay { get; set; }
		}

		/// <summary>
		/// 服薬時確認情報
		/// </summary>
		public class ParameterSettingsDosingCheck
		{
			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("connectionTimeoutSecRangeMin")]
			public int ConnectionTimeoutSecRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("connectionTimeoutSecRangeMax")]
			public int ConnectionTimeoutSecRangeMax { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("readTimeoutSecRangeMin")]
			public int ReadTimeoutSecRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("readTimeoutSecRangeMax")]
			public int ReadTimeoutSecRangeMax { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("resetIntervalSecRangeMin")]
			public int ResetIntervalSecRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("resetIntervalSecRangeMax")]
			public int ResetIntervalSecRangeMax { get; set; }

			/// <summary>
			/// タイムアウト（接続確認）
			/// </summary>
			[JsonProperty("connectionTimeoutSec")]
			public int ConnectionTimeoutSec { get; set; }

			/// <summary>
			/// タイムアウト（データ取得）
			/// </summary>
			[JsonProperty("readTimeoutSec")]
			public int ReadTimeoutSec { get; set; }

			/// <summary>
			/// 薬確認QR読み取り時にスキャン音を鳴らす
			/// </summary>
			[JsonProperty("scanSound")]
			public bool ScanSound { get; set; }

			/// <summary>
			/// 薬確認QR読み取り時にスキャンバイブを鳴らす
			/// </summary>
			[JsonProperty("scanVibration")]
			public bool ScanVibration { get; set; }

			/// <summary>
			/// 薬確認OK時の音
			/// </summary>
			[JsonProperty("okSound")]
			public NextMobileOkSound OkSound { get; set; }

			/// <summary>
			/// 薬確認NG時の音
			/// </summary>
			[JsonProperty("ngSound")]
			public NextMobileNgSound NgSound { get; set; }

			/// <summary>
			/// 服用薬の確認リセット(時間)
			/// </summary>
			[JsonProperty("resetIntervalSec")]
			public int ResetIntervalSec { get; set; }

			/// <summary>
			/// 確認結果画面レイアウト
			/// </summary>
			[JsonProperty("layout")]
			public NextMobileDosingCheckResultUiLayout Layout { get; set; }

			/// <summary>
			/// すべて確認済みの時「この割振で終了」の表示
			/// </summary>
			[JsonProperty("confirmContinue")]
			public bool ConfirmContinue { get; set; }

			/// <summary>
			/// すべて確認済みの時「全ての割振で終了」の表示
			/// </summary>
			[JsonProperty("confirmStop")]
			public bool ConfirmStop { get; set; }

			/// <summary>
			/// 薬剤の未確認が「一件以上ある」時「保留」の表示
			/// </summary>
			[JsonProperty("confirmPending")]
			public bool ConfirmPending { get; set; }

			/// <summary>
			/// 確認で[NG]「一件以上ある」時はバイブを鳴らす
			/// </summary>
			[JsonProperty("errorVibration")]
			public bool ErrorVibration { get; set; }

			/// <summary>
			/// 確認で[NG]「一件以上ある」時は音声で通知
			/// </summary>
			[JsonProperty("speech")]
			public bool Speech { get; set; }

			/// <summary>
			/// 確認が完了した時が通知する
			/// </summary>
			[JsonProperty("notifyCompleted")]
			public bool NotifyCompleted { get; set; }

			/// <summary>
			/// 保留状態を「警告(50%)」以上で禁止する
			/// </summary>
			[JsonProperty("pending")]
			public bool Pending { get; set; }

			/// <summary>
			/// QR読取時の「検索中○○」表示
			/// </summary>
			[JsonProperty("qrScanCategorySpeech")]
			public bool QrScanCategorySpeech { get; set; }

			/// <summary>
			/// 画面遷移QR
			/// </summary>
			[JsonProperty("screenTransitionQrKind")]
			public NextMobileDosingCheckScreenTransitionQrKind ScreenTransitionQrKind { get; set; } = NextMobileDosingCheckScreenTransitionQrKind.Restrict;
		}

		/// <summary>
		/// 未完了情報
		/// </summary>
		public class ParameterSettingsNotCompleted
		{
			/// <summary>
			/// ネクストモバイル施設パラメータ設定の下限値
			/// </summary>
			[JsonProperty("reFleshIntervalSecRangeMin")]
			public int ReFleshIntervalSecRangeMin { get; set; }

			/// <summary>
			/// ネクストモバイル施設パラメータ設定の上限値
			/// </summary>
			[JsonProperty("reFleshIntervalSecRangeMax")]
			public int ReFleshIntervalSecRangeMax { get; set; }

			/// <summary>
			/// 未登録データの自動再読み込み(時間)
			/// </summary>
			[JsonProperty("reloadIntervalSec")]
			public int ReloadIntervalSec { get; set; }

			/// <summary>
			/// 未登録理由フィルタ
			/// </summary>
			[JsonProperty("reasonUnregisteredFilter")]
			public bool ReasonUnregisteredFilter { get; set; }

			/// <summary>
			/// グループ分けをする
			/// </summary>
			[JsonProperty("holdGroup")]
			public bool HoldGroup { get; set; }

			/// <summary>
			/// 「理由登録」時に職員コードを必須とする
			/// </summary>
			[JsonProperty("requiredReasonRegistrationStaff")]
			public bool RequiredReasonRegistrationStaff { get; set; }
		}

		/// <summary>
		/// 写真登録情報
		/// </summary>
		public class ParameterSettingsRegisterPhoto
		{
			/// <summary>
			/// 「写真登録」時に職員コードを必須とする
			/// </summary>
			[JsonProperty("requiredPhotoRegistrationStaff")]
			public bool RequiredPhotoRegistrationStaff { get; set; }
		}
	}
}
