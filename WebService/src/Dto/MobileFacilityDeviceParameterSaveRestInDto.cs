using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-sub-mobile-application-隅までやること.md
    /// ①モバイル配置HTTP通信パラメータ保存要求REST入力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/モバイル配置
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class MobileFacilityDeviceParameterSaveRestInDto
    {
        #region プロパティ

        /// <summary>
        /// モバイル全般パラメータ
        /// </summary>
        [JsonProperty("general")]
        public ParameterSettingsGeneral General { get; set; }
        /// <summary>
        /// モバイル鑑査パラメータ
        /// </summary>
        [JsonProperty("dosingCheck")]
        public ParameterSettingsDosingCheck DosingCheck { get; set; }
        /// <summary>
        /// モバイル未完了一覧パラメータ
        /// </summary>
        [JsonProperty("notCompleted")]
        public ParameterSettingsNotCompleted NotCompleted { get; set; }
        /// <summary>
        /// モバイル写真登録パラメータ
        /// </summary>
        [JsonProperty("registerPhoto")]
        public ParameterSettingsRegisterPhoto RegisterPhoto { get; set; }
        #endregion

        /// <summary>
        /// モバイル全般パラメータ
        /// </summary>
        public class ParameterSettingsGeneral
        {
            /// <summary>ダイアログ文字サイズ</summary>
            [JsonProperty("dialogTextSize")]
            public NextMobileDialogTextSize? DialogTextSize { get; set; }
            /// <summary>ネットワーク確認</summary>
            [JsonProperty("checkNetwork")]
            public bool? CheckNetwork { get; set; }
            /// <summary>スキャンエリア</summary>
            [JsonProperty("scanArea")]
            public int? ScanArea { get; set; }
            /// <summary>インカメラ全画面</summary>
            [JsonProperty("frontCameraAllScreen")]
            public bool? FrontCameraAllScreen { get; set; }
            /// <summary>コネクションタイムアウト秒</summary>
            [JsonProperty("connectionTimeoutSec")]
            public int? ConnectionTimeoutSec { get; set; }
            /// <summary>リードタイムアウト秒</summary>
            [JsonProperty("readTimeoutSec")]
            public int? ReadTimeoutSec { get; set; }
            /// <summary>スタッフ割当リセット分</summary>
            [JsonProperty("staffAllocationResetMinute")]
            public int? StaffAllocationResetMinute { get; set; }
            /// <summary>スタッフ再割当種別</summary>
            [JsonProperty("staffReallocationKind")]
            public NextMobileStaffReallocationKind? StaffReallocationKind { get; set; }
            /// <summary>マスタ同期間隔時</summary>
            [JsonProperty("masterSyncIntervalHour")]
            public int? MasterSyncIntervalHour { get; set; }
            /// <summary>ローカルDB全クリア間隔日</summary>
            [JsonProperty("localDbAllClearIntervalDay")]
            public LocalDbAllClearInterval? LocalDbAllClearIntervalDay { get; set; }
        }

        /// <summary>
        /// モバイル鑑査パラメータ
        /// </summary>
        public class ParameterSettingsDosingCheck
        {
            /// <summary>コネクションタイムアウト秒</summary>
            [JsonProperty("connectionTimeoutSec")]
            public int? ConnectionTimeoutSec { get; set; }
            /// <summary>リードタイムアウト秒</summary>
            [JsonProperty("readTimeoutSec")]
            public int? ReadTimeoutSec { get; set; }
            /// <summary>QRスキャン音</summary>
            [JsonProperty("scanSound")]
            public bool? ScanSound { get; set; }
            /// <summary>QRスキャン振動</summary>
            [JsonProperty("scanVibration")]
            public bool? ScanVibration { get; set; }
            /// <summary>OK音</summary>
            [JsonProperty("okSound")]
            public NextMobileOkSound? OkSound { get; set; }
            /// <summary>NG音</summary>
            [JsonProperty("ngSound")]
            public NextMobileNgSound? NgSound { get; set; }
            /// <summary>リセット間隔秒</summary>
            [JsonProperty("resetIntervalSec")]
            public int? ResetIntervalSec { get; set; }
            /// <summary>画面遷移QR種別</summary>
            [JsonProperty("screenTransitionQrKind")]
            public NextMobileDosingCheckScreenTransitionQrKind? ScreenTransitionQrKind { get; set; }
            /// <summary>結果表示レイアウト</summary>
            [JsonProperty("layout")]
            public NextMobileDosingCheckResultUiLayout? Layout { get; set; }
            /// <summary>継続可能なNG</summary>
            [JsonProperty("confirmContinue")]
            public bool? ConfirmContinue { get; set; }
            /// <summary>鑑査中止可能なNG</summary>
            [JsonProperty("confirmStop")]
            public bool? ConfirmStop { get; set; }
            /// <summary>保留可能なNG</summary>
            [JsonProperty("confirmPending")]
            public bool? ConfirmPending { get; set; }
            /// <summary>エラー振動</summary>
            [JsonProperty("errorVibration")]
            public bool? ErrorVibration { get; set; }
            /// <summary>スピーチ</summary>
            [JsonProperty("speech")]
            public bool? Speech { get; set; }
            /// <summary>鑑査完了通知</summary>
            [JsonProperty("notifyCompleted")]
            public bool? NotifyCompleted { get; set; }
            /// <summary>保留</summary>
            [JsonProperty("pending")]
            public bool? Pending { get; set; }
            /// <summary>QRスキャン区分スピーチ</summary>
            [JsonProperty("qrScanCategorySpeech")]
            public bool? QrScanCategorySpeech { get; set; }
        }

        /// <summary>
        /// モバイル未完了一覧パラメータ
        /// </summary>
        public class ParameterSettingsNotCompleted
        {
            /// <summary>リロード間隔秒</summary>
            [JsonProperty("reloadIntervalSec")]
            public int? ReloadIntervalSec { get; set; }
            /// <summary>理由未登録絞り込み</summary>
            [JsonProperty("reasonUnregisteredFilter")]
            public bool? ReasonUnregisteredFilter { get; set; }
            /// <summary>保留グループ</summary>
            [JsonProperty("holdGroup")]
            public bool? HoldGroup { get; set; }
            /// <summary>理由登録時スタッフ指定必須</summary>
            [JsonProperty("requiredReasonRegistrationStaff")]
            public bool? RequiredReasonRegistrationStaff { get; set; }
        }

        /// <summary>
        /// モバイル写真登録パラメータ
        /// </summary>
        public class ParameterSettingsRegisterPhoto
        {
            /// <summary>写真登録時スタッフ指定必須</summary>
            [JsonProperty("requiredPhotoRegistrationStaff")]
            public bool? RequiredPhotoRegistrationStaff { get; set; }
        }
    }
}
