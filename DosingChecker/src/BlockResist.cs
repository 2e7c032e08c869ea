/*
 * Runs a dialog that registers a block of dosing plans in one of three modes. In Auto, a start QR
 * and an end QR are scanned and then sent together. In QuantityInput, a start QR is scanned and a
 * day count is typed. In Manual, a date, a day count, a resident and a take timing are picked by
 * hand. Scans arrive through the static Common.EventDelegate.ReceiveQrCodeEvent; the handler is
 * detached while a scan or registration is in progress and attached again afterwards. _inputData
 * carries the start QR between scans, and _isCompleted makes the next valid scan reset the form.
 * Results update the three status labels and raise DataUpdateNotifyEvent and
 * DosingKindVisibleTrueChangeEvent for the owner. Closing sets _isCleanup, saves the window
 * position if that setting is on, detaches the QR handler and raises DialogExitEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Velnelin.Common.Tools.LogOutput;
using DosingChecker.Config;
using DosingChecker.Properties;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace DosingChecker
{
    /// <summary>
    /// 予定一括登録処理 ダイアログクラス
    /// </summary>
    public partial class BlockResist : Common.BaseClass
    {
        #region record
        /// <summary>
        /// 入力情報の一時保持用susbtitution data
        /// </summary>
        public class InputData
        {
            /// <summary>
            /// Raw text of the start QR exactly as received; Auto and QuantityInput registration
            /// send it to the server unchanged.
            /// </summary>
            public string RawFromQr { get; set; }

            /// <summary>
            /// Raw text of the end QR; only the Auto path sets it, and only after the quantity
            /// check passes.
            /// </summary>
            public string RawToQr { get; set; }

            /// <summary>
            /// Plan date that the server parsed from the start QR; it stays DateTime.MinValue until
            /// a start QR has been accepted.
            /// </summary>
            public DateTime From { get; set; }

            /// <summary>
            /// DateTime.MinValue marks "no start date yet". A start QR carrying that date would
            /// look as if nothing had been scanned.
            /// </summary>
            public bool HasFrom => From != DateTime.MinValue;

            /// <summary>
            /// Empty state with HasFrom false; ClearParams and the unknown-mode branch of the QR
            /// handler use it to forget the start scan.
            /// </summary>
            public InputData() : this(DateTime.MinValue, string.Empty)
            {
            }

            /// <summary>
            /// Used when a start QR is accepted; the end QR starts empty and is filled in later.
            /// </summary>
            public InputData(DateTime from, string fromQr) : this(from, fromQr, string.Empty)
            {
            }

            /// <summary>
            /// Sets all three values directly; no checks are made on the date or the strings.
            /// </summary>
            public InputData(DateTime from, string fromQr, string toQr)
            {
                From = from;
                RawFromQr = fromQr;
                RawToQr = toQr;
            }
        }

        #endregion

        /// <summary>
        /// ログに出すパスネーム
        /// </summary>
        protected override string ThisName => "一括登録画面";

        /// <summary>
        /// 一括登録モード入力状態(未完了)
        /// </summary>
        private readonly Color _statusOffColor = Color.LightGray;

        /// <summary>
        /// 一括登録モード入力状態(完了)
        /// </summary>
        private readonly Color _statusOnColor = Color.LightGreen;

        /// <summary>
        /// 一括登録モード入力状態(失敗)
        /// </summary>
        private readonly Color _statusFailedColor = Color.LightPink;

        /// <summary>
        /// Shown when the start-date switch in the QR handler falls to its default branch.
        /// </summary>
        private const string InvalidStepError = "到達不能なコードが検出されました。";

        /// <summary>
        /// Thrown by ChangeMode's default branch, which the Enum.IsDefined fallback makes
        /// unreachable.
        /// </summary>
        private const string InvalidReadModeError = "読取モードが不正です。";

        private const string InvalidQrReadAtManualInputError = "登録モード「条件指定」では、QRコードの読取機能を使用することはできません。";

        /// <summary>
        /// Shown in QuantityInput mode when a second QR arrives after a start date is already held.
        /// </summary>
        private const string DuplicatedFromQrError = "既に開始日を含むQRコードの読取が完了しています。";

        private const string FromQrCompletedAtAutoInfo = "QRコード「開始日」読取完了。終了日のQRコードを読取ってください。";

        private const string FromQrCompletedAtQuantityInfo = "QRコード「開始日」読取完了。日数(日分)を指定後、「登録」を行ってください。";

        /// <summary>
        /// Shown when CalcQuantity rejects the start date, end date and interval combination with
        /// an ArgumentException.
        /// </summary>
        private const string FailedCalcPlanDateError = "服用期間(開始日～終了日)と服用間隔が一致しなかった為、一括登録を中止しました。";

        /// <summary>
        /// Shown by the catch blocks around registration for any exception, whatever its type.
        /// </summary>
        private const string FailedRemoteConnectError = "予定登録時に通信異常が発生しました。インターネットへの接続を確認して下さい。";

        /// <summary>
        /// Manual mode: shown when CalcToDate throws an ArgumentException; registration then stops
        /// before any resident or timing check.
        /// </summary>
        private const string FailedCalcToDateError = "終了日の取得に失敗した為、登録処理を中止しました。日数（日分）を入力してください。";

        private const string BadSelectResidentError = "入居者が選択されていない為、登録処理を中止しました。";

        private const string BadSelectDosingKindError = "服用時点コードが選択されていない為、登録処理を中止しました。";

        /// <summary>
        /// QuantityInput mode: shown when the register button is pressed before a start QR is held.
        /// </summary>
        private const string NotReadFromQrError = "薬袋QRコードが読み取られていない為、処理を中止ました。";

        private const string FailedCalcToDateOfQuantityError = "終了日の計算に失敗した為、処理を中止しました。日数（日分）を入力後、「登録」ボタンを押下してください。";

        /// <summary>
        /// Shown when the register button is pressed in Auto mode, where registration starts from
        /// the end scan instead.
        /// </summary>
        private const string InvalidRegisterButtonAtAutoError = "登録モード「AUTO」で登録ボタンは使用できません。";

        /// <summary>
        /// Used both by the register click handler and by the mode radio handler when no known mode
        /// applies.
        /// </summary>
        private const string BadReadModeError = "判定不能な読取モードが検出された為、処理を中止しました。";

        /// <summary>
        /// Holds status1Label, status2Label and status3Label in that order; every SetStatus
        /// overload indexes into it, so an index outside 0 to 2 throws IndexOutOfRangeException.
        /// </summary>
        private readonly Label[] _statusLabels;

        /// <summary>
        /// 処理状態テキスト_開始日読取
        /// </summary>
        private const string StatusQrStart = "開始日読取";

        /// <summary>
        /// 処理状態テキスト_終了日読取
        /// </summary>
        private const string StatusQrEnd = "終了日読取";

        /// <summary>
        /// 処理状態テキスト_条件入力
        /// </summary>
        private const string StatusManualInput = "条件入力";

        /// <summary>
        /// 処理状態テキスト_日数入力
        /// </summary>
        private const string StatusQuantityInput = "日数入力";

        /// <summary>
        /// 処理状態テキスト_完了
        /// </summary>
        private const string StatusCompleted = "完了";

        /// <summary>
        /// 処理状態テキスト_失敗
        /// </summary>
        private const string StatusFailed = "失敗";

        /// <summary>
        /// Set to true once a registration attempt finishes; the QR handler then calls Clear before
        /// using the next scan. Manual registration resets it to false in its finally.
        /// </summary>
        private bool _isCompleted;

        /// <summary>
        /// dispose通過後フラグ
        /// </summary>
        private volatile bool _isCleanup;

        /// <summary>
        /// Set only when the resident selection dialog returns OK and cleared by
        /// ClearInputControls; Manual registration refuses null or Guid.Empty.
        /// </summary>
        private Guid? _selectResidentId;

        /// <summary>
        /// Set only when the take-timing selection dialog returns OK; Manual registration refuses
        /// null or Guid.Empty, the same as for the resident.
        /// </summary>
        private Guid? _selectTakeTimingId;

        /// <summary>
        /// Sends the three block registration requests; the constructor creates it with a behaviour
        /// object bound to this form.
        /// </summary>
        private readonly IPlanRepository _repository;

        /// <summary>
        /// Used only to parse scanned QR text on the server before the dialog acts on it.
        /// </summary>
        private readonly ISharedRepository _sharedRepository;

        /// <summary>
        /// Replaced with a new instance on each start scan or reset; only RawToQr is changed in
        /// place, by the Auto end scan.
        /// </summary>
        private BlockResist.InputData _inputData;

        /// <summary>
        /// Sent with every repository call and passed to both selection dialogs.
        /// </summary>
        private readonly Guid _facilityId;

        /// <summary>
        /// Passed only to the selection dialogs, together with the facility id.
        /// </summary>
        private readonly string _facilityName;

        /// <summary>
        /// Container for generated components; Dispose releases it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Lock disables this panel, and with it every input control, while a registration is
        /// awaited.
        /// </summary>
        private Panel inputPanel;

        /// <summary>
        /// Day count; ChangeMode and ClearInputControls reset it to 0, the Load handler caps it at
        /// 180, and each Value change recomputes the end-date preview.
        /// </summary>
        private NumericUpDown quantityUpDownButton;

        private Label quantityTitleLabel;

        private Label planDateTitleLabel;

        private Label planDateTitleLabel2;

        /// <summary>
        /// Start date; only Manual mode enables it, and in the QR modes it shows the date parsed
        /// from the start QR.
        /// </summary>
        private DateTimePicker fromPlanDateTimePicker;

        /// <summary>
        /// Display only; ReFleshPlanDates fills it, and it is empty when the date helper rejects
        /// the inputs.
        /// </summary>
        private TextBox toPlanDateTextBox;

        private Label residentTitleLabel;

        private Label dosingKindTitleLabel;

        /// <summary>
        /// Shows the take-timing name from a selection dialog or from a registration result.
        /// </summary>
        private TextBox dosingKindReadOnlyTextBox;

        /// <summary>
        /// Shows the resident name from a selection dialog or from a registration result.
        /// </summary>
        private TextBox residentReadOnlyTextBox;

        private Label quantitySupplyLabel;

        /// <summary>
        /// Each of the three mode buttons sends CheckedChanged to modeRadioButton_CheckedChanged.
        /// </summary>
        private RadioButton manualModeRadioButton;

        private RadioButton autoModeRadioButton;

        private Label headerTitleLabel;

        private FlowLayoutPanel modeFloatLayoutPanel;

        private Label modeTitleLabel;

        private RadioButton quantityInputModeRadioButton;

        /// <summary>
        /// ChangeMode sets this to the guide text of the current mode from PlanResource.
        /// </summary>
        private Label detailLabel;

        /// <summary>
        /// Holds the register and close buttons; Lock and Unlock toggle it together with
        /// inputPanel.
        /// </summary>
        private Panel buttonPanel;

        /// <summary>
        /// Bound to interval pairs whose Value is the number of days skipped between doses;
        /// GetIntervalDay reads it.
        /// </summary>
        private ComboBox planDateIntervalComboBox;

        private Label label1;

        /// <summary>
        /// First of the three progress labels; the constructor puts it at index 0 of _statusLabels.
        /// </summary>
        private Label status1Label;

        private Label status2Label;

        private Label status3Label;

        private FlowLayoutPanel flowLayoutPanel1;

        private Label label2;

        private Label label3;

        private Label label4;

        private Label label5;

        private Common.ucCommandButton button_Cancel;

        /// <summary>
        /// Enabled by ChangeMode only in Manual mode, by the QR handler after a QuantityInput start
        /// scan, and turned off after each Auto or QuantityInput attempt.
        /// </summary>
        private Common.ucCommandButton button_Resist;

        /// <summary>
        /// Opens the settings dialog with the QR handler detached.
        /// </summary>
        private Common.ucCommandButton SettingsButton;

        /// <summary>
        /// Visible only in Manual mode, where the resident has to be chosen by hand.
        /// </summary>
        private Button SelectResidentButton;

        /// <summary>
        /// Visible only in Manual mode, where the take timing has to be chosen by hand.
        /// </summary>
        private Button SelectTakeTimingButton;

        /// <summary>
        /// 処理状態テキスト変更
        /// </summary>
        /// <param name="st1Str">処理状態１テキスト</param>
        /// <param name="st1Color">処理状態１テキスト</param>
        /// <param name="st2Str">処理状態２テキスト</param>
        /// <param name="st2Color">処理状態２テキスト</param>
        /// <param name="st3Str">処理状態3テキスト</param>
        /// <param name="st3Color">処理状態3テキスト</param>
        private void SetStatus(
            string st1Str,
            Color st1Color,
            string st2Str,
            Color st2Color,
            string st3Str,
            Color st3Color)
        {
            // Writes the text and colour of all three labels in index order; ChangeMode uses it to
            // reset the whole progress strip for a mode.
            _statusLabels[0].Text = st1Str;
            _statusLabels[0].BackColor = st1Color;

            _statusLabels[1].Text = st2Str;
            _statusLabels[1].BackColor = st2Color;

            _statusLabels[2].Text = st3Str;
            _statusLabels[2].BackColor = st3Color;
        }

        /// <summary>
        /// 処理状態色変更
        /// </summary>
        /// <param name="index">変更したい処理状態ラベルlistのindex</param>
        /// <param name="color">変更したい色</param>
        private void SetStatus(int index, Color color)
            => _statusLabels[index].BackColor =color;

        /// <summary>
        /// 処理状態テキスト・色変更
        /// </summary>
        /// <param name="index">変更したいindex</param>
        /// <param name="str">変更したいテキスト</param>
        /// <param name="color">変更したい色</param>
        private void SetStatus(int index, string str, Color color)
        {
            // Replaces text and colour of one label; the failure and completion paths use it on
            // index 2. The colour-only overload keeps the existing text.
            _statusLabels[index].Text = str;
            _statusLabels[index].BackColor = color;
        }

        /// <summary>
        /// 登録モード readonly prop
        /// </summary>
        public Common.BlockRegistMode ReadMode { get; private set; }

        /// <summary>
        /// 登録モード変更
        /// </summary>
        /// <param name="mode">変更したいモード</param>
        private void ChangeMode(Common.BlockRegistMode mode)
        {
            // An undefined value, for example a bad stored setting cast to the enum, falls back to
            // Auto. After this check, the default branch below cannot be reached.
            if (!Enum.IsDefined(typeof(Common.BlockRegistMode), mode))
            {
                mode = Common.BlockRegistMode.Auto;
            }

            // All three text boxes stay read-only in every mode; their text comes only from
            // recalculation, the selection dialogs or server results.
            toPlanDateTextBox.ReadOnly = true;
            residentReadOnlyTextBox.ReadOnly = true;
            dosingKindReadOnlyTextBox.ReadOnly = true;

            //全モード共通の初期化
            ClearParams();
            // ClearParams runs first, so _inputData is empty before the control resets raise their
            // change handlers.
            ClearInputControls();
            // Both name boxes are shown in every mode; only the selection buttons next to them
            // depend on the mode.
            residentReadOnlyTextBox.Visible = true;
            dosingKindReadOnlyTextBox.Visible = true;

            switch (mode)
            {
                // Auto keeps every input off, and the QR handler enables the interval combo only
                // after the start scan.
                case Common.BlockRegistMode.Auto:
                    fromPlanDateTimePicker.Enabled = false; //QR読み取りのみ
                    quantityUpDownButton.Enabled = false; //読み取り系なのでオフ
                    SelectResidentButton.Visible = false;
                    SelectTakeTimingButton.Visible = false;
                    planDateIntervalComboBox.Enabled = false;
                    // Auto needs no register button; the end scan starts registration directly.
                    button_Resist.Enabled = false;

                    // 登録モードのガイドメッセージを作成する
                    detailLabel.Text = PlanResource.BlockRegistModeAutoDetail;

                    SetStatus(StatusQrStart, _statusOffColor, StatusQrEnd, _statusOffColor, StatusCompleted, _statusOffColor);
                    break;

                // QuantityInput starts like Auto; the QR handler enables quantity, interval and
                // the register button once a start QR is accepted.
                case Common.BlockRegistMode.QuantityInput:
                    fromPlanDateTimePicker.Enabled = false; //QR読み取りのみ
                    quantityUpDownButton.Enabled = false; //読み取り系なのでオフ
                    // The minimum is 0, so the reset value 0 is valid. Registration paths then
                    // rely on CalcToDate to reject 0.
                    quantityUpDownButton.Minimum = 0; //0下限に変更
                    quantityUpDownButton.Value = quantityUpDownButton.Minimum;
                    SelectResidentButton.Visible = false;
                    SelectTakeTimingButton.Visible = false;
                    planDateIntervalComboBox.Enabled = false;
                    button_Resist.Enabled = false;

                    // 登録モードのガイドメッセージを作成する
                    detailLabel.Text = PlanResource.BlockRegistModeQuantityInputDetail;

                    SetStatus(StatusQrStart, _statusOffColor, StatusQuantityInput, _statusOffColor, StatusCompleted, _statusOffColor);
                    break;

                // Manual enables every input and the register button right away;
                // RegisterPlanManualModeAsync checks the inputs when the button is pressed.
                case Common.BlockRegistMode.Manual:
                    fromPlanDateTimePicker.Enabled = true; //日付入力のみ
                    quantityUpDownButton.Enabled = true; //数量入力のみ
                    quantityUpDownButton.Minimum = 0; //0下限に変更
                    quantityUpDownButton.Value = quantityUpDownButton.Minimum;
                    planDateIntervalComboBox.Enabled = true;
                    SelectResidentButton.Visible = true;
                    SelectTakeTimingButton.Visible = true;
                    button_Resist.Enabled = true;

                    // 登録モードのガイドメッセージを作成する
                    detailLabel.Text = PlanResource.BlockRegistModeManualDetail;

                    // Manual mode has no QR step, so the first status label is blank.
                    SetStatus(string.Empty, _statusOffColor, StatusManualInput, _statusOffColor, StatusCompleted, _statusOffColor);
                    break;

                default:
                    throw new ArgumentException(InvalidReadModeError, nameof(mode));
            }

            // ReadMode is set last. The handlers raised by the control changes above still see the
            // previous mode.
            ReadMode = mode;
        }

        /// <summary>
        /// データ更新通知用のデリゲート型
        /// </summary>
        /// <param name="residentRow">入居者の行番号</param>
        public delegate void DataUpdateNotifyEventDelegate(ulong residentRow);

        /// <summary>
        /// データ更新通知イベント
        /// </summary>
        public event DataUpdateNotifyEventDelegate DataUpdateNotifyEvent;

        /// <summary>
        /// データ更新通知イベントのディスパッチを行う
        /// </summary>
        /// <param name="residentRow">入居者の行番号</param>
        private void OnDataUpdateNotifyEvent(ulong residentRow)
        {
            // The null-conditional call does nothing when nobody subscribes; the row number comes
            // from the server result, cast to ulong by the caller.
            DataUpdateNotifyEvent?.Invoke(residentRow);
        }

        /// <summary>
        /// ダイアログが終了イベント
        /// </summary>
        public delegate void DialogExitEventDelegate();

        /// <summary>
        /// ダイアログが終了イベント
        /// </summary>
        public event DialogExitEventDelegate DialogExitEvent;

        /// <summary>
        /// ダイアログが終了イベントのディスパッチを行う
        /// </summary>
        private void OnDialogExitEvent()
        {
            // Called from Clean's finally, so the owner hears of the exit even if detaching the QR
            // handler throws.
            DialogExitEvent?.Invoke();
        }

        /// <summary>
        /// 服用時点の表示有効通知用のイベント
        /// </summary>
        public event Action<ulong> DosingKindVisibleTrueChangeEvent;

        /// <summary>
        /// 服用時点の表示有効通知用イベントのディスパッチを行う
        /// </summary>
        /// <param name="dosingKindRowNo">服用時点の行番号</param>
        /// <param name="isVisible">表示有効状態</param>
        private void OnDosingKindVisibleTrueChangeEvent(ulong dosingKindRowNo, bool isVisible)
        {
            // The single & evaluates both operands. The event is raised only when a subscriber
            // exists and isVisible is true; otherwise nothing happens.
            if (DosingKindVisibleTrueChangeEvent != null & isVisible)
            {
                DosingKindVisibleTrueChangeEvent(dosingKindRowNo);
            }
        }

        /// <summary>
        /// QRiコード受信イベント内容
        /// </summary>
        private async void EventDelegate_ReceiveQrCodeEvent(string qr)
        {
            //呼び出しを終了していたらreturn
            if (_isCleanup)
            {
                // FormClosing sets _isCleanup; the re-entered call on the UI thread runs this
                // check again after marshalling.
                return;
            }

            //生成スレッドから操作していない場合[画面を開いた側→ダイアログ側でQR読取を投げる]は、呼びだしスレッドを変更
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the raising thread waits until the UI-thread call
                // reaches its first await and then returns.
                this.Invoke(new MethodInvoker(() =>
                    {
                        EventDelegate_ReceiveQrCodeEvent(qr);
                    }));
                // The marshalled call does all the work, so this thread stops here to avoid
                // handling the scan twice.
                return;
            }

            // The handler stays detached from here until the outer finally. Scans that arrive
            // while the parse or register await is running are therefore dropped, not queued. The
            // finally always attaches it again, unless the form is closing.
            try
            {
                //読込み処理へ移る前にQR受信イベントを削除
                RemoveQrReceiveEvent();

                // The raw QR text and facility id go to the server for parsing;
                // CancellationToken.None means closing the dialog does not stop the request.
                var parseOutput = await _sharedRepository.MedicationQrParseAsync(_facilityId, qr, false, false, CancellationToken.None);
                // If the parse call returns a non-success HTTP status, the method exits without a
                // message of its own. The QR handler is attached again in the finally.
                if (!parseOutput.IsSuccessfulStatusCode)
                {
                    return;
                }

                var content = parseOutput.Result;
                if (!content.IsSuccess)
                {
                    // The server's reason is both shown and logged; _inputData is left as it was,
                    // so the same step can be retried with another scan.
                    ShowMessage(LogKind.Warning, content.FailedReason);
                    LogWarning(content.FailedReason);
                    return;
                }

                // The same parsed date is used as the start date or the end date, depending on
                // whether a start QR is already held.
                var planDate = content.FormattedPlanDate;

                //条件指定モード時のQR読取は、設定ミスのため終了
                if (ReadMode == Common.BlockRegistMode.Manual)
                {
                    // Manual mode takes its dates from the picker, so a parsed scan is reported
                    // and no state is changed.
                    ShowMessage(LogKind.Warning, InvalidQrReadAtManualInputError);
                    return;
                }

                /*
                 * 登録を完了しているときはクリアする
                 * ここまで来たら読込み＆バリデーションは通過
                 */
                if (_isCompleted)
                {
                    // Clear runs ChangeMode with the current mode, which empties _inputData, so
                    // this scan is taken as a new start date. Example: after an Auto pair is
                    // registered, scanning the next bag starts a fresh pair.
                    Clear();
                    _isCompleted = false;
                }

                // In QuantityInput mode only one QR, the start date, is accepted. A second scan is
                // rejected here instead of being taken as an end date.
                if (ReadMode == Common.BlockRegistMode.QuantityInput && _inputData.HasFrom)
                {
                    ShowMessage(LogKind.Warning, DuplicatedFromQrError);
                    return;
                }

                // 「開始日」QRの場合は、入力情報として保持する
                if (!_inputData.HasFrom)
                {
                    // A new instance holds the start date and raw text; RawToQr stays empty until
                    // an Auto end scan passes its check.
                    _inputData = new BlockResist.InputData(planDate, qr);

                    //プレビュー
                    fromPlanDateTimePicker.Value = planDate;

                    // Every branch of this switch ends in the return below, so a start scan never
                    // registers anything by itself.
                    switch (ReadMode)
                    {
                        case Common.BlockRegistMode.Auto:
                            ShowMessage(LogKind.Guidance, FromQrCompletedAtAutoInfo);
                            // Enabling the combo lets the user change the interval before the end
                            // scan; GetIntervalDay reads whatever is selected when the end QR
                            // arrives.
                            planDateIntervalComboBox.Enabled = true;
                            SetStatus(0, _statusOnColor); //開始日読取　完了
                            break;

                        case Common.BlockRegistMode.QuantityInput:
                            // Quantity starts at 0 here; registration relies on the date helper to
                            // reject a count that was never entered.
                            quantityUpDownButton.Enabled = true; //数量入力を有効にする
                            planDateIntervalComboBox.Enabled = true;
                            // Registration in this mode starts only from the register button,
                            // through RegisterQuantityInputModeAsync.
                            button_Resist.Enabled = true;
                            ShowMessage(LogKind.Guidance, FromQrCompletedAtQuantityInfo);
                            SetStatus(0, _statusOnColor); //開始日読取　完了
                            break;

                        // Manual mode has already returned above, so this branch fires only for an
                        // unknown mode. It resets the input so the next scan is again taken as a
                        // start date.
                        default:
                            ShowMessage(LogKind.Error, InvalidStepError);
                            _inputData = new BlockResist.InputData();
                            break;
                    }
                    return;
                }

                //終了日
                try
                {
                    // Label 1 turns green before the quantity check, so on a bad combination label
                    // 1 stays green while label 2 shows the failure.
                    SetStatus(1, _statusOnColor); //終了日読取　完了

                    int checkedQuantity;
                    // In Auto mode the interval combo stays at its reset value, index 0 ("毎日", 0).
                    // That is because its change handler returns early in Auto mode.
                    int intervalDay = GetIntervalDay();
                    // CalcQuantity derives the day count from the two dates and the interval; an
                    // ArgumentException ends the attempt without a server call.
                    try
                    {
                        //日数を取得
                        checkedQuantity = PrescribeCommon.PlanDateHelper.CalcQuantity(_inputData.From, planDate, intervalDay);
                    }
                    catch (ArgumentException)
                    {
                        ShowMessage(LogKind.Error, FailedCalcPlanDateError);
                        SetStatus(2, StatusFailed, _statusFailedColor); //完了　ステータス
                        return;
                    }

                    // The end QR is stored only after the quantity check passes. On a failed
                    // check, RawToQr keeps its previous value.
                    _inputData.RawToQr = qr;

                    //服用予定の登録
                    await RegisterAutoModeAsync(_inputData.RawFromQr, _inputData.RawToQr, checkedQuantity, intervalDay);
                }
                catch (Exception ex)
                {
                    // Any exception from the registration call ends up here and is reported with
                    // the connection message, whatever its cause.
                    log.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                    ShowMessage(LogKind.Error, FailedRemoteConnectError);
                    SetStatus(2, StatusFailed, _statusFailedColor); //完了　ステータス
                }
                finally
                {
                    // Runs on every exit from the end-date step, including the early return after
                    // a failed quantity check, so the next scan starts a new pair.
                    button_Resist.Enabled = false;
                    _isCompleted = true;
                }
            }
            catch (Exception ex)
            {
                // Failures outside the end-date step, such as in the parse call, are only logged
                // and no message dialog is shown.
                log.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                log.Write(LogKind.Error, ThisName + " QRコード読込時に異常が発生しました。", true);
            }
            finally
            {
                // AddQrReceiveEvent does nothing once _isCleanup is set, so a closing form is not
                // subscribed again.
                AddQrReceiveEvent();
            }
        }

        /// <summary>
        /// 自動入力モードの登録を行う
        /// </summary>
        /// <param name="fromQr">開始日のQR生値</param>
        /// <param name="toQr">終了日のQR生値</param>
        /// <param name="quantity">日数(日分)</param>
        /// <param name="intervalDay">服用間隔</param>
        private async Task RegisterAutoModeAsync(string fromQr, string toQr, int quantity, int intervalDay)
        {
            // Both scan timestamps get the same local time, taken once before the request, even
            // though the two QRs were scanned at different moments.
            var now = DateTime.Now; // QR_timestampはJSTで統一する
            // Exceptions from building or sending the request propagate to the QR handler, and the
            // finally still runs first.
            try
            {
                // Both raw QR texts are sent along with the locally derived quantity and interval.
                WebService.Rest.Dto.PlanRegisterBlockAutoRestInDto input = new()
                {
                    FromQr = fromQr,
                    ToQr = toQr,
                    FromQrScanJst = now,
                    ToQrScanJst = now,
                    Quantity = quantity,
                    IntervalDay = intervalDay
                };

                // Auto and QuantityInput registration share the form's facility id; the request
                // cannot be cancelled.
                var result = await _repository.PlanRegisterBlockAutoAsync(_facilityId, input, CancellationToken.None);

                // Each field is read with ?. so a missing Result passes nulls into
                // SetRegisterResult.
                var content = result.Result;
                SetRegisterResult(
                    result.IsSuccessfulStatusCode,
                    result.FailedUserMessage,
                    content?.IsSuccess,
                    content?.UserMessage,
                    content?.TakeTimingRowNo,
                    content?.TakeTimingName,
                    content?.VisibleChange,
                    content?.ResidentRowNo,
                    content?.ResidentName,
                    quantity);
            }
            finally
            {
                // Marks the attempt done even when the request throws, so the next scan resets the
                // form.
                button_Resist.Enabled = false;
                _isCompleted = true;
            }
        }

        /// <summary>
        /// 準自動モードの登録を行う
        /// </summary>
        /// <param name="fromQr">開始日のQR生値</param>
        /// <param name="quantity">日数(日分)</param>
        /// <param name="intervalDay">服用間隔</param>
        private async Task RegisterSemiAutoModeAsync(string fromQr, int quantity, int intervalDay)
        {
            // Only one QR is involved, so only one scan timestamp is sent.
            var now = DateTime.Now; // QR_timestampはJSTで統一する
            try
            {
                // Only the start QR is sent; the range comes from the quantity and interval rather
                // than from an end QR.
                WebService.Rest.Dto.PlanRegisterBlockSemiAutoRestInDto input = new()
                {
                    FromQr = fromQr,
                    FromQrScanJst = now,
                    Quantity = quantity,
                    IntervalDay = intervalDay
                };

                // Exceptions propagate to RegisterQuantityInputModeAsync, which reports them.
                var result = await _repository.PlanRegisterBlockSemiAutoAsync(_facilityId, input, CancellationToken.None);

                var content = result.Result;
                SetRegisterResult(
                    result.IsSuccessfulStatusCode,
                    result.FailedUserMessage,
                    content?.IsSuccess,
                    content?.UserMessage,
                    content?.TakeTimingRowNo,
                    content?.TakeTimingName,
                    content?.VisibleChange,
                    content?.ResidentRowNo,
                    content?.ResidentName,
                    quantity);
            }
            finally
            {
                // QuantityInput has no finally of its own, so completion for that mode is marked
                // only here.
                button_Resist.Enabled = false;
                _isCompleted = true;
            }
        }

        /// <summary>
        /// Turns the flattened fields of either the Auto or the SemiAuto result into events,
        /// messages and status. Example: a success status with IsSuccess true and an empty
        /// UserMessage shows a guidance message and a green label 2. A failed HTTP status shows
        /// FailedUserMessage as an error and a pink label 2.
        /// </summary>
        private void SetRegisterResult(
            bool httpLevelSuccess,
            string? httpLevelFailedMessage,
            bool? isSuccess,
            string? userMessage,
            long? takeTimingRowNo,
            string? takeTimingName,
            bool? visibleChange,
            long? residentRowNo,
            string? residentName,
            int quantity
            )
        {
            // Success needs both a success HTTP status and IsSuccess == true. A null content
            // counts as failure.
            var successful = httpLevelSuccess && isSuccess is true;
            // On an HTTP failure the repository's message is used. Otherwise the server's
            // UserMessage is used, and it may be empty on success. ShowResultMessage shows a
            // non-empty message on success as a warning.
            var failedMessage = httpLevelSuccess
                ? userMessage ?? string.Empty
                : httpLevelFailedMessage;

            // Both row numbers must be present before the notification events are raised. The
            // casts to ulong run unchecked, so a negative value would turn into a very large row
            // number.
            if (successful
                && takeTimingRowNo != null
                && residentRowNo != null)
            {
                // 入力ダイアログで服用時点の表示有効通知を送る
                OnDosingKindVisibleTrueChangeEvent(
                    (ulong)takeTimingRowNo.Value,
                    visibleChange is true);

                // 入居者一覧に更新を通知
                OnDataUpdateNotifyEvent((ulong)residentRowNo.Value);
            }

            // 結果を表示
            ShowResultMessage(
                !successful,
                failedMessage,
                residentName ?? string.Empty,
                takeTimingName ?? string.Empty);
            // Shows the quantity that was sent. Setting Value raises ValueChanged, which
            // recalculates the end-date text from the picker and interval.
            quantityUpDownButton.Value = quantity;
            // Names are written even on failure; they show as empty when the server returned none.
            residentReadOnlyTextBox.Text = residentName ?? string.Empty;
            dosingKindReadOnlyTextBox.Text = takeTimingName ?? string.Empty;
            // Label 2 is the only status changed here; labels 0 and 1 keep what the QR handler
            // set.
            SetStatus(
                2,
                successful ? StatusCompleted : StatusFailed, // 完了　ステータス
                successful ? _statusOnColor : _statusFailedColor); //完了　ステータス
        }

        /// <summary>
        /// 条件指定(手入力)での服用予定一括登録
        /// </summary>
        private async Task RegisterPlanManualModeAsync()
        {
            // The outer catch handles any exception after the date check, including errors reading
            // the server reply.
            try
            {
                try
                {
                    //終了日を取得
                    CalcToDate();
                }
                catch (ArgumentException)
                {
                    // The return value of CalcToDate is discarded; the call only checks that the
                    // helper accepts the picker date, quantity and interval.
                    ShowMessage(LogKind.Error, FailedCalcToDateError);
                    return;
                }

                var fromDate = fromPlanDateTimePicker.Value;

                //入居者IDが選択されているか
                if (!_selectResidentId.HasValue || _selectResidentId.Value == Guid.Empty)
                {
                    // The date check runs before this one, so if both the date and the resident
                    // are wrong only the date message appears.
                    ShowMessage(LogKind.Error, BadSelectResidentError);
                    return;
                }

                //服用時点IDが選択されているか
                if (!_selectTakeTimingId.HasValue || _selectTakeTimingId.Value == Guid.Empty)
                {
                    ShowMessage(LogKind.Error, BadSelectDosingKindError);
                    return;
                }

                // The request is built from the control values at this moment; nothing from
                // _inputData is used in Manual mode.
                WebService.Rest.Dto.PlanRegisterBlockManualRestInDto input = new()
                {
                    FromDate = fromDate,
                    ResidentId = _selectResidentId.Value,
                    TakeTimingId = _selectTakeTimingId.Value,
                    IntervalDay = GetIntervalDay(),
                    Quantity = (int)quantityUpDownButton.Value
                };

                // ConfigureAwait(true) resumes on the UI thread, so the controls can be updated
                // after the await.
                var outputResult = await _repository.PlanRegisterBlockManualAsync(_facilityId, input, CancellationToken.None).ConfigureAwait(true);
                // Label 1 turns green once the server replies, whatever the reply says.
                SetStatus(1, _statusOnColor); //開始日読取　完了
                var output = outputResult.Result;
                // If the HTTP status succeeds but output is null, this line throws. The exception
                // is handled by the catch below as a connection failure.
                var successful = outputResult.IsSuccessfulStatusCode && output.IsSuccess;

                // Stays empty on success, so ShowResultMessage shows the normal guidance text.
                var resultMessage = string.Empty;
                if (!outputResult.IsSuccessfulStatusCode)
                {
                    resultMessage = outputResult.FailedUserMessage;
                }
                else if (!output.IsSuccess)
                {
                    resultMessage = output.UserMessage;
                }

                var residentName = output?.ResidentName ?? string.Empty;
                var takeTimingName = output?.TakeTimingName ?? string.Empty;
                ShowResultMessage(!successful, resultMessage, residentName, takeTimingName);

                //服用時点行通知イベント
                if (successful)
                {
                    // Unlike SetRegisterResult, this sends the row numbers without a null check
                    // and passes VisibleChange as is.
                    OnDosingKindVisibleTrueChangeEvent(
                        (ulong)output.TakeTimingRowNo, output.VisibleChange);
                    OnDataUpdateNotifyEvent(
                        (ulong)output.ResidentRowNo);
                }

                SetStatus(2, successful ? StatusCompleted : StatusFailed, successful ? _statusOnColor : _statusFailedColor); //完了　ステータス
                this._isCompleted = true;
            }
            catch (Exception ex)
            {
                // The same connection message is shown for every exception type here.
                log.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowMessage(LogKind.Error, FailedRemoteConnectError);
                SetStatus(2, StatusFailed, _statusFailedColor); //完了　ステータス
            }
            finally
            {
                // Runs after the assignment above on every path, so this method always leaves
                // _isCompleted false.
                this._isCompleted = false;
            }
        }

        /// <summary>
        /// 日数指定(手入力)での服用予定一括登録
        /// </summary>
        private async Task RegisterQuantityInputModeAsync()
        {
            // 「開始日」QRの読込が行われていない場合は、登録処理を行わない
            if (!_inputData.HasFrom)
            {
                // No start QR means no raw text to send; state and controls are left unchanged.
                ShowMessage(LogKind.Error, NotReadFromQrError);
                return;
            }

            // The picker holds the date taken from the start QR, so this checks that date against
            // the entered quantity and interval.
            try
            {
                //終了日を取得
                CalcToDate();
            }
            catch (ArgumentException)
            {
                ShowMessage(LogKind.Error, FailedCalcToDateOfQuantityError);
                return;
            }

            /*
             * 服用予定の登録
             */
            SetStatus(1, _statusOnColor); //開始日読取　完了
            // Label 1 is already green at this point; label 2 is set by SetRegisterResult or by
            // the catch.
            try
            {
                // The decimal quantity is cast to int, which drops any fractional part.
                await RegisterSemiAutoModeAsync(
                    _inputData.RawFromQr,
                    (int)quantityUpDownButton.Value,
                    GetIntervalDay());
            }
            catch (Exception ex)
            {
                // Reached when the request itself throws; HTTP failure statuses are handled inside
                // SetRegisterResult.
                log.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowMessage(LogKind.Error, FailedRemoteConnectError);
                SetStatus(2, StatusFailed, _statusFailedColor); //完了　ステータス
            }
        }

        /// <summary>
        /// 登録結果を表示する
        /// </summary>
        /// <param name="isError">エラーフラグ</param>
        /// <param name="resultString">結果メッセージ</param>
        /// <param name="fullName">入居者フルネーム</param>
        /// <param name="dosingKindName">服用時点名</param>
        private void ShowResultMessage(bool isError, string resultString, string fullName, string dosingKindName)
        {
            // An error message is shown alone, without the resident or timing names.
            if (isError)
            {
                ShowMessage(LogKind.Error, resultString);
                return;
            }

            // Prefix built from the resident name with an honorific and the timing name; empty
            // names still leave the fixed parts.
            var target = $"{fullName} 様 {dosingKindName} ";
            if (!string.IsNullOrEmpty(resultString))
            {
                // A success that carries a server message is shown as a warning with the prefix.
                ShowMessage(LogKind.Warning, target + resultString);
                return;
            }

            ShowMessage(LogKind.Guidance, target + "の服薬予定を登録しました。");
        }

        #region Public method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="facilityName">施設名</param>
        public BlockResist(Guid facilityId, string facilityName)
        {
            // InitializeComponent must run first so the status labels exist before they go into
            // _statusLabels.
            InitializeComponent();
            // Each repository gets its own behaviour object created with this form.
            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _sharedRepository = new SharedRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // The order sets the index meaning used by SetStatus: 0 for the start read, 1 for the
            // end or quantity/condition step, 2 for the result.
            _statusLabels = new[] { status1Label, status2Label, status3Label };
            // The dialog starts with no start QR held.
            _inputData = new BlockResist.InputData();
            _facilityId = facilityId;
            _facilityName = facilityName;
        }

        /// <summary>
        /// ダイアログ初期化関数
        /// </summary>
        protected void Init()
        {
            // 初期化
            base.Init();

            //設定を保持することにした場合、位置を上書き
            if (param.param.BlockPlanWindowsSavePosition)
            {
                // SetLocation keeps the saved position within the primary screen before applying
                // it.
                SetLocation(param.param.BlockPlanWindowsPositionLeft, param.param.BlockPlanWindowsPositionTop);
            }

            // 服用間隔(1,2,3,4,5,6の毎日間隔指定コンボボックスの初期化)
            PlanDateIntervalComboboxInit();

            // モードの初期化
            ModeRadioButtonInit();

            // QR受信イベントハンドラ追加
            AddQrReceiveEvent();
        }

        #endregion

        #region private method

        /// <summary>
        /// 画面入力内容をクリアする
        /// 完了フラグもオフに戻す
        /// </summary>
        private void Clear()
        {
            //入力コントロールをクリアし、モードリード
            ChangeMode(ReadMode);

            //完了フラグ
            _isCompleted = false;
        }

        /// <summary>
        /// QRキャッシュのクリア
        /// </summary>
        private void ClearParams()
        {
            // 入力情報のクリア
            _inputData = new BlockResist.InputData();
        }

        /// <summary>
        /// 入力コントロールの初期化
        /// </summary>
        private void ClearInputControls()
        {
            // The start date is reset to today, with the time part removed.
            fromPlanDateTimePicker.Value = DateTime.Now.Date;
            // Clears the preview at once; the value changes below fill it again when the helper
            // accepts the inputs.
            toPlanDateTextBox.Clear();
            // Setting Value raises ValueChanged, so the end date is recalculated more than once
            // during a reset. This is harmless because each run only recomputes the display.
            quantityUpDownButton.Value = 0;
            // ReFleshPlanDates writes the quantity into the control's Text, and the next line
            // blanks it so the box shows empty instead of 0.
            ReFleshPlanDates();
            quantityUpDownButton.Text = string.Empty;
            // Clearing both selections means Manual registration refuses until they are chosen
            // again.
            _selectResidentId = null;
            residentReadOnlyTextBox.Clear();
            _selectTakeTimingId = null;
            dosingKindReadOnlyTextBox.Clear();
            // The interval goes back to "毎日" (0). In non-Auto modes this raises one more
            // recalculation.
            planDateIntervalComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 服用間隔コンボボックス初期化関数
        /// </summary>
        private void PlanDateIntervalComboboxInit()
        {
            // 服用間隔の選択肢作成
            List<KeyValuePair<string, int>> planDateIntervalList = new List<KeyValuePair<string, int>>();
            // Each Value is the number of days skipped between doses, from 0 for every day to 6
            // for weekly.
            planDateIntervalList.AddRange(new[]
                                              {
                                                  new KeyValuePair<string, int>("毎日", 0),
                                                  new KeyValuePair<string, int>("1日おき", 1),
                                                  new KeyValuePair<string, int>("2日おき", 2),
                                                  new KeyValuePair<string, int>("3日おき", 3),
                                                  new KeyValuePair<string, int>("4日おき", 4),
                                                  new KeyValuePair<string, int>("5日おき", 5),
                                                  new KeyValuePair<string, int>("6日おき(毎週)", 6)
                                              });

            // Binding the list lets the combo show Key while SelectedItem stays the KeyValuePair
            // that GetIntervalDay casts.
            planDateIntervalComboBox.DataSource = planDateIntervalList;
            planDateIntervalComboBox.DisplayMember = "Key";
            planDateIntervalComboBox.ValueMember = "Value";

            // Every day (0) is the default and matches the reset in ClearInputControls.
            planDateIntervalComboBox.SelectedIndex = 0; // 毎日を初期選択することにしておく
        }

        /// <summary>
        /// 登録モード初期化
        /// </summary>
        private void ModeRadioButtonInit()
        {
            // The stored setting is an int cast to the enum, and unknown values check Auto.
            // Checking a button raises CheckedChanged and so ChangeMode, which sets the combo
            // index, so the combo must already be filled by this point.
            switch ((Common.BlockRegistMode)param.param.blockRegistMode)
            {
                case Common.BlockRegistMode.Auto:
                    autoModeRadioButton.Checked = true;
                    break;

                case Common.BlockRegistMode.QuantityInput:
                    quantityInputModeRadioButton.Checked = true;
                    break;

                case Common.BlockRegistMode.Manual:
                    manualModeRadioButton.Checked = true;
                    break;

                default:
                    autoModeRadioButton.Checked = true;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 終了処理
        /// </summary>
        private void Clean()
        {
            //設定を保持することにした場合、位置を保存
            try
            {
                // Exceptions while saving the position are swallowed, so the QR unsubscribe and
                // exit notification below still run.
                if (param.param.BlockPlanWindowsSavePosition)
                {
                    // The current desktop location is stored as the new left and top, in the same
                    // fields Init reads back.
                    int X = base.DesktopLocation.X;
                    int Y = base.DesktopLocation.Y;
                    param.param.BlockPlanWindowsPositionTop = Y;
                    param.param.BlockPlanWindowsPositionLeft = X;

                    param.Save("C:\\Velnelin\\ParamDosing.xml");
                }
            }
            catch { }

            //QR受信イベントハンドラ削除
            try
            {
                // Detaching runs outside the position try, so a failed save does not keep the form
                // subscribed.
                RemoveQrReceiveEvent();
            }
            finally
            {
                // ダイアログが終了することを通知する(QRデリゲートからの受信通知を止める為)
                OnDialogExitEvent();
            }
        }

        private void BlockResist_Load(object sender, EventArgs e)
        {
            try
            {
                // Init sets up location, interval list and mode, then attaches the QR handler.
                Init();
                // Overrides the designer maximum of 365, so manual quantities are capped at 180
                // days.
                quantityUpDownButton.Maximum = 180;
            }
            catch (Exception ex)
            {
                // If initialization fails, the error is logged and shown, and the dialog closes.
                log.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowMessage(LogKind.Error, Resources.FormInitializeException);
                // Close raises FormClosing, so the cleanup runs even when the dialog never
                // finished loading.
                Close();
            }
        }

        private void BlockResist_FormClosing(object sender, FormClosingEventArgs e)
        {
            //ダイアログ収束フラグをオン(各スレッドからの呼びだしはここで切る)
            this._isCleanup = true;

            try
            {
                // Errors from Clean are logged and shown, but e.Cancel is never set, so the form
                // still closes.
                Clean();
            }
            catch (Exception ex)
            {
                log.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowMessage(LogKind.Error, Resources.FormCloseException);
            }
        }

        /// <summary>
        /// フォームロック
        /// </summary>
        public void Lock()
        {
            // Disabling the panels also disables their child controls, so no input or button can
            // be used while a registration is awaited.
            this.inputPanel.Enabled = false;
            this.buttonPanel.Enabled = false;
        }

        /// <summary>
        /// フォームロック解除
        /// </summary>
        public void Unlock()
        {
            // Only the panels are enabled again; child controls keep the Enabled state ChangeMode
            // or the QR handler gave them.
            this.inputPanel.Enabled = true;
            this.buttonPanel.Enabled = true;
        }

        /// <summary>
        /// 各日の日付更新
        /// </summary>
        private void ReFleshPlanDates()
        {
            // The preview uses the current start date, quantity and interval; nothing is sent to
            // the server.
            decimal quantity = quantityUpDownButton.Value;
            // The text is written in invariant culture so the box shows a plain integer.
            quantityUpDownButton.Text = quantity.ToString(System.Globalization.CultureInfo.InvariantCulture);

            DateTime toDate;

            try
            {
                // Example: with quantity 0, or with interval -1 when nothing is selected, any
                // ArgumentException from the helper leaves the end-date box empty instead of
                // throwing.
                toDate = PrescribeCommon.PlanDateHelper.CalcLastToPlanDate(fromPlanDateTimePicker.Value, (int)quantity, GetIntervalDay());
                // The loop enumerates the dates, so an ArgumentException raised while they are
                // produced is caught by the same catch.
                foreach (DateTime _ in PrescribeCommon.PlanDateHelper.CalcPlanDates(fromPlanDateTimePicker.Value, (int)quantity, GetIntervalDay()))
                {
                    // 画面表示の必要はないが一応展開はわんちゃん有りそうなので
                    // do-nothing
                }
            }
            catch (ArgumentException)
            {
                // MinValue marks a failed calculation and leads to an empty preview.
                toDate = DateTime.MinValue;
            }

            // 表示
            toPlanDateTextBox.Text = toDate == DateTime.MinValue ? string.Empty : toDate.ToLongDateString();
        }

        /// <summary>
        /// 服用間隔を取得する
        /// </summary>
        /// <returns></returns>
        private int GetIntervalDay()
        {
            // SelectedItem holds the boxed KeyValuePair from the data source, or null when nothing
            // is selected.
            KeyValuePair<string, int>? planDateIntervalOption = (KeyValuePair<string, int>?)planDateIntervalComboBox.SelectedItem;
            // Returns -1 when nothing is selected. Otherwise it returns the number of days skipped
            // between doses: 0 for every day, 1 for every other day, up to 6 for weekly.
            return !planDateIntervalOption.HasValue ? -1 : planDateIntervalOption.GetValueOrDefault().Value;
        }

        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        private async void Button_Resist_Click(object sender, EventArgs e)
        {
            // Detaching first means a scan during the awaited registration is not processed.
            try
            {
                //読込み処理へ移る前にQR受信イベントを削除
                RemoveQrReceiveEvent();

                // Locking before the switch blocks a second click from starting another
                // registration.
                Lock();
                switch (ReadMode)
                {
                    // No registration runs in Auto mode; the button is normally disabled there.
                    case Common.BlockRegistMode.Auto:
                        ShowMessage(LogKind.Error, InvalidRegisterButtonAtAutoError);
                        break;

                    case Common.BlockRegistMode.QuantityInput:
                        await RegisterQuantityInputModeAsync().ConfigureAwait(true);
                        break;

                    case Common.BlockRegistMode.Manual:
                        await RegisterPlanManualModeAsync().ConfigureAwait(true);
                        break;

                    default:
                        // Thrown from an async void handler, so this exception is not caught by
                        // any caller in this class.
                        throw new ArgumentException(BadReadModeError, nameof(sender));
                }
            }
            finally
            {
                // Runs on every exit, so the QR handler is attached again and the form unlocked
                // even after a failure.
                AddQrReceiveEvent();
                Unlock();
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises FormClosing, which detaches the QR handler and notifies the exit
                // event.
                Close();
            }
            catch (Exception ex)
            {
                // Errors raised while closing are logged and shown instead of escaping the click
                // handler.
                log.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowMessage(LogKind.Error, Resources.FormCloseException);
            }
        }
        /// <summary>開始日変更：終了日再計算</summary>
        private void fromPlanDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Also fires when code sets the picker, such as on a start scan or a reset.
            ReFleshPlanDates();
        }

        /// <summary>日数変更：終了日再計算</summary>
        private void quantityUpDownButton_ValueChanged(object sender, EventArgs e)
        {
            // Also fires when code sets Value, for example in ChangeMode, ClearInputControls and
            // SetRegisterResult.
            ReFleshPlanDates();
        }

        /// <summary>日数欄でフォカスが外れた場合：終了日再計算</summary>
        private void quantityUpDownButton_Leave(object sender, EventArgs e)
        {
            // Covers values typed into the box, which are committed when focus leaves.
            ReFleshPlanDates();
        }

        /// <summary>日数欄でEnterを押したら終了再計算</summary>
        private void quantityUpDownButton_KeyDown(object sender, KeyEventArgs e)
        {
            // This recalculates only the end-date preview. It does not start registration.
            if (e.KeyCode == Keys.Return)
            {
                ReFleshPlanDates();
            }
        }

        /// <summary>服用間隔を変更したら終了再計算**AUTOの場合は変更不可</summary>
        private void planDateIntervalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In Auto mode the start and end come from QRs, so the end-date preview is not
            // recalculated.
            if (ReadMode == Common.BlockRegistMode.Auto)
            {
                return;
            }
            // Reached only in QuantityInput and Manual mode.
            ReFleshPlanDates();
        }

        /// <summary>
        /// 服用読取モード変更通知
        /// </summary>
        private void modeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The handler ignores sender and looks at which button is checked, so events from the
            // button being unchecked lead to the same mode; ChangeMode may therefore run more than
            // once per switch, and each run resets the form.
            if (autoModeRadioButton.Checked)
            {
                ChangeMode(Common.BlockRegistMode.Auto);
                return;
            }

            if (quantityInputModeRadioButton.Checked)
            {
                ChangeMode(Common.BlockRegistMode.QuantityInput);
                return;
            }

            if (manualModeRadioButton.Checked)
            {
                ChangeMode(Common.BlockRegistMode.Manual);
                return;
            }

            // This runs only if no mode button is checked when the event fires.
            throw new InvalidOperationException(BadReadModeError);
        }

        /// <summary>
        /// 開始日と日数から、終了日を算出する
        /// </summary>
        /// <returns>算出された終了日</returns>
        private DateTime CalcToDate()
        {
            // Callers catch ArgumentException from the helper as invalid input and use only the
            // fact that it succeeded.
            return PrescribeCommon.PlanDateHelper.CalcLastToPlanDate(
                fromPlanDateTimePicker.Value,
                (int)quantityUpDownButton.Value,
                GetIntervalDay());
        }

        /// <summary>
        /// メッセージダイアログ表示 or エラーメッセージコンソールに出力
        /// </summary>
        /// <param name="kind">表示種別(エラー返却のみ)</param>
        /// <param name="message">表示メッセージ</param>
        private void ShowMessage(LogKind kind, string message)
        {
            // This note is added only to the dialog text, not to logged messages.
            string appendMessage = "\r\n\r\n※ 本ダイアログ表示中は、新たにQRコードを読取ることはできません。";

            // Guidance messages are only logged. Warnings and errors open a dialog when the setting is
            // on, and are only logged when it is off. Any other kind is dropped.
            switch (kind)
            {
                // Guidance is always logged, even when message dialogs are turned on.
                case LogKind.Guidance:
                    log.Write(kind, ThisName + " " + message, true);
                    break;

                case LogKind.Warning:
                    // The setting is read on every call, so a change made in the settings dialog
                    // applies to the next message.
                    if (param.param.blockRegistPlanDialogMessage)
                    {
                        ShowInfoDialog(message + appendMessage);
                    }
                    else
                    {
                        log.Write(kind, ThisName + " " + message, true);
                    }
                    break;

                // Errors follow the same dialog-or-log rule as warnings.
                case LogKind.Error:
                    if (param.param.blockRegistPlanDialogMessage)
                    {
                        ShowInfoDialog(message + appendMessage);
                    }
                    else
                    {
                        log.Write(kind, ThisName + " " + message, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// The event is static, so while subscribed it keeps this form reachable; Clean removes the
        /// handler on close.
        /// </summary>
        private void AddQrReceiveEvent()
        {
            //ダイアログ収束後だったら追加しない
            if (_isCleanup)
            {
                // Once closing has started, scans must not reach a form that is being torn down.
                return;
            }

            // 連続で読取ると登録処理が多重に実行されてしまうので、受信イベントを差し替える
            RemoveQrReceiveEvent();
            // Because of the removal just above, the handler is attached at most once. Every QR
            // scan therefore starts one registration, not one per subscription.
            Common.EventDelegate.ReceiveQrCodeEvent += EventDelegate_ReceiveQrCodeEvent;
        }

        private void RemoveQrReceiveEvent()
        {
            // Removes the handler up to five times, so duplicate subscriptions left by repeated
            // Add calls are also detached. Removing a handler that is not attached does nothing,
            // so calling this when nothing is subscribed is harmless.
            for (var i = 1; i <= 5; i++)
            {
                Common.EventDelegate.ReceiveQrCodeEvent -= EventDelegate_ReceiveQrCodeEvent;
            }
        }

        /// <summary>
        /// 設定ボタン押下処理
        /// </summary>
        private void SettingsButton_Click(object sender, EventArgs e)
        {
            //QR受信イベントを削除
            try
            {
                // Detaching happens inside the try, so the finally attaches the handler again even
                // if the dialog throws.
                RemoveQrReceiveEvent();
                // Scans are ignored while the settings dialog is open. The handler is attached
                // again afterwards.
                using (var dialog = new SubView.BlockRegisterPlanSettingsDialog())
                {
                    //ダイアログを表示
                    dialog.ShowDialog(this);
                }
            }
            finally
            {
                //QR受信イベントを再度付与
                AddQrReceiveEvent();
            }
        }

        /// <summary>
        /// The current id is passed in, null when nothing has been chosen yet.
        /// </summary>
        private void SelectResidentButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new SubView.CommonMaster.CommonResidentMasterSelectDialog(
                _facilityId, _facilityName, _selectResidentId))
            {
                var dialogResult = dialog.ShowDialog(this);
                // Cancel keeps the previous selection.
                if (dialogResult != DialogResult.OK)
                {
                    return;
                }
                // Only an OK result replaces the id and the displayed name.
                _selectResidentId = dialog.SelectResidentId;
                residentReadOnlyTextBox.Text = dialog.SelectResidentName;
            }
        }

        /// <summary>
        /// The current take-timing id is passed in, null when nothing has been chosen yet.
        /// </summary>
        private void SelectTakeTimingButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new SubView.BlockPlanTakeTimingMastersSelectDialog(
                this._facilityId, this._facilityName, this._selectTakeTimingId))
            {
                var dialogResult = dialog.ShowDialog(this);
                // Cancel keeps the previous selection.
                if (dialogResult != DialogResult.OK)
                {
                    return;
                }
                // Only an OK result replaces the id and the displayed name.
                _selectTakeTimingId = dialog.SelectTakeTimingId;
                dosingKindReadOnlyTextBox.Text = dialog.SelectTakeTimingName;
            }
        }

        /// <summary>
        /// フォーム配置を変更する
        /// </summary>
        /// <param name="left">x座標</param>
        /// <param name="top">y座標</param>
        private void SetLocation(int left, int top)
        {
            // 配置エラー時にアプリがクラッシュしないようにtry-catch
            try
            {
                //ウィンドウを重複させすぎないように、左上に最低100ｐｘ余裕を持たせる
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                // Keeps at least 200 px of the window on the primary screen. Example: on
                // 1920×1080, a saved position of (-50, 1000) becomes (0, 880).
                int maxTop = screen.Height - 200;
                // The same 200 px margin applies to the width, so a window saved on a wider
                // display still shows at least that much.
                int maxLeft = screen.Width - 200;

                //ディスプレイサイズが変更された場合は、見えない位置に表示されてしまうので、いったんTrim
                int trimmedTop = Math.Min(Math.Max(0, top), maxTop);
                int trimmedLeft = Math.Min(Math.Max(0, left), maxLeft);

                // Clamped values go to SetDesktopLocation; the stored setting keeps its original
                // numbers until Clean saves new ones.
                SetDesktopLocation(trimmedLeft, trimmedTop);
            }
            catch
            {
                // If placement throws, the form is put at the top left, and a second failure is
                // ignored.
                try
                {
                    //うまくいかない場合は、左上に表示する
                    SetDesktopLocation(0, 0);
                }
                catch { }
            }
        }

        #region Generated Code

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when generated components were added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call disposes the form and its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BlockResist));
            this.inputPanel = new System.Windows.Forms.Panel();
            this.SelectTakeTimingButton = new System.Windows.Forms.Button();
            this.SelectResidentButton = new System.Windows.Forms.Button();
            this.planDateIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.modeFloatLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.modeTitleLabel = new System.Windows.Forms.Label();
            this.autoModeRadioButton = new System.Windows.Forms.RadioButton();
            this.quantityInputModeRadioButton = new System.Windows.Forms.RadioButton();
            this.manualModeRadioButton = new System.Windows.Forms.RadioButton();
            this.quantitySupplyLabel = new System.Windows.Forms.Label();
            this.residentTitleLabel = new System.Windows.Forms.Label();
            this.dosingKindTitleLabel = new System.Windows.Forms.Label();
            this.toPlanDateTextBox = new System.Windows.Forms.TextBox();
            this.quantityUpDownButton = new System.Windows.Forms.NumericUpDown();
            this.quantityTitleLabel = new System.Windows.Forms.Label();
            this.planDateTitleLabel = new System.Windows.Forms.Label();
            this.planDateTitleLabel2 = new System.Windows.Forms.Label();
            this.fromPlanDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.dosingKindReadOnlyTextBox = new System.Windows.Forms.TextBox();
            this.residentReadOnlyTextBox = new System.Windows.Forms.TextBox();
            this.headerTitleLabel = new System.Windows.Forms.Label();
            this.detailLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.button_Resist = new Common.ucCommandButton();
            this.button_Cancel = new Common.ucCommandButton();
            this.status1Label = new System.Windows.Forms.Label();
            this.status2Label = new System.Windows.Forms.Label();
            this.status3Label = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SettingsButton = new Common.ucCommandButton();
            this.inputPanel.SuspendLayout();
            this.modeFloatLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quantityUpDownButton)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputPanel
            // 
            this.inputPanel.Controls.Add(this.SelectTakeTimingButton);
            this.inputPanel.Controls.Add(this.SelectResidentButton);
            this.inputPanel.Controls.Add(this.planDateIntervalComboBox);
            this.inputPanel.Controls.Add(this.label1);
            this.inputPanel.Controls.Add(this.modeFloatLayoutPanel);
            this.inputPanel.Controls.Add(this.quantitySupplyLabel);
            this.inputPanel.Controls.Add(this.residentTitleLabel);
            this.inputPanel.Controls.Add(this.dosingKindTitleLabel);
            this.inputPanel.Controls.Add(this.toPlanDateTextBox);
            this.inputPanel.Controls.Add(this.quantityUpDownButton);
            this.inputPanel.Controls.Add(this.quantityTitleLabel);
            this.inputPanel.Controls.Add(this.planDateTitleLabel);
            this.inputPanel.Controls.Add(this.planDateTitleLabel2);
            this.inputPanel.Controls.Add(this.fromPlanDateTimePicker);
            this.inputPanel.Controls.Add(this.dosingKindReadOnlyTextBox);
            this.inputPanel.Controls.Add(this.residentReadOnlyTextBox);
            this.inputPanel.Location = new System.Drawing.Point(12, 91);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.Size = new System.Drawing.Size(495, 224);
            this.inputPanel.TabIndex = 32;
            // 
            // SelectTakeTimingButton
            // 
            this.SelectTakeTimingButton.Location = new System.Drawing.Point(408, 184);
            this.SelectTakeTimingButton.Name = "SelectTakeTimingButton";
            this.SelectTakeTimingButton.Size = new System.Drawing.Size(75, 27);
            this.SelectTakeTimingButton.TabIndex = 502;
            this.SelectTakeTimingButton.Text = "選択";
            this.SelectTakeTimingButton.UseVisualStyleBackColor = true;
            this.SelectTakeTimingButton.Click += new System.EventHandler(this.SelectTakeTimingButton_Click);
            // 
            // SelectResidentButton
            // 
            this.SelectResidentButton.Location = new System.Drawing.Point(408, 153);
            this.SelectResidentButton.Name = "SelectResidentButton";
            this.SelectResidentButton.Size = new System.Drawing.Size(75, 27);
            this.SelectResidentButton.TabIndex = 501;
            this.SelectResidentButton.Text = "選択";
            this.SelectResidentButton.UseVisualStyleBackColor = true;
            this.SelectResidentButton.Click += new System.EventHandler(this.SelectResidentButton_Click);
            // 
            // planDateIntervalComboBox
            // 
            this.planDateIntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.planDateIntervalComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.planDateIntervalComboBox.FormattingEnabled = true;
            this.planDateIntervalComboBox.Location = new System.Drawing.Point(327, 101);
            this.planDateIntervalComboBox.Name = "planDateIntervalComboBox";
            this.planDateIntervalComboBox.Size = new System.Drawing.Size(156, 24);
            this.planDateIntervalComboBox.TabIndex = 300;
            this.planDateIntervalComboBox.SelectedIndexChanged += new System.EventHandler(this.planDateIntervalComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(255, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 401;
            this.label1.Text = "服用間隔";
            // 
            // modeFloatLayoutPanel
            // 
            this.modeFloatLayoutPanel.Controls.Add(this.modeTitleLabel);
            this.modeFloatLayoutPanel.Controls.Add(this.autoModeRadioButton);
            this.modeFloatLayoutPanel.Controls.Add(this.quantityInputModeRadioButton);
            this.modeFloatLayoutPanel.Controls.Add(this.manualModeRadioButton);
            this.modeFloatLayoutPanel.Location = new System.Drawing.Point(3, 7);
            this.modeFloatLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.modeFloatLayoutPanel.Name = "modeFloatLayoutPanel";
            this.modeFloatLayoutPanel.Size = new System.Drawing.Size(480, 44);
            this.modeFloatLayoutPanel.TabIndex = 35;
            this.modeFloatLayoutPanel.WrapContents = false;
            // 
            // modeTitleLabel
            // 
            this.modeTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.modeTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.modeTitleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.modeTitleLabel.Name = "modeTitleLabel";
            this.modeTitleLabel.Size = new System.Drawing.Size(83, 44);
            this.modeTitleLabel.TabIndex = 38;
            this.modeTitleLabel.Text = "登録モード";
            this.modeTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoModeRadioButton
            // 
            this.autoModeRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.autoModeRadioButton.BackColor = System.Drawing.Color.Silver;
            this.autoModeRadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.autoModeRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.autoModeRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.autoModeRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.autoModeRadioButton.Location = new System.Drawing.Point(90, 0);
            this.autoModeRadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.autoModeRadioButton.Name = "autoModeRadioButton";
            this.autoModeRadioButton.Size = new System.Drawing.Size(130, 44);
            this.autoModeRadioButton.TabIndex = 0;
            this.autoModeRadioButton.Text = "AUTO";
            this.autoModeRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.autoModeRadioButton.UseVisualStyleBackColor = false;
            this.autoModeRadioButton.CheckedChanged += new System.EventHandler(this.modeRadioButton_CheckedChanged);
            // 
            // quantityInputModeRadioButton
            // 
            this.quantityInputModeRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.quantityInputModeRadioButton.BackColor = System.Drawing.Color.Silver;
            this.quantityInputModeRadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.quantityInputModeRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.quantityInputModeRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quantityInputModeRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.quantityInputModeRadioButton.Location = new System.Drawing.Point(220, 0);
            this.quantityInputModeRadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.quantityInputModeRadioButton.Name = "quantityInputModeRadioButton";
            this.quantityInputModeRadioButton.Size = new System.Drawing.Size(130, 44);
            this.quantityInputModeRadioButton.TabIndex = 39;
            this.quantityInputModeRadioButton.Text = "日数指定";
            this.quantityInputModeRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.quantityInputModeRadioButton.UseVisualStyleBackColor = false;
            this.quantityInputModeRadioButton.CheckedChanged += new System.EventHandler(this.modeRadioButton_CheckedChanged);
            // 
            // manualModeRadioButton
            // 
            this.manualModeRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.manualModeRadioButton.BackColor = System.Drawing.Color.Silver;
            this.manualModeRadioButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.manualModeRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.manualModeRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.manualModeRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.manualModeRadioButton.Location = new System.Drawing.Point(350, 0);
            this.manualModeRadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.manualModeRadioButton.Name = "manualModeRadioButton";
            this.manualModeRadioButton.Size = new System.Drawing.Size(130, 44);
            this.manualModeRadioButton.TabIndex = 1;
            this.manualModeRadioButton.Text = "条件指定";
            this.manualModeRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.manualModeRadioButton.UseVisualStyleBackColor = false;
            this.manualModeRadioButton.CheckedChanged += new System.EventHandler(this.modeRadioButton_CheckedChanged);
            // 
            // quantitySupplyLabel
            // 
            this.quantitySupplyLabel.AutoSize = true;
            this.quantitySupplyLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.quantitySupplyLabel.ForeColor = System.Drawing.Color.Red;
            this.quantitySupplyLabel.Location = new System.Drawing.Point(93, 128);
            this.quantitySupplyLabel.Name = "quantitySupplyLabel";
            this.quantitySupplyLabel.Size = new System.Drawing.Size(143, 16);
            this.quantitySupplyLabel.TabIndex = 33;
            this.quantitySupplyLabel.Text = "※再計算：Enterキー";
            // 
            // residentTitleLabel
            // 
            this.residentTitleLabel.AutoSize = true;
            this.residentTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.residentTitleLabel.Location = new System.Drawing.Point(2, 157);
            this.residentTitleLabel.Name = "residentTitleLabel";
            this.residentTitleLabel.Size = new System.Drawing.Size(72, 16);
            this.residentTitleLabel.TabIndex = 34;
            this.residentTitleLabel.Text = "入居者名";
            // 
            // dosingKindTitleLabel
            // 
            this.dosingKindTitleLabel.AutoSize = true;
            this.dosingKindTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dosingKindTitleLabel.Location = new System.Drawing.Point(2, 188);
            this.dosingKindTitleLabel.Name = "dosingKindTitleLabel";
            this.dosingKindTitleLabel.Size = new System.Drawing.Size(72, 16);
            this.dosingKindTitleLabel.TabIndex = 32;
            this.dosingKindTitleLabel.Text = "服用時点";
            // 
            // toPlanDateTextBox
            // 
            this.toPlanDateTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toPlanDateTextBox.Location = new System.Drawing.Point(327, 70);
            this.toPlanDateTextBox.Name = "toPlanDateTextBox";
            this.toPlanDateTextBox.ReadOnly = true;
            this.toPlanDateTextBox.Size = new System.Drawing.Size(156, 23);
            this.toPlanDateTextBox.TabIndex = 15;
            this.toPlanDateTextBox.TabStop = false;
            // 
            // quantityUpDownButton
            // 
            this.quantityUpDownButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.quantityUpDownButton.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.quantityUpDownButton.Location = new System.Drawing.Point(93, 102);
            this.quantityUpDownButton.Maximum = new decimal(new[] { 365, 0, 0, 0 });
            this.quantityUpDownButton.Name = "quantityUpDownButton";
            this.quantityUpDownButton.Size = new System.Drawing.Size(152, 23);
            this.quantityUpDownButton.TabIndex = 200;
            this.quantityUpDownButton.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.quantityUpDownButton.Value = new decimal(new[] { 1, 0, 0, 0 });
            this.quantityUpDownButton.ValueChanged += new System.EventHandler(this.quantityUpDownButton_ValueChanged);
            this.quantityUpDownButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.quantityUpDownButton_KeyDown);
            this.quantityUpDownButton.Leave += new System.EventHandler(this.quantityUpDownButton_Leave);
            // 
            // quantityTitleLabel
            // 
            this.quantityTitleLabel.AutoSize = true;
            this.quantityTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.quantityTitleLabel.Location = new System.Drawing.Point(2, 105);
            this.quantityTitleLabel.Name = "quantityTitleLabel";
            this.quantityTitleLabel.Size = new System.Drawing.Size(88, 16);
            this.quantityTitleLabel.TabIndex = 12;
            this.quantityTitleLabel.Text = "日数（日分）";
            // 
            // planDateTitleLabel
            // 
            this.planDateTitleLabel.AutoSize = true;
            this.planDateTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planDateTitleLabel.Location = new System.Drawing.Point(2, 73);
            this.planDateTitleLabel.Name = "planDateTitleLabel";
            this.planDateTitleLabel.Size = new System.Drawing.Size(88, 16);
            this.planDateTitleLabel.TabIndex = 8;
            this.planDateTitleLabel.Text = "登録開始日";
            // 
            // planDateTitleLabel2
            // 
            this.planDateTitleLabel2.AutoSize = true;
            this.planDateTitleLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planDateTitleLabel2.Location = new System.Drawing.Point(255, 73);
            this.planDateTitleLabel2.Name = "planDateTitleLabel2";
            this.planDateTitleLabel2.Size = new System.Drawing.Size(72, 16);
            this.planDateTitleLabel2.TabIndex = 10;
            this.planDateTitleLabel2.Text = "～終了日";
            // 
            // fromPlanDateTimePicker
            // 
            this.fromPlanDateTimePicker.CalendarFont = new System.Drawing.Font("MS UI Gothic", 14F);
            this.fromPlanDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.fromPlanDateTimePicker.Enabled = false;
            this.fromPlanDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.fromPlanDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromPlanDateTimePicker.Location = new System.Drawing.Point(93, 70);
            this.fromPlanDateTimePicker.Name = "fromPlanDateTimePicker";
            this.fromPlanDateTimePicker.Size = new System.Drawing.Size(152, 23);
            this.fromPlanDateTimePicker.TabIndex = 100;
            this.fromPlanDateTimePicker.ValueChanged += new System.EventHandler(this.fromPlanDateTimePicker_ValueChanged);
            // 
            // dosingKindReadOnlyTextBox
            // 
            this.dosingKindReadOnlyTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingKindReadOnlyTextBox.Location = new System.Drawing.Point(93, 186);
            this.dosingKindReadOnlyTextBox.Name = "dosingKindReadOnlyTextBox";
            this.dosingKindReadOnlyTextBox.ReadOnly = true;
            this.dosingKindReadOnlyTextBox.Size = new System.Drawing.Size(309, 23);
            this.dosingKindReadOnlyTextBox.TabIndex = 36;
            this.dosingKindReadOnlyTextBox.TabStop = false;
            this.dosingKindReadOnlyTextBox.Text = "自動読取用";
            // 
            // residentReadOnlyTextBox
            // 
            this.residentReadOnlyTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.residentReadOnlyTextBox.Location = new System.Drawing.Point(93, 154);
            this.residentReadOnlyTextBox.Name = "residentReadOnlyTextBox";
            this.residentReadOnlyTextBox.ReadOnly = true;
            this.residentReadOnlyTextBox.Size = new System.Drawing.Size(309, 23);
            this.residentReadOnlyTextBox.TabIndex = 31;
            this.residentReadOnlyTextBox.TabStop = false;
            this.residentReadOnlyTextBox.Text = "自動読取用";
            // 
            // headerTitleLabel
            // 
            this.headerTitleLabel.BackColor = System.Drawing.Color.Green;
            this.headerTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.headerTitleLabel.ForeColor = System.Drawing.Color.White;
            this.headerTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.headerTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.headerTitleLabel.Name = "headerTitleLabel";
            this.headerTitleLabel.Size = new System.Drawing.Size(1009, 42);
            this.headerTitleLabel.TabIndex = 34;
            this.headerTitleLabel.Text = "予定一括登録";
            this.headerTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // detailLabel
            // 
            this.detailLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.detailLabel.BackColor = System.Drawing.Color.FloralWhite;
            this.detailLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.detailLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.detailLabel.ForeColor = System.Drawing.Color.Black;
            this.detailLabel.Location = new System.Drawing.Point(507, 42);
            this.detailLabel.Name = "detailLabel";
            this.detailLabel.Padding = new System.Windows.Forms.Padding(10);
            this.detailLabel.Size = new System.Drawing.Size(477, 330);
            this.detailLabel.TabIndex = 0;
            this.detailLabel.Text = resources.GetString("detailLabel.Text");
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.button_Resist);
            this.buttonPanel.Controls.Add(this.button_Cancel);
            this.buttonPanel.Location = new System.Drawing.Point(148, 320);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(278, 38);
            this.buttonPanel.TabIndex = 35;
            // 
            // button_Resist
            // 
            this.button_Resist.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Resist.ActiveBackgroundImage")));
            this.button_Resist.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.button_Resist.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Resist.BackgroundImage")));
            this.button_Resist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Resist.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_Resist.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Resist.DefaultBackgroundImage")));
            this.button_Resist.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Resist.DisabledBackgroundImage")));
            this.button_Resist.FlatAppearance.BorderSize = 0;
            this.button_Resist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Resist.Font = new System.Drawing.Font("メイリオ", 12F);
            this.button_Resist.ForeColor = System.Drawing.Color.White;
            this.button_Resist.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Resist.HoverBackgtroundImage")));
            this.button_Resist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Resist.ImagePerSize = 0.5F;
            this.button_Resist.Location = new System.Drawing.Point(1, 1);
            this.button_Resist.Name = "button_Resist";
            this.button_Resist.Size = new System.Drawing.Size(110, 36);
            this.button_Resist.TabIndex = 502;
            this.button_Resist.Text = "登録";
            this.button_Resist.UseVisualStyleBackColor = true;
            this.button_Resist.Click += new System.EventHandler(this.Button_Resist_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Cancel.ActiveBackgroundImage")));
            this.button_Cancel.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.button_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.BackgroundImage")));
            this.button_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Cancel.CustomIcon = Common.ucCommandButton.IconType.None;
            this.button_Cancel.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Cancel.DefaultBackgroundImage")));
            this.button_Cancel.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Cancel.DisabledBackgroundImage")));
            this.button_Cancel.FlatAppearance.BorderSize = 0;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Cancel.Font = new System.Drawing.Font("メイリオ", 12F);
            this.button_Cancel.ForeColor = System.Drawing.Color.Black;
            this.button_Cancel.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Cancel.HoverBackgtroundImage")));
            this.button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Cancel.ImagePerSize = 0.5F;
            this.button_Cancel.Location = new System.Drawing.Point(166, 1);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(110, 36);
            this.button_Cancel.TabIndex = 501;
            this.button_Cancel.Text = "閉じる";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // status1Label
            // 
            this.status1Label.BackColor = System.Drawing.Color.Silver;
            this.status1Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.status1Label.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.status1Label.Location = new System.Drawing.Point(94, 0);
            this.status1Label.Margin = new System.Windows.Forms.Padding(0);
            this.status1Label.Name = "status1Label";
            this.status1Label.Size = new System.Drawing.Size(105, 35);
            this.status1Label.TabIndex = 37;
            this.status1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // status2Label
            // 
            this.status2Label.BackColor = System.Drawing.Color.Silver;
            this.status2Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.status2Label.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.status2Label.Location = new System.Drawing.Point(236, 0);
            this.status2Label.Margin = new System.Windows.Forms.Padding(0);
            this.status2Label.Name = "status2Label";
            this.status2Label.Size = new System.Drawing.Size(105, 35);
            this.status2Label.TabIndex = 38;
            this.status2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // status3Label
            // 
            this.status3Label.BackColor = System.Drawing.Color.Silver;
            this.status3Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.status3Label.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.status3Label.Location = new System.Drawing.Point(378, 0);
            this.status3Label.Margin = new System.Windows.Forms.Padding(0);
            this.status3Label.Name = "status3Label";
            this.status3Label.Size = new System.Drawing.Size(105, 35);
            this.status3Label.TabIndex = 39;
            this.status3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.status1Label);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.status2Label);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.status3Label);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 47);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(494, 36);
            this.flowLayoutPanel1.TabIndex = 40;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 7, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 35);
            this.label2.TabIndex = 39;
            this.label2.Text = "処理状態";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(199, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 35);
            this.label3.TabIndex = 40;
            this.label3.Text = "→";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(341, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 35);
            this.label4.TabIndex = 41;
            this.label4.Text = "→";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 42);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1009, 46);
            this.label5.TabIndex = 41;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SettingsButton
            // 
            this.SettingsButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.ActiveBackgroundImage")));
            this.SettingsButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.SettingsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SettingsButton.BackgroundImage")));
            this.SettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SettingsButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SettingsButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.DefaultBackgroundImage")));
            this.SettingsButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.DisabledBackgroundImage")));
            this.SettingsButton.FlatAppearance.BorderSize = 0;
            this.SettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SettingsButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.SettingsButton.ForeColor = System.Drawing.Color.Black;
            this.SettingsButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.HoverBackgtroundImage")));
            this.SettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SettingsButton.ImagePerSize = 0.5F;
            this.SettingsButton.Location = new System.Drawing.Point(917, 5);
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.Size = new System.Drawing.Size(61, 32);
            this.SettingsButton.TabIndex = 503;
            this.SettingsButton.Text = "設定";
            this.SettingsButton.UseVisualStyleBackColor = true;
            this.SettingsButton.Click += new System.EventHandler(this.SettingsButton_Click);
            // 
            // BlockResist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 372);
            this.Controls.Add(this.detailLabel);
            this.Controls.Add(this.SettingsButton);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.inputPanel);
            this.Controls.Add(this.headerTitleLabel);
            this.Controls.Add(this.label5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 411);
            this.MinimumSize = new System.Drawing.Size(1000, 411);
            this.Name = "BlockResist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "予定一括登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlockResist_FormClosing);
            this.Load += new System.EventHandler(this.BlockResist_Load);
            this.inputPanel.ResumeLayout(false);
            this.inputPanel.PerformLayout();
            this.modeFloatLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.quantityUpDownButton)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
