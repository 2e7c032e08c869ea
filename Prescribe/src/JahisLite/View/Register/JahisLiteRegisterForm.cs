/*
 * Windows Forms screen that registers, or edits the allocation settings of, Jahis Lite medication
 * information for residents of one facility, and acts as the view for JahisLiteRegisterViewModel.
 * Button handlers and QR input call the view model's Execute methods, and the form passes itself
 * to the view model as its view so its public methods can show dialogs, progress and messages. The
 * two constructors set the view model's call mode, and Load, Shown and FormClosed behave
 * differently by mode. Load subscribes to QR events only in register mode, and Shown loads a
 * stored record only in edit mode. Four binding sources hold the whole model, its usage list, the
 * medicines of the selected usage and the filtered history, and they are rebound when the view
 * model reports that a list has changed. QR text either searches for a resident or, once every
 * split part has arrived, loads the medication data and opens the lump allocation dialog before
 * saving.
 */
using Common;
using Velnelin.Jahis.Parser.Std;
using Velnelin.Jahis.Parser.Std.Records;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using Prescribe.Config;
using Prescribe.Properties;
using Prescribe.JahisLite.View.Register.SubView;
using static Prescribe.JahisLite.View.Register.SubView.ExpireAllocationEditor;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WebService.Rest.Config;
using WebService.Rest.Repository;

namespace Prescribe.JahisLite.View.Register
{
    /// <summary>
    /// 薬情簡易版登録画面
    /// </summary>
    public partial class JahisLiteRegisterForm : BaseClass, IJahisLiteRegisterView
    {
        #region プロパティ

        protected override string ThisName => "薬情簡易版登録画面";

        #endregion

        #region メンバー変数

        /// <summary>
        /// Facility used by the resident selection dialog; set by both constructors.
        /// </summary>
        private readonly Guid _facilityId;
        private readonly IIllegalHttpStatusCodeBehavior _illegalHttpStatusCodeBehavior;
        /// <summary>
        /// Created in the field initializer so both constructors can set the call mode on it before
        /// InitializeComponent runs.
        /// </summary>
        private readonly JahisLiteRegisterViewModel _viewModel = new JahisLiteRegisterViewModel();

        /// <summary>
        /// Collects the parts of a split QR code across separate scan events for the life of the
        /// form; it is cleared after each join and whenever a QR code that is not split arrives.
        /// </summary>
        private readonly JahisSplitQrReader _splitReader = new JahisSplitQrReader();

        #endregion

        #region コントロール

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel leftTableLayoutPanel;
        private Label registModeHeader;
        private Panel conditionPanel;
        private TabControl tabControl;
        private TabPage historyListTabPage;
        private TableLayoutPanel historyLayoutHeaderPanel;
        private FlowLayoutPanel historyListBaseTableLayoutPanel;
        private RadioButton historyFilterIsAllRadioButton;
        private RadioButton historyFilterIsAliveOrBeforeFromRadioButton;
        private DataGridView historyListDataGridView;
        private Panel panel1;
        private ucCommandButton selectResidentButton;
        private Label residentInfoHeader;
        private TableLayoutPanel tableLayoutPanel2;
        private ucCommandButton emptyButton4;
        private ucCommandButton emptyButton3;
        private Label label1;
        private Label label3;
        private Label allocationKindStatusLabel;
        private ucCommandButton switchRegisterTypeButton;
        private Label registrTypeStatusLabel;
        private Label conditionHeader;
        private Label remarksHeader;
        private Panel panel2;
        private FlowLayoutPanel lumpAllocationMenuFlowLayoutPanel;
        private ucCommandButton lumpAllocationSettingButton;
        private Label lumAllocationSummaryLabel;
        private TextBox lumpAllocationSummaryTextBox;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label2;
        private TableLayoutPanel baseTableLayoutPanel;
        private Panel panel3;
        private Button manualInputMedicationEditButton;
        private Button manualInputMedicationRemoveButton;
        private Button manualInputMedicationAddButton;
        private DataGridView medicineDataGridView;
        private Label label4;
        private Panel jahisBaseInfoPanel;
        private TextBox dispenseFacilityTextBox;
        private Label label5;
        private TextBox jahisLiteAllocationRowNoTextBox;
        private TextBox jahisInfoRowNoTextBox;
        private TextBox jahisBirthdayTextBox;
        private TextBox jahisRegisteredStateTextBox;
        private TextBox jahisFullNameLabelTextBox;
        private Label jahisLiteAllocationRowNoLabel;
        private Label jahisInfoRowNoLabel;
        private Label jahisRegisteredStateLabel;
        private Label jahisBirthdayLabel;
        private Label jahisFullNameLabel;
        private Panel panel4;
        private Button manualInputUsageEditButton;
        private Button manualInputUsageRemoveButton;
        private Button manualInputUsageAddButton;
        private DataGridView usageDataGridView;
        private Label label6;
        private FlowLayoutPanel bottomFlowLayoutPanel;
        private ucCommandButton saveCommandButton;
        private ucCommandButton closeCommandButton;
        private FlowLayoutPanel flowLayoutPanel1;
        private ucCommandButton parameterSettingsButton;
        private BindingSource bindingSource;
        private BindingSource historyBindingSource;
        private BindingSource usageBindingSource;
        private TextBox registeredDateTextBox;
        private Label label7;
        private Button editDispenseFacilityAndDateButton;
        private TextBox dispenseDateTextBox;
        private Label label8;
        private Label label9;
        private TextBox isOldDeallocateSummaryTextBox;
        private FlowLayoutPanel flowLayoutPanel2;
        private ucCommandButton historyReloadButton;
        private JahisLiteRegisteredResidentInfoViewer jahisLiteRegisteredResidentInfoViewer1;
        private BindingSource medicationBindingSource;
        private DataGridViewTextBoxColumn medicationGridColumn;
        private DataGridViewTextBoxColumn usageItemViewModelDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn medicationRowNoColumn;
        private DataGridViewTextBoxColumn secuenceNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn medicineDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn medicationDosageColumn;
        private DataGridViewTextBoxColumn medicationDosageUnitColumn;
        private DataGridViewTextBoxColumn medicationMedicineCodeTypeColumn;
        private DataGridViewTextBoxColumn medicineCodeDataGridViewTextBoxColumn;
        private ucCommandButton emptyButton2;
        private DataGridViewTextBoxColumn guidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rowNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn allocationRowNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dispensingQuantityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dispensingUnitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn allocationGridValueDataGridViewTextBoxColumn;
        private ucCommandButton HistoryRemoveButton;
        private DataGridViewCheckBoxColumn SelectColumn;
        private DataGridViewTextBoxColumn jahisInfoRowNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn jahisLiteAllocationRowNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn registeredDateTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn registerTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn FromDate;
        private DataGridViewTextBoxColumn ToDate;
        private DataGridViewTextBoxColumn registerTypeForDisplayDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn todayStateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn todayStateForDisplayDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn SettingButtonColumn;
        private DataGridViewButtonColumn ViewerColumn;
        private DataGridViewTextBoxColumn Empty;

        #endregion

        #region 定数

        /// <summary>
        /// Display texts for the two register types, QR reading and manual input.
        /// </summary>
        public const string QrReadModeLabelText = "QR登録";
        public const string ManualInputModeLabelText = "入力登録";

        #endregion

        #region イベント

        /// <summary>
        /// 再描画イベント
        /// ※画面の場合はImeMode対策としてControlの場合はデッドロック対策としてInvokeで呼び出されるのが望ましい
        /// </summary>
        public event Action UpdateEvent;

        /// <summary>
        /// Raises UpdateEvent; with no subscribers nothing happens.
        /// </summary>
        public void OnUpdateEvent()
        {
            UpdateEvent?.Invoke();
        }

        /// <summary>
        /// OK:YES/NOキャンセル:NOの確認ダイアログ表示。戻り値：キーのYesNo結果
        /// </summary>
        /// <param name="message"></param>
        /// <returns>OKならtrue</returns>
        public bool ShowConfirm(string message)
        {
            // Only the OK button gives true; Cancel, or closing the box another way, gives false.
            return MessageBox.Show(this, message,
                       "確認", MessageBoxButtons.OKCancel,
                       MessageBoxIcon.Question) == DialogResult.OK;

        }
        #endregion イベント

        /// <summary>
        /// 登録呼出から起動するコンストラクタ
        /// </summary>
        /// <param name="facilityId"></param>
        public JahisLiteRegisterForm(Guid facilityId,
            IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior)
        {
            // Only this constructor stores the HTTP status behavior, which the resident selection
            // dialog is given.
            _illegalHttpStatusCodeBehavior = illegalHttpStatusCodeBehavior;

            // 施設情報
            _viewModel.SetRegisteredCallMode(facilityId);

            // The view model is set to Register mode before this assignment, so QR reading is
            // enabled later in Load.
            _facilityId = facilityId;

            // Call-mode state is already set at this point, so designer-wired Load and Shown
            // handlers can read it.
            InitializeComponent();

            InitializeSize();
        }


        /// <summary>
        /// 一覧呼出から起動するコンストラクタ
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        /// <param name="jahisInfoRowNo"></param>
        public JahisLiteRegisterForm(Guid facilityId, long residentRowNo, long jahisInfoRowNo)
        {
            // 登録情報指定
            _viewModel.SetEditCallMode(facilityId, residentRowNo, jahisInfoRowNo);

            // Edit mode keeps the resident and Jahis info row numbers in the view model, and Shown
            // later uses them to load the stored record.
            _facilityId = facilityId;

            InitializeComponent();

            InitializeSize();
        }

        /// <summary>
        /// Sizes the form to 80 percent of the screen that holds it, for example 1536 by 864 on a
        /// 1920 by 1080 screen, and centres it.
        /// </summary>
        private void InitializeSize()
        {
            // 画面表示サイズ
            Height = (int)(Screen.GetBounds(this).Height * 0.8);
            Width = (int)(Screen.GetBounds(this).Width * 0.8);
            StartPosition = FormStartPosition.CenterScreen;
        }

        #region イベントハンドラ

        /// <summary>
        /// Prepares the form before it is first shown: it applies grid styling, sets up the history
        /// filter tags, initializes the view model, binds the grids and, in register mode only,
        /// subscribes to QR events. Any failure is logged, reported and closes the form.
        /// </summary>
        private void JahisLiteRegisterForm_Load(object sender, EventArgs e)
        {
            try
            {
                Init();

                // 編集状態の場合はフォーム位置を変更
                if (_viewModel.CurrentCallMode == CallMode.EditAllocationConditionOnly)
                {
                    // Edit mode moves the form 30 pixels right and down from its centred position.
                    Left += 30;
                    Top += 30;
                }

                // フォーム項目初期化
                DataGridViewHelper.SetDefaultRowHeight(historyListDataGridView);
                DataGridViewHelper.SetDefaultCellColor(historyListDataGridView, DataGridViewHelper.DefaultCellColor);

                // 履歴一覧で表示する設定ボタンの列は登録呼出の時のみ表示
                var settingButtonColumn = historyListDataGridView?.Columns[nameof(SettingButtonColumn)];
                // The column is looked up by name, and a missing column leaves the grid unchanged.
                if (settingButtonColumn != null)
                {
                    settingButtonColumn.Visible = _viewModel.CurrentCallMode == CallMode.Register;
                }

                // 期限フィルタ
                historyFilterIsAllRadioButton.Tag = JahisLiteAllocationTodayState.All;
                // The enum values are combined as flags, so this radio button filters the history
                // to rows that are either currently valid or not yet started.
                historyFilterIsAliveOrBeforeFromRadioButton.Tag = JahisLiteAllocationTodayState.Alived | JahisLiteAllocationTodayState.BeforeFrom;

                // ViewModelの初期化
                _viewModel.Initialize(
                    param.param.JahisLiteParameterRev2,
                    new JahisLiteRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this)),
                    log,
                    this
                );

                // データバインディング
                bindingSource.DataSource = _viewModel;
                // The view model must be initialized before these assignments, because the binding
                // sources read its lists immediately.
                usageBindingSource.DataSource = _viewModel.UsageList;
                historyBindingSource.DataSource = _viewModel.FilterHistories;

                // ビューモデルのプロパティがViewの操作で更新される場合はイベントハンドラのViewModel_PropertyChanged内を修正すること
                _viewModel.PropertyChanged += ViewModel_PropertyChanged;

                // QR読取のデリゲート登録は登録モードで登録
                if (_viewModel.CurrentCallMode == CallMode.Register)
                {
                    // Only register mode subscribes; FormClosed removes the handler in every mode,
                    // and removing a handler that was never added leaves the event unchanged.
                    EventDelegate.ReceiveQrCodeEvent += EventDelegate_ReceiveQrCodeEvent;
                }
            }
            catch (Exception ex)
            {
                // Startup failures close the form instead of leaving it half bound.
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>
        /// Rebinds the list-backed binding sources when the view model replaces a whole list,
        /// because a new list instance is not picked up by a binding source still pointing at the
        /// old one.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(JahisLiteRegisterViewModel.UsageList))
            {
                // Assigning DataSource again points the source at the new list instance, and
                // ResetBindings makes the grid read its rows again.
                usageBindingSource.DataSource = _viewModel.UsageList;
                usageBindingSource.ResetBindings(false);

                // 薬剤以下もUsageの選択変更に合わせて再バインド
                medicationBindingSource.DataSource = CurrentUsageItem()?.MedicineList;
                medicationBindingSource.ResetBindings(false);
            }
            else if (e.PropertyName == nameof(JahisLiteRegisterViewModel.Histories)
                || e.PropertyName == nameof(JahisLiteRegisterViewModel.FilterHistories))
            {
                // Both the full history and the filtered history changing lead to the same rebind,
                // because the grid always shows the filtered list.
                historyBindingSource.DataSource = _viewModel.FilterHistories;
                historyBindingSource.ResetBindings(false);
            }

            // Mono's BindingSource does not pass the view model's PropertyChanged on to the
            // controls bound to it, so their values are read again, after the lists are rebound.
            bindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Runs after Load, so PropertyChanged is already subscribed and the records loaded here
        /// reach the bound grids.
        /// </summary>
        private async void JahisLiteRegisterForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The progress display is hidden in finally, so it never stays visible after a
                // failed load.
                progress.VisibleToProcessing();

                // 編集状態の場合は初期描画時に情報取得
                if (_viewModel.CurrentCallMode == CallMode.EditAllocationConditionOnly)
                {
                    // Uses the row numbers stored by the edit constructor; register mode skips
                    // loading and waits for a resident selection or a QR scan.
                    await _viewModel.ExecuteLoadRegistered(_viewModel.CalledResidentRowNo, _viewModel.CalledJahisInfoRowNo);
                }
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog("登録情報の呼出処理でエラーが発生しました。");
                Close();
            }
            finally
            {
                progress.InVisible();
            }
        }

        /// <summary>
        /// Detaches the form from the shared QR event so a closed form receives no more scans.
        /// </summary>
        private void JahisLiteRegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // QR読取のデリゲート解除
                EventDelegate.ReceiveQrCodeEvent -= EventDelegate_ReceiveQrCodeEvent;
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog(ErrorMessageResource.FormClosingError);
                Close();
            }
        }

        #endregion イベントハンドラ

        /// <summary>
        /// Asks for confirmation before a delete; true only when the user answers Yes.
        /// </summary>
        public bool RemoveAuthentication() => ShowYesNoDialogIsYes("削除を実行しますか？");

        public void CloseForm() => Close();

        /// <summary>
        /// 履歴一覧をフィルター適用後のリストで再バインドする
        /// </summary>
        public void RebindHistory()
        {
            // Performs the same rebind as the history branch of ViewModel_PropertyChanged.
            historyBindingSource.DataSource = _viewModel.FilterHistories;
            historyBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Opens the resident selection dialog and, if a resident row was chosen, searches that
        /// resident through the view model; cancel or no selection leaves the form unchanged.
        /// </summary>
        private async void SelectResidentButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 入居者選択画面
                using (var dialog = new SelectResidentDialog(_facilityId, _illegalHttpStatusCodeBehavior))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    {
                        // OK without a selected row number is treated the same as cancel.
                        if (!dialog.SelectResidentRowNo.HasValue) return;

                        await _viewModel.ExecuteSearchResident(dialog.SelectResidentRowNo.Value);
                    }
                }
            }
            catch (Exception ex) // 例外が発生した場合はメッセージダイアログを表示して終了
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog("入居者情報の取得に失敗しました");
            }
        }

        /// <summary>入力モード切り替えボタン押下イベントハンドラ</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwitchRegisterTypeButton_Click(object sender, EventArgs e)
        {
            // The null-conditional call does nothing if the view model is missing.
            _viewModel?.ExecuteSwitchRegisterType();
        }

        /// <summary>割付期限一括設定ボタン押下処理</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LumpAllocationSettingButton_Click(object sender, EventArgs e)
        {
            // 保存ボタン押下と他と合わせて保存を実行
            InternalSettingsAndSave(_viewModel.EditState == ObjectEditState.Add);
        }

        /// <summary>
        /// 一括割付間欠編集処理を実行し確定した場合は保存実行
        /// </summary>
        /// <param name="isNew"></param>
        private void InternalSettingsAndSave(bool isNew)
        {
            // 設定を編集し確定した場合(変更なしの場合を含む)
            if (InternalLumpAllocationSetting(isNew))
            {
                // 保存実行
                _viewModel?.ExecuteSave();
            }
        }

        /// <summary>
        /// 一括割付間欠編集処理
        /// </summary>
        /// <returns>キャンセルならfalse</returns>
        private bool InternalLumpAllocationSetting(bool isNew)
        {
            // 分量が0ならば抜ける
            if (_viewModel.MaxQuantity == 0)
            {
                // A maximum quantity of zero means no medication data is loaded, so the editor is
                // not opened.
                ShowWarningDialog("右画面に薬情が表示されていません。");
                return false;
            }

            // VMの作成
            var editorViewModel = CreateExpireAllocationEditorViewModel();

            // 中間たたきの編集ダイアログを構成し表示、キャンセルならば処理終了
            using (var dialog = new ExpireAllocationSettingsForm(editorViewModel, _viewModel.CanEditOldDeallocateMode, true, isNew))
            {
                // The dialog edits editorViewModel in place, and the same instance is applied
                // below once OK is chosen.
                if (dialog.ShowDialog(this) != DialogResult.OK) return false;
            }

            // 分割率を一括登録
            ExecuteEditLumpAllocation(editorViewModel);
            // True is returned even when nothing was changed, so the caller still saves.
            return true;

        }
        /// <summary>
        /// ExpireAllocationEditorViewModelを生成する
        /// </summary>
        /// <returns></returns>
        private ExpireAllocationEditorViewModel CreateExpireAllocationEditorViewModel() => new ExpireAllocationEditorViewModel(
                        _viewModel.MaxQuantity,
                        string.Empty,
                        _viewModel.LumpAllocation,
                        _viewModel.IsOldDeallocate,
                        _viewModel.OldDeallocateExpireToDate);

        /// <summary>
        /// 履歴再読込
        /// </summary>
        private async void HistoryReloadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the history summary through the view model; the grid is refreshed by the
                // PropertyChanged rebind, not here.
                await _viewModel.ExecuteReFleshHistorySummary();
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog("履歴情報一覧の再表示に失敗しました。");
            }
        }

        /// <summary>
        /// 調剤基本情報編集
        /// </summary>
        private void EditDispenseFacilityAndDateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 入力モード、初期は不可
                if (!_viewModel.CanExecuteEditDispense) return;

                // 手入力修正エディタの実行
                using (var editor = new DispenseManualEditEditor(_viewModel.ManualInputDispenseFacility, _viewModel.ManualInputDispenseDate))
                {
                    // The editor starts with the current manual facility and date; cancel leaves
                    // both unchanged.
                    if (editor.ShowDialog(this) != DialogResult.OK) return;

                    // 実行
                    _viewModel.ExecuteEditDispense(editor.DispenseFacility, editor.DispenseDate);
                }
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog("調剤基本情報編集時にエラーが発生しました。");
            }
        }

        /// <summary>
        /// 用法手動追加
        /// </summary>
        private void ManualInputUsageAddButton_Click(object sender, EventArgs e) => _viewModel?.ExecuteAddUsageManualInput();

        /// <summary>
        /// 用法手動編集
        /// </summary>
        private void ManualInputUsageEditButton_Click(object sender, EventArgs e) => _viewModel?.ExecuteEditUsageManualInput();

        /// <summary>
        /// 用法手動削除
        /// </summary>
        private void ManualInputUsageRemoveButton_Click(object sender, EventArgs e) => _viewModel?.ExecuteRemoveUsageManualInput();

        /// <summary>
        /// 薬剤手動追加
        /// </summary>
        private void ManualInputMedicationAddButton_Click(object sender, EventArgs e)
        {
            // Adding a medicine changes the list the medicine grid is already bound to, so the
            // binding is reset to show the new row.
            _viewModel?.ExecuteAddMedicationManualInput();
            medicationBindingSource.ResetBindings(false);
        }


        /// <summary>
        /// 薬剤手動編集
        /// </summary>
        private void ManualInputMedicationEditButton_Click(object sender, EventArgs e) => _viewModel?.ExecuteEditMedicationManualInput();

        /// <summary>
        /// 薬剤手動削除
        /// </summary>
        private void ManualInputMedicationRemoveButton_Click(object sender, EventArgs e)
        {
            // The binding is reset after removal so the grid drops the removed row and its current
            // row stays in range.
            _viewModel?.ExecuteRemoveMedicationManualInput();
            medicationBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        private void SaveCommandButton_Click(object sender, EventArgs e) => _viewModel?.ExecuteSave();


        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void CloseCommandButton_Click(object sender, EventArgs e) => Close();


        /// <summary>
        /// パラメータ設定ボタン押下
        /// </summary>
        private void ParameterSettingsButton_Click(object sender, EventArgs e)
        {
            // The parameter settings dialog is self-contained; only its OK result matters here.
            using (var dialog = new JahisLiteParameterSettingsForm())
            {
                // パラメータ設定画面をキャンセルした場合は親画面に反映しない
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // After OK the view model is given the global parameter object read again, so it
                // works with the saved settings; on cancel it is not given the parameters at all.
                _viewModel.ExecuteSetSettingsParameter(param.param.JahisLiteParameterRev2);
            }
        }


        /// <summary>
        /// OnProgress
        /// </summary>
        public void VisibleProgress()
        {
            // Null-conditional, so calls made before the progress control exists do nothing.
            progress?.VisibleToProcessing();
        }

        /// <summary>
        /// OffProgress
        /// </summary>
        public void InvisibleProgress()
        {
            progress?.InVisible();
        }

        /// <summary>
        /// エラーを通知
        /// </summary>
        /// <param name="message"></param>
        public void NotifyError(string message)
        {
            ShowErrorDialog(message);
        }

        /// <summary>
        /// 警告ダイアログの表示
        /// </summary>
        /// <param name="message"></param>
        public void NotifyWarning(string message)
        {
            ShowWarningDialog(message);
        }

        /// <summary>
        /// インフォメーションダイアログの表示
        /// </summary>
        /// <param name="message"></param>
        public void NotifyInfo(string message)
        {
            ShowInfoDialog(message);
        }

        /// <summary>
        /// 手入力による薬剤検索＋最新単位データ取得
        /// ※ViewModel->View結合を避けるのに画面分離しているなかで、最小限のView操作
        /// </summary>
        /// <param name="yjCode"></param>
        /// <param name="medicationName"></param>
        /// <param name="quantity"></param>
        /// <param name="quantityUnit"></param>
        /// <returns>(Tuple)(bool:実行状態、string:YjCode、string：MedicationName、decimal:分量、string:分量単位)</returns>
        public (bool, string, string, decimal, string) SearchDrug(string yjCode, string medicationName, decimal quantity, string quantityUnit)
        {
            // 薬剤適合診査のダイアログ
            using (var editor = new JahisLiteMedicationInputDialog(yjCode, medicationName, quantity, quantityUnit))
            {
                // OKならば結果を返し、OKで無い場合は受け取った値で返す
                if (editor.ShowDialog(this) != DialogResult.OK) return (false, yjCode, medicationName, quantity, quantityUnit);
                var getValue = editor.Selected;
                // The Selected items map in order to YJ code, medication name, quantity and
                // quantity unit.
                return (true, getValue.Item1, getValue.Item2, getValue.Item3, getValue.Item4);
            }
        }

        /// <summary>
        /// 用法内容編集ビュー(用法手動修正ダイアログ)を起動
        /// </summary>
        /// <param name="usage">用法名</param>
        /// <param name="quantity">服用回数</param>
        /// <param name="quantityUnit">服用単位</param>
        /// <returns>(Tuple)(bool:実行状態、string:用法名、int:服用回数、string:服用単位)</returns>
        public (bool, string, int, string) ShowEditUsageDialog(string usage, int quantity, string quantityUnit)
        {
            // Same pattern as SearchDrug: false with the inputs unchanged on cancel, otherwise
            // true with the dialog's usage, count and unit.
            using (var dialog = new JahisLiteUsageManualInputDialog(usage, quantity, quantityUnit))
            {
                return dialog.ShowDialog(this) != DialogResult.OK ?
                    (false, usage, quantity, quantityUnit) :
                    (true, dialog.Usage, dialog.Quantity, dialog.QuantityUnit);
            }
        }

        /// <summary>
        /// 現在選択中の用法項目を取得
        /// </summary>
        /// <returns></returns>
        public JahisLiteRegisterUsageItemViewModel CurrentUsageItem()
        {
            // Returns null both when the current item is not a usage view model and when Current
            // throws IndexOutOfRangeException.
            try
            {
                return usageBindingSource.Current as JahisLiteRegisterUsageItemViewModel;
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
        }


        /// <summary>
        /// 現在選択中のアイテム項目を取得
        /// </summary>
        /// <returns></returns>
        public JahisLiteRegisterMedicationItemViewModel CurrentMedicineItem()
            => medicineDataGridView.CurrentRow?.DataBoundItem as JahisLiteRegisterMedicationItemViewModel;


        /// <summary>
        /// Usageのカレント変更時に薬剤情報のバインドを差し替え
        /// </summary>
        private void UsageBindingSource_PositionChanged(object sender, EventArgs e)
        {
            // When there is no current usage, the previous medicine binding is left as it is.
            // CurrentUsageItem reads Current safely while the position is out of step with a
            // list that is being reset.
            if (!(CurrentUsageItem() is JahisLiteRegisterUsageItemViewModel usage)) return;
            // Unlike ViewModel_PropertyChanged, no ResetBindings follows, because assigning a new
            // DataSource already makes the grid rebuild its rows.
            medicationBindingSource.DataSource = usage.MedicineList;
        }

        /// <summary>
        /// Usageの特定列のみ表示形式を変更
        /// </summary>
        private void UsageDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 用法グリッドの表示の装飾
            var columnName = ((DataGridView)sender).Columns[e.ColumnIndex].Name;
            if (columnName == nameof(rowNoDataGridViewTextBoxColumn))
            {
                // A row number of 0 marks a row not yet saved and is shown with the new-entry
                // word; for example, 0 displays that word and 12 displays "12". The value must be
                // a boxed long for the cast to work.
                e.Value = (long)e.Value == 0L ? Resource.WordOfNew : e.Value.ToString();
                e.FormattingApplied = true;
            }
            else if (columnName == nameof(allocationRowNoDataGridViewTextBoxColumn))
            {
                e.Value = (long)e.Value == 0L ? Resource.WordOfNew : e.Value.ToString();
                e.FormattingApplied = true;
            }
            else if (columnName == "AllocationGridValue")
            {
                // Cells of the column named AllocationGridValue always show empty text.
                e.Value = string.Empty;
                e.FormattingApplied = false;
            }
        }

        /// <summary>
        /// Medicineの特定列のみ表示形式を変更
        /// </summary>
        private void MedicineDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 薬剤グリッドの表示の装飾
            var columnName = ((DataGridView)sender).Columns[e.ColumnIndex].Name;
            if (columnName == nameof(medicationRowNoColumn))
            {
                // Same rule as the usage grid: 0 shows the new-entry word, and any other number
                // shows itself.
                e.Value = (long)e.Value == 0L ? Resource.WordOfNew : e.Value.ToString();
                e.FormattingApplied = true;
            }
            // 薬剤欄のチェックフラグ状況をラベル化して表示
            else if (columnName == nameof(medicationMedicineCodeTypeColumn))
            {
                // The stored code type is shown by its display name instead of the raw enum value.
                e.Value = ((JahisMedicineCodeType)e.Value).DisplayName();
                e.FormattingApplied = true;
            }
        }
        /// <summary>
        /// Both radio buttons share this handler, and the view model re-filters the history when
        /// its filter condition is set.
        /// </summary>
        private void HistoryFilter_CheckedChanged(object sender, EventArgs e)
        {
            // フィルタの変更が来たらViewModelに通知する
            _viewModel.HistoryFilterCondition = HistoryFilterCondition;
        }

        /// <summary>
        /// 履歴の表示条件を取得
        /// </summary>
        public JahisLiteAllocationTodayState HistoryFilterCondition
            => historyFilterIsAllRadioButton.Checked
            ? (JahisLiteAllocationTodayState)historyFilterIsAllRadioButton.Tag
            : (JahisLiteAllocationTodayState)historyFilterIsAliveOrBeforeFromRadioButton.Tag;

        /// <summary>
        /// Handles each scanned QR text. Text that is not a Jahis QR is treated as a resident
        /// search key, split QR parts are buffered until complete, and full Jahis data is loaded
        /// and then sent through the lump allocation dialog and save as a new entry.
        /// </summary>
        private async void EventDelegate_ReceiveQrCodeEvent(string qrText)
        {
            // 空文字→スルー
            if (string.IsNullOrEmpty(qrText)) return;

            // インスタンスがマルチスレッドでアクセスされたときはInvokeを呼び出して、スレッドを管理する
            if (InvokeRequired)
            {
                // Events raised on another thread are re-run on the UI thread, because the view
                // model and the controls are touched below.
                Invoke((MethodInvoker)delegate
                {
                    this.EventDelegate_ReceiveQrCodeEvent(qrText);
                });
            }
            else
            {
                try
                {
                    // 薬情QRでない場合は入居者検索
                    if (!ParserHelper.IsJahisQr(qrText))
                    {
                        // Any non-Jahis text, such as a resident code, goes to resident search and
                        // never reaches the split buffer.
                        await _viewModel.ExecuteSearchResident(qrText);
                        return;
                    }

                    // 分割QRの場合は全て揃うまで受ける
                    string fullQr;
                    if (JahisSplitQrReader.IsSplitQr(qrText))
                    {
                        // Append returns false while parts are still missing, so each partial scan
                        // simply returns and waits for the next one.
                        if (!_splitReader.Append(qrText))
                        {
                            // 残りの分割QR待ち
                            return;
                        }
                        fullQr = _splitReader.JoinQr();
                        // Clearing after the join lets the next scan start a new split set.
                        _splitReader.Clear();
                    }
                    else
                    {
                        // A complete single QR discards any partial split set left from earlier
                        // scans, so old parts are never joined with later ones.
                        _splitReader.Clear();
                        fullQr = qrText;
                    }

                    // QR読み込み結果を反映
                    if (!await _viewModel.ExecuteLoadJahis(fullQr)) return;

                    // 一括割付設定
                    InternalSettingsAndSave(true);
                }
                catch (Exception ex)
                {
                    log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                    ShowErrorDialog("QRコード読取時の処理でエラーが発生しました。");
                }
            }

        }

        /// <summary>
        /// Formats history rows: it colours whole rows by their current validity, shows missing
        /// dates as text, and captions the setting button.
        /// </summary>
        private void HistoryListDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!(sender is DataGridView grid)) return;
            // Skips header cells and indexes outside the grid before any row is read.
            if (!DataGridViewHelper.HasCell(grid, e.ColumnIndex, e.RowIndex)) return;

            var columnName = grid.Columns[e.ColumnIndex].Name;

            // Row colouring is done while this one column is formatted, so it runs once per row on
            // each repaint.
            if (columnName == nameof(jahisLiteAllocationRowNoDataGridViewTextBoxColumn))
            {
                if (!(grid.Rows[e.RowIndex].DataBoundItem is History history)) return;

                // 当日時点の状態に合わせて色分け
                var grayRow = (history.TodayState == JahisLiteAllocationTodayState.Alived ||
                               history.TodayState == JahisLiteAllocationTodayState.BeforeFrom) ?
                              DataGridViewHelper.DefaultCellColor :
                              DataGridViewHelper.GrayCellColor;
                DataGridViewHelper.SetRowColor(grid.Rows[e.RowIndex], grayRow);
            }
            else if (columnName == nameof(FromDate))
            {
                // 日付
                var fromDate = (DateTime?)e.Value;
                // A missing start date shows "-".
                e.Value = fromDate.HasValue ? fromDate.Value.ToString("yyyy/MM/dd") : "-";
                e.FormattingApplied = true;
            }
            else if (columnName == nameof(ToDate))
            {
                // 日付
                var toDate = (DateTime?)e.Value;
                // A missing end date shows the text for no expiry.
                e.Value = toDate.HasValue ? toDate.Value.ToString("yyyy/MM/dd") : "無期限";
                e.FormattingApplied = true;
            }
            else if (columnName == nameof(SettingButtonColumn))
            {
                if (!(grid.Rows[e.RowIndex].DataBoundItem is History)) return;
                // When no current Jahis info is held, the setting button cell is left without its
                // caption.
                if (_viewModel?.CurrentJahisInfo?.RowNo == default) return;
                e.Value = "設定";
                e.FormattingApplied = true;
            }
        }
    }
}
