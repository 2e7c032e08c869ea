/*
 * Shows a facility's staff master list in a grid and runs the actions offered on it. Activation,
 * facility change, sort change and the create, edit, CSV import, FDS sync and allocation handlers
 * all reload through DisplayReFleshAsync. That method fetches the staff from the REST repository,
 * turns them into sorted GridBindModel rows, binds them, and then sets button and column
 * visibility from the permission data in the response. The state these paths share is the last
 * response in _masterDto, the binding source, and a position handler keyed by StaffId. Callers
 * clear or set the handler before a reload to choose which row is current afterwards. Column
 * visibility combines user settings held in Param with those permissions.
 */
using Common.Models;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest;
using Common;
using System.Reflection;
using DosingChecker.Config;
using DosingChecker.Fds;
using DosingChecker.Share;
using DosingChecker.Lanrilor;
using DosingChecker.Properties;
using DosingChecker.SubView;
using System.Threading;
using StaffMastersLoadRestOutDto = WebService.Rest.Dto.StaffMastersLoadRestOutDto;
using IStaffMasterRestRepository = WebService.Rest.Repository.IStaffMasterRestRepository;
using StaffMasterRestRepository = WebService.Rest.Repository.StaffMasterRestRepository;

namespace DosingChecker.Contents
{
    /// <summary>
    /// 職員マスタ一覧コントロール
    /// </summary>
    public partial class StaffMasterListControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// 並び順の種類としてのenum(画面表示データにのみ影響し単なる設定同様の値)
        /// </summary>
        public enum SortOrderKind
        {
            /// <summary>
            /// Orders rows by StaffRowNo, the management number.
            /// </summary>
            RowAsc,
            /// <summary>
            /// Orders rows by the concatenated phonetic last and first names, with StaffRowNo
            /// breaking ties.
            /// </summary>
            NameAsc
        }

        /// <summary>
        /// 原本参照リポジトリ
        /// </summary>
        private readonly IStaffMasterRestRepository _staffRepository;

        /// <summary>
        /// 一覧表の再表示時の位置制御
        /// </summary>
        private readonly GridReFleshPositionHandler<Guid> _gridPositionHandler;

        /// <summary>
        /// 取得した職員マスタ情報
        /// </summary>
        private StaffMastersLoadRestOutDto _masterDto;

        #region コンテンツ初期化・設定・解放処理

        /// <summary>
        /// コンテンツの画面モードを取得する
        /// </summary>
        public ScreenMode ScreenKind => ScreenMode.StaffMaster;
        /// <summary>
        /// Used as the prefix of the cancel messages written to the log by the QR print flow.
        /// </summary>
        protected override string ThisName => "職員設定";

        /// <summary>
        /// 現在の施設が管理している施設設定取得
        /// ※基本使うと共通部のSingleFacilityModeの設定に依存してしまうので使うべきか検討してほしい
        /// </summary>
        public FacilityTable CurrentFacilitySettings =>
            LoginInfo.GetInstance()?.LoginArea?.ApprovedFacilities?.SingleOrDefault(x => x.FacilityId == CurrentFacility.FacilityId);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaffMasterListControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            // InitializeComponent must run first, because every later line uses the controls it
            // creates.
            InitializeComponent();
            // Grid defaults are applied here, before the Load event, which later overrides the
            // read-only state of the first column.
            ControlHelper.InitializeDefault(dataGridView);

            // The repository receives a behaviour object built around this control, which is then
            // used when the server answers with an unexpected status code.
            _staffRepository = new StaffMasterRestRepository(
                new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            // The handler identifies rows by StaffId. When no row is current, the key selector
            // yields Guid.Empty.
            _gridPositionHandler = new GridReFleshPositionHandler<Guid>(gridBindingSource)
            {
                CurrentPrimaryKeyValue = () => CurrentBindingItem?.StaffId ?? default,
            };


            // Each pair's Key is the text shown in the combo box and its Value is the
            // SortOrderKind that ConvertBindModels reads back from SelectedValue.
            KeyValuePair<string, SortOrderKind>[] serverOptions = new[]{
                new KeyValuePair<string, SortOrderKind>("管理番号順", SortOrderKind.RowAsc),
                new KeyValuePair<string, SortOrderKind>("氏名順", SortOrderKind.NameAsc),
            }.ToArray();

            sortComboBox.DataSource = serverOptions;
            sortComboBox.ValueMember = "Value";
            sortComboBox.DisplayMember = "Key";
            // The first option, management number order, is selected before the handler is
            // attached, so this initial selection does not start a reload.
            sortComboBox.SelectedIndex = 0;
            sortComboBox.SelectedIndexChanged += SortComboBoxOnSelectedIndexChanged;
        }

        /// <summary>
        /// Clears the remembered position so that, after re-sorting, the row to return to is not
        /// taken from the previous order. Errors are logged and shown, and the processing indicator
        /// is always hidden again.
        /// </summary>
        private async void SortComboBoxOnSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VisibleToProcessing();
                _gridPositionHandler.Clear();

                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), "取得処理でエラーが発生しました。");
                ShowErrorDialog("取得処理でエラーが発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// コントロールをアクティブにする
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <returns>アクティブできたかどうか</returns>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            // The result of IsChangeFacility is not used here. Cleanup runs unconditionally, so
            // the grid starts empty on every activation.
            IsChangeFacility(facilityId);
            FacilityChangeCleanup(facilityId);
            ContentFacilityId = facilityId;
            // Subscribes to global facility changes while this content is shown. AllowHidden
            // removes the same handler, so the two calls must stay paired.
            AddFacilityChangeEvent(this.FacilityChangedAsync);

            // This load is not wrapped in try/catch, so a failure propagates to whatever called
            // ActiveAsync.
            await DisplayReFleshAsync();

            return await Task.FromResult(true);
        }

        /// <summary>
        /// 表示から非表示にしてよいか
        /// </summary>
        /// <returns></returns>
        public async Task<bool> AllowHidden()
        {
            // Unsubscribing here stops a hidden control from reloading when another screen changes
            // the facility.
            RemoveFacilityChangeEvent(this.FacilityChangedAsync);

            return await Task.FromResult(true);
        }

        /// <summary>
        /// 施設が変更されたときの処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">施設情報</param>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            // The old list is dropped before ContentFacilityId is updated and the reload starts,
            // so rows from the previous facility are never shown under the new one.
            FacilityChangeCleanup(e.Facility.FacilityId);
            ContentFacilityId = e.Facility.FacilityId;

            try
            {
                VisibleToProcessing();
                _gridPositionHandler.Clear();

                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), ErrorMessageResource.AreaFacilityChangeError);
                ShowErrorDialog(ErrorMessageResource.AreaFacilityChangeError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// 施設選択対象になる画面
        /// </summary>
        public bool AllowGlobalFacilitySelector => true;

        /// <summary>
        /// 施設情報が変更されたときの後始末
        /// </summary>
        /// <param name="newFacilityId">新しい施設ID</param>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
            // The new facility id is not used, because all cleanup is facility independent.
            ContentCleanup();
        }

        /// <summary>
        /// コンテンツ情報のクリーンアップ
        /// </summary>
        private void ContentCleanup()
        {
            // Clearing the position handler and setting DataSource to null empties the grid.
            // BindingItems then returns an empty array until the next successful load.
            _gridPositionHandler.Clear();
            _masterDto = null;
            gridBindingSource.DataSource = null;
        }

        /// <summary>
        /// コントロールがLoadされたときのイベント
        /// </summary>
        private void StaffMasterListControl_Load(object sender, EventArgs e)
        {
            // The saved column settings are applied once here. At this point _masterDto is still
            // null, so the confirm and approval columns stay hidden until a load supplies
            // permissions.
            Initialize(panel6);
            InitializeContentGrid(dataGridView);
            SetGridColumnVisible();

            //--------------------------------
            // 操作に影響を及ぼすものはちゃんと開いてから設定する

            dataGridView.Columns[0].ReadOnly = false;
        }

        /// <summary>
        /// 画面表示を更新する
        /// </summary>
        private async Task DisplayReFleshAsync()
        {
            // Both handlers are detached first so that resetting the select-all box and rebinding
            // the grid do not fire them mid-update. The finally block reattaches them on every
            // exit path, including early returns and exceptions.
            try
            {
                allSelectCheckBox.CheckedChanged -= AllSelectCheckBox_CheckedChanged;
                allSelectCheckBox.Checked = false;
                gridBindingSource.PositionChanged -= BindingSource_PositionChanged;
                // The previous response is dropped before the request is made. If the call fails
                // or returns a non-success status, _masterDto stays null while the old rows and
                // button states remain on screen.
                _masterDto = null;

                // A fixed CancellationToken.None means the request cannot be cancelled from this
                // control.
                var response = await _staffRepository.StaffMastersLoadAsync(CurrentFacility.FacilityId, CancellationToken.None);

                if (!response.IsSuccessfulStatusCode)
                {
                    // A non-success status skips binding and authorization. Error display for that
                    // case is left to the behaviour object given to the repository.
                    return;
                }

                // Sorting happens inside ConvertBindModels, using the order currently selected in
                // sortComboBox.
                var bindingModels = ConvertBindModels(response.Result.Staffs);
                // Under Mono a shorter list set while the position lies past its end throws in
                // DataGridView.MoveCurrentCell; the position handler moves back to the row afterwards.
                gridBindingSource.Position = 0;
                // The array itself becomes the DataSource, which is what lets BindingItems recover
                // it with a cast.
                gridBindingSource.DataSource = bindingModels;
                // The response is stored before SetControlAuthorization, because that method reads
                // its permissions from _masterDto.
                _masterDto = response.Result;

                SetControlAuthorization();
                // The StaffIds are passed in display order so the handler can pick the row to make
                // current after the rebind.
                _gridPositionHandler.Move(BindingItems.Select(x => x.StaffId));

            }
            finally
            {
                // Removing before adding keeps each handler subscribed exactly once, whether or
                // not the try block reached its own removal.
                gridBindingSource.PositionChanged -= BindingSource_PositionChanged;
                gridBindingSource.PositionChanged += BindingSource_PositionChanged;

                allSelectCheckBox.CheckedChanged -= AllSelectCheckBox_CheckedChanged;
                allSelectCheckBox.CheckedChanged += AllSelectCheckBox_CheckedChanged;

                // Every column, including the checkbox column, is switched to AllCells before the
                // last column is made Fill again.
                Velnelin.Common.Tools.DataGridViewExtensions.DoActionAllColumns(dataGridView, c =>
                {
                    // 全列の幅を内容に合わせる
                    c.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                });
                // FillにのみGutter分のスペースを繰り入れされるので最後は必ずFill
                dataGridView.Columns[dataGridView.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// 取得した権限情報からボタンの表示可否を制御する
        /// </summary>
        private void SetControlAuthorization()
        {
            // When _masterDto is null, every flag below falls back to false and all
            // permission-controlled buttons are hidden.
            var authz = _masterDto?.Permission;

            // The sync and allocation buttons sit inside this panel. They need both the panel to
            // be visible, through the option passing IsAny, and their own permission flag.
            careNoteSyncFloatPanel.Visible = (_masterDto?.CareNoteOption ?? CareNoteOptionKind.None).IsAny();

            EditButton.Visible = authz?.CanUpdateOrRemove ?? false;
            QrPrintButton.Visible = authz?.CanQrPrint ?? false;

            FdsFirstSyncButton.Visible = authz?.CanFdsFirstSync ?? false;
            FdsSyncButton.Visible = authz?.CanFdsSync ?? false;
            LanrilorAllocationButton.Visible = authz?.CanLanrilorAllocation ?? false;

            CreateButton.Visible = authz?.CanCreate ?? false;
            CsvImportButton.Visible = authz?.CanCsvImport ?? false;
            NextScreenTransitionPrintButton.Visible = authz?.CanNextScreenTransitionPrint ?? false;

            // The confirm and approval columns depend on permissions, so they are recalculated
            // whenever permissions change.
            SetGridColumnAuthControl();
        }

        /// <summary>
        /// DataGridViewの列表示状態を設定する
        /// </summary>
        private void SetGridColumnVisible()
        {
            // Looks up a column by name. An unknown name would throw, so only names of designer
            // columns are passed.
            void SetVisible(string columnName, bool isVisible)
            {
                dataGridView.Columns[columnName].Visible = isVisible;
            }
            // The last-name and first-name columns are not in the settings and are always left
            // visible.
            var columnVisible = Param.param.StaffMasterColumnVisible;
            SetVisible(staffRowNoDataGridViewTextBoxColumn.Name, columnVisible.RowNo);
            SetVisible(localIdDataGridViewTextBoxColumn.Name, columnVisible.LocalId);
            SetVisible(lastNamePhoneticDataGridViewTextBoxColumn.Name, columnVisible.LastNamePhonetic);
            SetVisible(firstNamePhoneticDataGridViewTextBoxColumn.Name, columnVisible.FirstNamePhonetic);
            SetVisible(jobNameDataGridViewTextBoxColumn.Name, columnVisible.Job);
            SetVisible(hasNfcDataGridViewCheckBoxColumn.Name, columnVisible.NfcStatus);
            SetVisible(HasAccount.Name, columnVisible.Account);
            // The confirm and approval columns are not set above, because they also depend on
            // permissions from the server.
            SetGridColumnAuthControl();
        }

        /// <summary>
        /// 権限を見て列の表示可否を決める
        /// </summary>
        private void SetGridColumnAuthControl()
        {
            // A column is shown only when the server allows the field and the user setting enables
            // it. With no loaded data, both columns are hidden.
            var authz = _masterDto?.Permission;
            var columnVisible = Param.param.StaffMasterColumnVisible;
            dataGridView.Columns[isConfirmDataGridViewCheckBoxColumn.Name].Visible =
                authz?.VisibleCanConfirmField == true && columnVisible.ConfirmStatus;
            dataGridView.Columns[isApprovalDataGridViewCheckBoxColumn.Name].Visible =
                authz?.VisibleCanApprovalField == true && columnVisible.ApprovalStatus;
        }
        #endregion

        #region 追加ボタン処理
        /// <summary>
        /// 新規登録ボタンコントロールのクリック時イベント処理
        /// </summary>
        private async void CreateButton_Click(object sender, EventArgs e)
        {
            // Opens the edit dialog in create mode by passing a null staff id, then reloads only
            // if the dialog reports a change.
            try
            {
                var currentFacilityId = CurrentFacility.FacilityId;
                var currentFacilityName = CurrentFacility.FacilityName;
                Guid? currentStaffId = null;

                using (var diag = new StaffMasterEditDialog(currentFacilityId , currentFacilityName,  currentStaffId))
                {
                    diag.ShowDialog(this);

                    // 変更されていない場合は何もしない。
                    if (diag.IsChanged == false)
                    {
                        return;
                    }

                    // The id returned by the dialog, or Guid.Empty if none, is recorded with the
                    // position handler before the reload so the refresh can position on the new
                    // staff member.
                    _gridPositionHandler.Set(default, diag.CurrentStaffId ?? default);
                }

                // The indicator is shown only after the modal dialog closes, so it covers the
                // reload alone. The finally block hides it on every path, including the early
                // return.
                VisibleToProcessing();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), MessageResource.CreateFailed);
                ShowErrorDialog(MessageResource.CreateFailed);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }
        #endregion

        #region 編集ボタン処理
        /// <summary>
        /// 変更ボタンコントロールのクリック時イベント処理
        /// </summary>
        private async void EditButton_Click(object sender, EventArgs e)
        {
            await EditInternal();
        }

        /// <summary>
        /// 編集処理を実行する
        /// </summary>
        private async Task EditInternal()
        {
            try
            {
                // This check also covers the double-click path, so users without update permission
                // cannot open the editor by double-clicking a row.
                if (EditButton.Visible == false)
                {
                    return;
                }

                // If no row is current, for example when the list is empty, nothing happens.
                Guid? currentStaffId = CurrentBindingItem?.StaffId;
                if (currentStaffId.HasValue == false)
                {
                    return;
                }

                using (var diag = new StaffMasterEditDialog(CurrentFacility.FacilityId, CurrentFacility.FacilityName, currentStaffId))
                {
                    diag.ShowDialog(this);

                    // 変更されていない場合は何もしない。
                    if (diag.IsChanged == false)
                    {
                        return;
                    }
                }

                VisibleToProcessing();

                // Remembers the current row before the reload so the same staff member is
                // positioned on again afterwards.
                _gridPositionHandler.SetCurrent();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), MessageResource.UpdateFailed);
                ShowErrorDialog(MessageResource.UpdateFailed);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }
        #endregion

        #region QR印刷処理
        /// <summary>
        /// QR印刷コントロールのClickイベント
        /// </summary>
        private void QrPrintButton_Click(object sender, EventArgs e)
        {
            QrPrintExecute();
        }

        private void QrPrintExecute()
        {
            try
            {
                // Each selected row becomes one print entry. The QR data is the digit 2 followed
                // by StaffRowNo padded to ten digits, so row 42 gives 20000000042. Longer numbers
                // are not truncated.
                var body = BindingItems
                        .Where(x => x.IsSelect)
                        .Select(x => new QrPrintDataClass
                        {
                            qrData = 2.ToString("D1") + x.StaffRowNo.ToString("D10"),
                            name = $"{x.LastName ?? string.Empty} {x.FirstName ?? string.Empty}",
                        })
                        .ToList();
                // With no rows ticked, only a notice is shown. The finally block still clears the
                // selection.
                if (!body.Any())
                {
                    QrPrintHelper.ShowNotSelectDialog(this, "職員");
                    return;
                }

                // There are three printing routes, tried in this order: label printer, the newer
                // label sheet dialog keyed by StaffRowNo, and the standard QR dialog built from
                // the entries above.
                if (Param.param.useLabelPrinter)
                {
                    QrLabelPrint.PrintPeopleAndConfirm("職員", body);
                }
                else if (Param.param.UseNewPrintLabelSheet)
                {
                    // The sheet dialog receives only the row numbers of the ticked rows, not the
                    // prepared QR entries.
                    var staffRowNos =
                        BindingItems
                            .Where(x => x.IsSelect)
                            .Select(x => x.StaffRowNo)
                            .ToArray();
                    using (var dialog = new SubView.LabelSheet.StaffQrLabelSheetDialog(CurrentFacility.FacilityId, staffRowNos))
                    {
                        if (dialog.ShowDialog(this) != DialogResult.OK)
                        {
                            Log.Write($"{ThisName} QR印刷ボタン キャンセルされました。");
                            return;
                        }
                    }
                    // This branch logs completion and returns by itself, so the shared completion
                    // log below is reached only from the other two branches.
                    LogGuidance(ProcessingMessageResource.QrPrintCompleted);
                    return;
                }
                else
                {
                    using (var qrPrintDialog = new QRPrintDialog(QRPrintDialog.PrintType.People, body))
                    {
                        if (qrPrintDialog.ShowDialog(this) != DialogResult.OK)
                        {
                            Log.Write($"{ThisName} QR印刷ボタン キャンセルされました。");
                            return;
                        }
                    }
                }

                LogGuidance(ProcessingMessageResource.QrPrintCompleted);
            }
            catch (Exception ex)
            {
                // Errors here are only logged and no dialog is shown, unlike the create and edit
                // flows.
                LogError(ex, MethodInfo.GetCurrentMethod(), ErrorMessageResource.QrPrintButtonClickError);
            }
            finally
            {
                // 印刷後は選択状態を解除しておく
                DataGridViewCheckBoxAllChanged(dataGridView, false);
                // The select-all handler is attached at this point. Unchecking a ticked box
                // therefore also runs AllSelectCheckBox_CheckedChanged, which clears IsSelect on
                // every row again.
                allSelectCheckBox.Checked = false;
            }
        }
        #endregion

        #region CSV取込処理
        /// <summary>
        /// CSV取込コントロールのClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void CsvImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result means nothing was imported, so the list is not reloaded.
                if (StaffCsvImportDialog.Execute(this, CurrentFacility) == false)
                {
                    return;
                }

                // The position is cleared because the import can change the set of rows. The
                // reload then starts from default positioning.
                _gridPositionHandler.Clear();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), ErrorMessageResource.CsvImportError);
                ShowErrorDialog(ErrorMessageResource.CsvImportError);
            }
        }
        #endregion

        #region FDS連携処理
        /// <summary>
        /// FDS初回機能コントロールのClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void FdsFirstSyncButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The facade is built outside the inner try, so a constructor failure skips the
                // processing indicator and goes straight to the log. The URL comes from the
                // approved facility settings and is null when none match.
                var facade = new FdsStaffSyncFacade(CurrentFacilitySettings?.FdsUrl);
                try
                {
                    VisibleToProcessing();
                    // The sync call is synchronous and runs on the UI thread before the reload is
                    // awaited.
                    facade.ExecuteFirstSync(CurrentFacility);

                    _gridPositionHandler.SetCurrent();
                    await DisplayReFleshAsync();
                }
                finally
                {
                    InvisibleToProcessing();
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged, and no dialog is shown to the user.
                LogError(ex, MethodInfo.GetCurrentMethod(), "FDS初回設定でエラーが発生しました。");
            }
        }
        #endregion

        #region FDS同期処理
        /// <summary>
        /// FDS連携コントロールのClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void FdsSyncButton_Click(object sender, EventArgs e)
        {
            try
            {
                // This follows the same pattern as the first-sync handler, but calls ExecuteSync.
                var facade = new FdsStaffSyncFacade(CurrentFacilitySettings?.FdsUrl);
                try
                {
                    VisibleToProcessing();
                    facade.ExecuteSync(CurrentFacility);

                    _gridPositionHandler.SetCurrent();
                    await DisplayReFleshAsync();
                }
                finally
                {
                    InvisibleToProcessing();
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), "FDS連携設定でエラーが発生しました。");
            }
        }
        #endregion

        #region 割当処理
        /// <summary>
        /// 割当処理
        /// </summary>
        private async void LanrilorAllocationButton_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    VisibleToProcessing();
                    //--------------------------------
                    //画面生成
                    using (var diag = new LanrilorStaffAllocationDialog(CurrentFacility.FacilityId, CurrentFacility.FacilityName))
                    {
                        // The dialog result is not checked, so the list is reloaded after every
                        // close, with the current row kept.
                        diag.ShowDialog(this);
                    }

                    _gridPositionHandler.SetCurrent();
                    await DisplayReFleshAsync();
                }
                finally
                {
                    InvisibleToProcessing();
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), "割当設定でエラーが発生しました。");
            }
        }
        #endregion

        /// <summary>
        /// 一覧表にバインドする職員情報
        /// </summary>
        public class GridBindModel
        {
            /// <summary>
            /// チェックボックスのチェック有無
            /// </summary>
            public bool IsSelect
            {
                // This is the only value edited in the grid, through the print column. It is reset
                // to false on every reload.
                get; set;
            }

            /// <summary>
            /// 管理番号
            /// </summary>
            /// <remarks>表示情報として記録する/QR印刷の基本情報に充分なのでより多い情報は不要</remarks>
            public long StaffRowNo
            {
                // Besides being shown, this value feeds both the QR data string and the label
                // sheet dialog.
                get; set;
            }

            /// <summary>
            /// This is the key the position handler uses to find the row again after a reload.
            /// </summary>
            public Guid StaffId { get; set; }

            /// <summary>
            /// 職員ID
            /// </summary>
            public string LocalId
            {
                get; set;
            }

            /// <summary>
            /// 姓
            /// </summary>
            public string LastName
            {
                get; set;
            }

            /// <summary>
            /// 名
            /// </summary>
            public string FirstName
            {
                get; set;
            }

            /// <summary>
            /// 姓(カナ)
            /// </summary>
            public string LastNamePhonetic
            {
                get; set;
            }

            /// <summary>
            /// 名(カナ)
            /// </summary>
            public string FirstNamePhonetic
            {
                get; set;
            }
            
            /// <summary>
            /// 職種名
            /// </summary>
            public string JobName
            {
                get; set;
            }

            /// <summary>
            /// 確認権限
            /// </summary>
            /// <remarks>確認状態ではなく確認権限かつ頻出表示情報なのでフィールドとする</remarks>
            public bool IsConfirm
            {
                // Shown as ● or - by DataGridView_CellFormatting, because the bound column is a
                // text column.
                get; set;
            }

            /// <summary>
            /// 承認権限
            /// </summary>
            /// <remarks>確認状態ではなく確認権限かつ頻出表示情報なのでフィールドとする</remarks>
            public bool IsApproval
            {
                get; set;
            }

            /// <summary>
            /// NFC利用
            /// </summary>
            public bool HasNfc
            {
                // Shown as 〇 or - in the grid.
                get; set;
            }

            /// <summary>
            /// アカウント登録情報
            /// null: 未確認
            /// </summary>
            public bool? HasAccount { get; set; }
        }

        /// <summary>
        /// 一覧表の選択位置変更イベント処理
        /// </summary>
        private void BindingSource_PositionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 一覧表の全選択チェックボックスのCheckedChanged属イベント処理
        /// </summary>
        private void AllSelectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The rows have plain auto-properties with no change notification, so Refresh is
            // needed for the grid to redraw the new check states. An empty list leaves nothing to
            // change.
            try
            {
                var isSelect = ((CheckBox)sender).Checked;
                BindingItems.ToList().ForEach(x => x.IsSelect = isSelect);
                dataGridView.Refresh();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), MessageResource.SelectAllFailed);
            }
        }

        private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            void SetFromBool(string trueStr, string falseStr)
            {
                // A null cell value counts as false and is shown as "-".
                bool value = (bool?)e.Value ?? default;
                e.Value = value ? trueStr : falseStr;
                e.FormattingApplied = true;
            }

            // Nothing is formatted unless Dgv.Has accepts the sender and arguments.
            if (Dgv.Has(sender, e) == false)
            {
                return;
            }

            var name = Dgv.ColumnName(sender, e);
            if (string.Equals(name, isConfirmDataGridViewCheckBoxColumn.Name))
            {
                SetFromBool("●", "-");
                return;
            }

            if (string.Equals(name, isApprovalDataGridViewCheckBoxColumn.Name))
            {
                SetFromBool("●", "-");
                return;
            }

            if (string.Equals(name, hasNfcDataGridViewCheckBoxColumn.Name))
            {
                SetFromBool("〇", "-");
                return;
            }

            // This column has three states: true shows ●, false shows -, and null, which marks an
            // unknown account state, shows ？.
            if (string.Equals(name, HasAccount.Name))
            {
                var value = (bool?)e.Value;
                e.Value =
                    value.HasValue
                        ? value.Value ? "●" : "-"
                        : "？";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// 一覧表のセルダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks that Dgv.Has rejects are ignored.
            if (Dgv.Has(sender, e.ColumnIndex, e.RowIndex) == false)
            {
                return;
            }

            //選択許容列
            if(e.ColumnIndex <= 0)
            {
                // Column 0 is the print checkbox, so double-clicking it only toggles selection and
                // never opens the editor.
                return;
            }

            // This goes through the same permission and current-row checks as the change button.
            await EditInternal();        
        }

        /// <summary>
        /// 表示列設定ボタンクリック
        /// </summary>
        private void ColumnVisibleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the same settings object that SetGridColumnVisible and
                // SetGridColumnAuthControl read, so updating its properties changes what they
                // apply.
                var columnVisible = Param.param.StaffMasterColumnVisible;

                using (var dialog = new GridColumnSelectCommonDialog(new[]
                {
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.row.no", "管理番号", columnVisible.RowNo),
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.local.id", "職員ID", columnVisible.LocalId),
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.lastname.phonetic", "姓(カナ)", columnVisible.LastNamePhonetic),
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.firstname.phonetic", "名(カナ)", columnVisible.FirstNamePhonetic),
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.job", "職種", columnVisible.Job),
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.confirm.status", "確認権限", columnVisible.ConfirmStatus),
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.approval.status", "承認権限", columnVisible.ApprovalStatus),
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.nfc.status", "NFC割当", columnVisible.NfcStatus),
                    new GridColumnSelectCommonDialog.VisibleModel("staff.master.column.account.status", "認証", columnVisible.Account),
                }))
                {
                    // When the dialog is cancelled, nothing is saved and the column layout stays
                    // as it is.
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // Results are keyed by the ids passed in above. A duplicate key from
                    // ToDictionary or a missing one from the indexer would throw, and the empty
                    // catch below would swallow it.
                    var models =
                        dialog.Results
                            .ToDictionary(x => x.Key, x => x);
                    columnVisible.RowNo = models["staff.master.column.row.no"].IsVisible;
                    columnVisible.LocalId = models["staff.master.column.local.id"].IsVisible;
                    columnVisible.LastNamePhonetic = models["staff.master.column.lastname.phonetic"].IsVisible;
                    columnVisible.FirstNamePhonetic = models["staff.master.column.firstname.phonetic"].IsVisible;
                    columnVisible.Job = models["staff.master.column.job"].IsVisible;
                    columnVisible.ConfirmStatus = models["staff.master.column.confirm.status"].IsVisible;
                    columnVisible.ApprovalStatus = models["staff.master.column.approval.status"].IsVisible;
                    columnVisible.NfcStatus = models["staff.master.column.nfc.status"].IsVisible;
                    columnVisible.Account = models["staff.master.column.account.status"].IsVisible;
                }

                // The updated parameters are written to a fixed file path, and only then are they
                // applied to the grid.
                Parameters.GetInstance().Save("C:\\Velnelin\\ParamDosing.xml");
                SetGridColumnVisible();
            }
            catch
            {
                // 列表示設定の失敗は無視して処理を継続する
            }

        }

        /// <summary>
        /// 次画面遷移用 印刷ボタンをクリックしたイベント
        /// </summary>
        private void NextScreenTransitionPrintButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The embedded QR resource bytes are passed on as a Base64 string. Any error is
                // shown using the exception's own message.
                CreatePdfHelper.Create(Convert.ToBase64String(Resources.NextScreenTransitionQr));
            }
            catch (Exception ex)
            {
                ShowErrorDialog(ex.Message);
            }
        }

        /// <summary>
        /// 現在選択中の職員
        /// </summary>
        public GridBindModel CurrentBindingItem => gridBindingSource.Current as GridBindModel;

        /// <summary>
        /// Returns an empty array when DataSource is null or holds a different type, so callers can
        /// enumerate it without null checks.
        /// </summary>
        public GridBindModel[] BindingItems => gridBindingSource.DataSource as GridBindModel[] ?? Array.Empty<GridBindModel>();

        public GridBindModel[] ConvertBindModels(IEnumerable<StaffMastersLoadRestOutDto.StaffItem> source)
        {
            // SelectedValue holds the Value of the chosen pair from the constructor, so the cast
            // matches the options defined there.
            var sortKind = (SortOrderKind)sortComboBox.SelectedValue;
            // Null names become empty strings here. This keeps the name sort and the QR names free
            // of null handling.
            var baseArray = source.Select(x => new GridBindModel
            {
                IsSelect = false,
                StaffRowNo = x.RowNo,
                StaffId = x.StaffId,
                LocalId = x.LocalId,
                LastName = x.LastName ?? string.Empty,
                FirstName = x.FirstName ?? string.Empty,
                LastNamePhonetic = x.LastNamePhonetic ?? string.Empty,
                FirstNamePhonetic = x.FirstNamePhonetic ?? string.Empty,
                JobName = x.JobName,
                IsConfirm = x.IsConfirm,
                IsApproval = x.IsApproval,
                HasNfc = x.HasNfc,
                HasAccount = x.Account,
            });

            switch (sortKind)
            {
                case SortOrderKind.RowAsc:
                    baseArray = baseArray.OrderBy(x => x.StaffRowNo);
                    break;
                case SortOrderKind.NameAsc:
                    // The phonetic names are joined before comparing, so ("ア","イ") and ("アイ","")
                    // produce the same key and StaffRowNo decides their order.
                    baseArray = baseArray.OrderBy(x => x.LastNamePhonetic + x.FirstNamePhonetic).ThenBy(x => x.StaffRowNo);
                    break;
            }

            // Materialising to an array is required because BindingItems reads the DataSource back
            // as GridBindModel[].
            return baseArray.ToArray();
        }

    }
}
