/*
 * Shows, for one taking point and one pharmacy, the code each machine holds, and lets a user with
 * edit permission add, change or remove those codes. The form loads the allocations through the
 * pharmacy master repository, converts them into GridBindModel rows sorted by machine code and
 * binds them to the grid. The button cells in each row open modal change or remove dialogs, while
 * the new button or a scanned QR string opens a modeless input dialog. Whenever a child dialog
 * reports a change, IsChanged is set and the grid is reloaded from the server rather than edited
 * in place. The QR subscription is dropped while any child dialog is open or the form is closing,
 * and restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using JetBrains.Annotations;
using Common.Models;
using DosingChecker.Config;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    public partial class TakingPointAllocationDialogV2 : BaseClass
    {
        /// <summary>
        /// Holds the modeless input dialog opened by InternalCodeAddOrNew; that dialog's
        /// FormClosing handler reads IsChanged through this field.
        /// </summary>
        private TakingPointAllocationV2CodeInputDialog _inputForm;
        /// <summary>
        /// Identifiers and display names passed in by the caller; reused for every load request and
        /// handed to each child dialog.
        /// </summary>
        private readonly TakingPointAllocationConfig _config;
        private readonly IPharmacyMasterRepository _repository;
        /// <summary>
        /// When false, the new button is hidden and grid button clicks are ignored, so the grid is
        /// view-only.
        /// </summary>
        private readonly bool _canEditPermission;

        /// <summary>
        /// Reset to false on load and set to true once any child dialog reports a change, so
        /// whoever opened this form can tell afterwards whether anything was saved.
        /// </summary>
        public bool IsChanged { get; set; }

        public TakingPointAllocationDialogV2(
            Guid facilityId,
            Guid takingPointId,
            string takingPointName,
            Guid pharmacyId,
            string pharmacyCode,
            string pharmacyName,
            bool manyCodeSupportFuture,
            bool canEditPermission)
        {
            _config = new TakingPointAllocationConfig
            {
                FacilityId = facilityId,
                TakingPointId = takingPointId,
                TakingPointName = takingPointName,
                PharmacyId = pharmacyId,
                PharmacyCode = pharmacyCode,
                PharmacyName = pharmacyName,
                ManyCodeSupportFuture = manyCodeSupportFuture,
            };
            _canEditPermission = canEditPermission;

            // Must run before SetHeader and the column lookup below, because both touch controls
            // that it creates.
            InitializeComponent();

            SetHeader();

            // The repository is given a failure behaviour that receives this form as its owner;
            // failed requests surface through it, not through this class.
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            // The lookup by name returns null if no such column exists, hence the guard; the
            // designer hides the alias column, and it becomes visible only when
            // ManyCodeSupportFuture is set.
            var aliasNameColumn = grid.Columns[nameof(AliasName)];
            if (aliasNameColumn != null)
            {
                aliasNameColumn.Visible = _config.ManyCodeSupportFuture;
            }
        }

        private void SetHeader()
        {
            // Both header labels come from the config; for example PharmacyName "A" and
            // PharmacyCode "01" display as "A（01）" with full-width parentheses.
            nameLabel.Text = "服用時点名称：" + _config.TakingPointName;
            pharmacyLabel.Text = _config.PharmacyName +
                                 "（" + _config.PharmacyCode + "）";
        }

        private async void TakingPointAllocationDialogV2_Load(object sender, EventArgs e)
        {
            try
            {
                // Init receives two callbacks: the first detaches the new button handler and
                // disables the grid, the second restores both. Detaching before attaching in the
                // second guarantees exactly one Click subscription however often it runs.
                Init(() =>
                {
                    NewButton.Click -= NewButton_Click;
                    grid.Enabled = false;
                }, () =>
                {
                    NewButton.Click -= NewButton_Click;
                    NewButton.Click += NewButton_Click;
                    grid.Enabled = true;
                });

                IsChanged = false;
                NewButton.Visible = _canEditPermission;

                // The progress lock stays on across the awaited load and is released in finally,
                // even if loading throws or the form is closed.
                VisibleToProgressLock();

                // A false result means the server call failed, so the form closes instead of
                // showing an empty grid.
                var isOpenForm = await ReFleshAsync();

                if (!isOpenForm)
                {
                    Close();
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged rather than rethrown from this async void handler, and the
                // form is left open.
                LogInitializeError(exception, MethodBase.GetCurrentMethod());
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// The QR handler is registered in Shown rather than in Load. A scan that arrives while the
        /// first load is still running is ignored by the handler, so it cannot open an input dialog
        /// over a grid that is not filled yet.
        /// </summary>
        private void TakingPointAllocationDialogV2_Shown(object sender, EventArgs e)
        {
            // This relies on the handler's type check: until the first successful load the binding
            // source still holds the designer's type object, so early scans return without effect.
            RegisterQrReceiveEvent();
        }

        /// <summary>
        /// BEからデータを取得して画面を再描画する。
        /// </summary>
        /// <returns>画面表示可否。trueなら表示する。</returns>
        private async Task<bool> ReFleshAsync()
        {
            var dtoResult = await LoadByRestAsync();
            if (!dtoResult.IsSuccessfulStatusCode)
            {
                // 内部でメッセージ表示しているはず。
                return false;
            }

            // Convert builds a new array on each call, so every reload replaces all rows instead
            // of patching existing ones.
            var allocations = Convert(dtoResult.Result);

            // Back to the first row first: Mono's grid throws when a new list ends above its current row.
            bindingSource.Position = 0;
            // Binding an array here is also what lets the QR handler accept scans, since it tests
            // for GridBindModel[].
            bindingSource.DataSource = allocations;

            return true;
        }

        private void EventDelegateOnReceiveQrCodeEvent(string qr)
        {
            // Null or empty scans are dropped before any thread switch.
            if (string.IsNullOrEmpty(qr)) return;

            // Invoke re-enters this method synchronously on the UI thread, where InvokeRequired is
            // false, so the work always runs in the else branch on that thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { EventDelegateOnReceiveQrCodeEvent(qr); }));
            }
            else
            {
                // Before the first successful load DataSource is still the designer's type object,
                // not an array, so the scan is ignored.
                if (!(bindingSource.DataSource is GridBindModel[])) return;
                InternalCodeAddOrNew(qr);
            }
        }

        /// <summary>
        /// QRコードのイベントを削除する
        /// </summary>
        private void RemoveQrReceiveEvent()
        {
            // The gray icon shows the user that scans are not being accepted right now.
            EventDelegate.ReceiveQrCodeEvent -= EventDelegateOnReceiveQrCodeEvent;
            QrReceiveEventPictureBox.BackgroundImage = Properties.Resources.icon_received_gray;
        }

        /// <summary>
        /// QRコードのイベントを登録する
        /// </summary>
        private void RegisterQrReceiveEvent()
        {
            // Removing first keeps a single subscription even though this runs from Shown and from
            // several finally blocks; a duplicate would invoke the handler twice per scan and open
            // two input dialogs.
            EventDelegate.ReceiveQrCodeEvent -= EventDelegateOnReceiveQrCodeEvent;
            EventDelegate.ReceiveQrCodeEvent += EventDelegateOnReceiveQrCodeEvent;
            QrReceiveEventPictureBox.BackgroundImage = Properties.Resources.icon_received_green;
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Cells for which Dgv.Nothing returns true keep their default formatting.
            if (Dgv.Nothing(grid, e)) return;

            var columnName = grid.Columns[e.ColumnIndex].Name;

            // Button cells take their text and colour from the row model; setting
            // SelectionBackColor as well keeps the button colour when its row is selected, because
            // the grid uses full-row selection with a white selection colour.
            if (columnName == nameof(GridBindModel.ModifiedButtonText))
            {
                var rowModel = CurrentItem(e.RowIndex);
                e.Value = CurrentItem(e.RowIndex).ModifiedButtonText;
                e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = rowModel.ModifiedButtonBackColor;
                // FormattingApplied tells the grid the value is final, so it applies no further
                // conversion.
                e.FormattingApplied = true;
            }
            else if (columnName == nameof(GridBindModel.RemoveButtonText))
            {
                var rowModel = CurrentItem(e.RowIndex);
                e.Value = CurrentItem(e.RowIndex).RemoveButtonText;
                e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = rowModel.RemoveButtonBackColor;
                e.FormattingApplied = true;
            }
        }

        private async void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Dgv.Nothing(grid, e)) return;
            
            // Without edit permission the buttons still render, but clicks do nothing.
            if (!_canEditPermission)
                return;

            var columnName = grid.Columns[e.ColumnIndex].Name;

            if (columnName == nameof(GridBindModel.ModifiedButtonText))
            {
                var rowModel = CurrentItem(e.RowIndex);

                // Rows without a code show gray buttons and are ignored here, so clicking them
                // never opens a dialog.
                if (rowModel.CanModifiedButton)
                {
                    await InternalCodeModifiedAsync(rowModel);
                }
            }
            else if (columnName == nameof(GridBindModel.RemoveButtonText))
            {
                var rowModel = CurrentItem(e.RowIndex);

                if (rowModel.CanRemoveButton)
                {
                    await InternalCodeRemoveAsync(rowModel);
                }
            }
        }


        /// <summary>
        /// ドメインをバインドモデルに変換する。
        /// </summary>
        private GridBindModel[] Convert(
            TakingPointCodeSettingsAllocationRestOutDto source)
        {
            // Each allocation becomes one Default row with BeforeCode equal to AfterCode and null
            // codes turned into empty strings, so every row starts as NotChanged or Empty. Rows
            // sort by MachineCode left-padded with zeros to five characters, so numeric codes
            // order by value: "7" becomes "00007" and precedes "12" as "00012"; codes of five or
            // more characters stay as they are. Rows for the same machine then sort by code.
            var result = source.Allocations.Select(x => new GridBindModel
            {
                RowStatus = RowState.Default,

                PharmacyId = source.PharmacyId,
                PharmacyCode = source.PharmacyCode,
                PharmacyName = source.PharmacyName,

                MachineId = x.MachineId,
                MachineCode = x.MachineCode,
                Remarks = x.MachineRemarks,
                AliasName = x.AliasName,
                
                BeforeCode = x.Code ?? string.Empty,
                AfterCode = x.Code ?? string.Empty,
            }).OrderBy(x => x.MachineCode.PadLeft(5, '0')).ThenBy(x => x.AfterCode).ToArray();

            return result;
        }

        /// <summary>
        /// 指定した行のデータを取得する。
        /// </summary>
        private GridBindModel CurrentItem(int gridRowIndex)
        {
            // Any failure, such as an index outside the row range, is swallowed and yields null,
            // as does a row bound to some other type.
            try
            {
                if (grid.Rows[gridRowIndex].DataBoundItem is GridBindModel result)
                {
                    return result;
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// 画面ロード用Repositoryのラッパー
        /// </summary>
        private async Task<BffRestResult<TakingPointCodeSettingsAllocationRestOutDto>> LoadByRestAsync() =>
            await _repository.TakingPointCodeSettingsAllocationsAsync(_config.FacilityId, _config.TakingPointId, _config.PharmacyId, System.Threading.CancellationToken.None);

        /// <summary>
        /// 服用時点情報入力ダイアログを表示し、ユーザーの入力を処理する。
        /// </summary>
        private void InternalCodeAddOrNew(string readQr = null)
        {
            // Scans stay blocked from here until the input dialog closes; its FormClosing handler
            // registers them again.
            RemoveQrReceiveEvent();

            //--- 制御 ---
            CloseButton.Enabled = NewButton.Enabled = grid.Enabled = false;

            // The cast assumes an array is already bound; the QR path checks this before calling.
            var source = (GridBindModel[]) bindingSource.DataSource;
            var excludeMachines = new List<TakingPointAllocationV2CodeInputDialog.MachineMasterItem>();
            foreach (var x in source)
            {
                if (excludeMachines.All(y => y.Id != x.MachineId))
                {
                    excludeMachines.Add(new TakingPointAllocationV2CodeInputDialog.MachineMasterItem
                    {
                        Id = x.MachineId,
                        Code = x.MachineCode,
                        Text = "　" + x.MachineCode + (string.IsNullOrEmpty(x.Remarks) ? string.Empty : "　" + $"[{x.Remarks}]"),
                    });
                }
            }

            // Unlike the machine list, the mappings keep every row, including rows whose code is
            // empty, and carry the padded code.
            var mappings = source
                .Select(x => new TakingPointAllocationV2CodeInputDialog.MachineAllocationItem
                {
                    Id = x.MachineId,
                    MachineCode = x.MachineCode,
                    TakingPointCode = x.FormattedAfterCode,
                })
                .ToArray();

            RemoveQrReceiveEvent();
            // The dialog receives the scanned string, or null when opened from the new button.
            _inputForm = new TakingPointAllocationV2CodeInputDialog(excludeMachines.ToArray(), mappings, _config, readQr);
            // Runs when the input dialog closes. Because the handler is async, the re-enable at
            // its end waits until the reload has finished, so the grid cannot be used while it
            // still shows the old rows.
            _inputForm.FormClosing += async (sender, args) =>
            {
                if (_inputForm.IsChanged)
                {
                    IsChanged = true;
                    try
                    {
                        VisibleToProgressLock();
                        await ReFleshAsync();
                    }
                    finally
                    {
                        InvisibleToProgressUnlock();
                        RegisterQrReceiveEvent();
                    }
                }
                else
                {
                    RegisterQrReceiveEvent();
                }

                CloseButton.Enabled = NewButton.Enabled = grid.Enabled = true;
            };
            // Shown modeless with this form as owner; this method returns at once, and all
            // follow-up work happens in the FormClosing handler above.
            _inputForm.Show(this);
        }

        /// <summary>
        /// 服用時点修正
        /// </summary>
        private async Task InternalCodeModifiedAsync(GridBindModel m)
        {
            try
            {
                // Scans are blocked for the whole modal dialog and restored in finally, including
                // on the early return when nothing changed.
                RemoveQrReceiveEvent();
                using (var dlg =
                    new TakingPointAllocationV2CodeModifiedDialog(
                        _config,
                        m.MachineId,
                        m.MachineCode,
                        m.FormattedAfterCode,
                        m.AliasName))
                {
                    // Modal: execution waits here until the dialog closes.
                    dlg.ShowDialog(this);

                    if (!dlg.IsChanged)
                        return;

                    // The dialog is disposed at the end of the using block, before the reload
                    // starts; the reload's return value is not checked here.
                    IsChanged = true;
                }

                await ReFleshAsync();
            }
            finally
            {
                RegisterQrReceiveEvent();
            }
        }

        /// <summary>
        /// 服用時点削除
        /// </summary>
        private async Task InternalCodeRemoveAsync(GridBindModel m)
        {
            try
            {
                RemoveQrReceiveEvent();
                // Repeats the click handler's check; returning here still passes through finally,
                // so the QR subscription is restored.
                if (!m.CanRemoveButton)
                {
                    return;
                }

                using (var dlg = new TakingPointAllocationV2CodeRemoveDialog(
                           _config,
                           m.MachineId,
                           m.MachineCode,
                           m.FormattedAfterCode)
                      )
                {
                    // Same pattern as the change dialog: nothing is reloaded unless the dialog
                    // reports IsChanged.
                    dlg.ShowDialog(this);

                    if (!dlg.IsChanged)
                        return;

                    IsChanged = true;
                }

                await ReFleshAsync();
            }
            finally
            {
                RegisterQrReceiveEvent();
            }
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            // No QR string is passed, so readQr stays null.
            InternalCodeAddOrNew();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            // Opens the help page through ViewBrowserHelper; no other state changes.
            ViewBrowserHelper.Execute("https://help.example/134/");
        }

        private void TakingPointAllocationDialogV2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching here stops scans from reaching this form after it closes, whichever way it
            // is closed.
            RemoveQrReceiveEvent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which drops the QR subscription.
            Close();
        }

        /// <summary>
        /// 編集中の画面のクラス、モデルクラス
        /// </summary>
        public class GridBindModel : INotifyPropertyChanged
        {
            /// <summary>
            /// One gray shared by both buttons when their row has no code.
            /// </summary>
            private readonly Color _disableButtonBackColor = Color.LightGray;
            private RowState _rowStatus;
            private const string ModifiedButtonTextConst = @"変更";
            private const string RemoveButtonTextConst = @"削除";

            #region 計算フィールド

            //--有効かどうか--
            public bool CanSave => !string.Equals(BeforeCode, AfterCode);

            //--追加行削除可否--
            public bool CanRemoveRow => RowStatus == RowState.Add && string.IsNullOrEmpty(FormattedAfterCode);

            /// <summary>
            /// Like every setter in this class, it returns early on an equal value, so
            /// PropertyChanged fires only on a real change.
            /// </summary>
            public RowState RowStatus
            {
                get
                {
                    return _rowStatus;
                }

                set
                {
                    if (_rowStatus == value) return;
                    _rowStatus = value;
                    OnPropertyChanged();
                }
            }

            #endregion

            #region 削除ボタン関連（計算フィールド）

            /// <summary>
            /// Computed properties like this raise no PropertyChanged; the grid reads them through
            /// CellFormatting whenever a cell is formatted.
            /// </summary>
            public string RemoveButtonText => RemoveButtonTextConst;

            /// <summary>
            /// Pink when the row can be removed, otherwise the shared gray.
            /// </summary>
            public Color RemoveButtonBackColor => CanRemoveButton ? Color.LightPink : _disableButtonBackColor;

            /// <summary>
            /// 削除ボタンが活性化しているかどうか
            /// </summary>
            public bool CanRemoveButton => !string.IsNullOrEmpty(FormattedAfterCode);
            #endregion

            #region 変更ボタン関連（計算フィールド）

            public string ModifiedButtonText => ModifiedButtonTextConst;

            /// <summary>
            /// Green when the row can be changed; both buttons test the same condition, so they are
            /// always enabled or disabled together.
            /// </summary>
            public Color ModifiedButtonBackColor => CanModifiedButton ? Color.LightGreen : _disableButtonBackColor;

            /// <summary>
            /// 変更ボタンが活性化しているかどうか
            /// </summary>
            public bool CanModifiedButton => !string.IsNullOrEmpty(FormattedAfterCode);
            #endregion

            #region フィールド

            private Guid _pharmacyId;

            /// <summary>
            /// Each setter below follows one pattern: skip equal values, store, then notify with
            /// the property name filled in by CallerMemberName.
            /// </summary>
            public Guid PharmacyId
            {
                get
                {
                    return _pharmacyId;
                }

                set
                {
                    if (_pharmacyId == value) return;
                    _pharmacyId = value;
                    OnPropertyChanged();
                }
            }
            private string _pharmacyCode;

            public string PharmacyCode
            {
                get
                {
                    return _pharmacyCode;
                }

                set
                {
                    if (_pharmacyCode == value) return;
                    _pharmacyCode = value;
                    OnPropertyChanged();
                }
            }
            private string _pharmacyName;

            public string PharmacyName
            {
                get
                {
                    return _pharmacyName;
                }

                set
                {
                    if (_pharmacyName == value) return;
                    _pharmacyName = value;
                    OnPropertyChanged();
                }
            }
            private Guid _machineId;

            public Guid MachineId
            {
                get
                {
                    return _machineId;
                }

                set
                {
                    if (_machineId == value) return;
                    _machineId = value;
                    OnPropertyChanged();
                }
            }
            private string _machineCode;

            public string MachineCode
            {
                get
                {
                    return _machineCode;
                }

                set
                {
                    if (_machineCode == value) return;
                    _machineCode = value;
                    OnPropertyChanged();
                }
            }
            private string _remarks;

            public string Remarks
            {
                get
                {
                    return _remarks;
                }

                set
                {
                    if (_remarks == value) return;
                    _remarks = value;
                    OnPropertyChanged();
                }
            }
            private string _aliasName;

            public string AliasName
            {
                get
                {
                    return _aliasName;
                }

                set
                {
                    if (_aliasName == value) return;
                    _aliasName = value;
                    OnPropertyChanged();
                }
            }
            private string _beforeCode;

            /// <summary>
            /// BeforeCode holds the code as loaded and AfterCode the current one; CanSave compares
            /// these raw strings.
            /// </summary>
            public string BeforeCode
            {
                get
                {
                    return _beforeCode;
                }

                set
                {
                    if (_beforeCode == value) return;
                    _beforeCode = value;
                    OnPropertyChanged();
                }
            }

            private string _afterCode;

            public string AfterCode
            {
                get
                {
                    return _afterCode;
                }

                set
                {
                    if (_afterCode == value) return;
                    _afterCode = value;
                    OnPropertyChanged();
                }
            }

            #endregion

            /// <summary>
            /// Button states and CodeState use these padded forms, not the raw strings.
            /// </summary>
            public string FormattedBeforeCode => PadCode(BeforeCode);

            public string FormattedAfterCode => PadCode(AfterCode);

            /// <summary>
            /// Traced through the branches on the padded codes: before empty and after set gives
            /// New; both empty gives Empty; both set and equal gives NotChanged; both set and
            /// different gives Change; before set and after empty gives Remove.
            /// </summary>
            public CodeModifiedState CodeState
            {
                get
                {
                    var b = FormattedBeforeCode;
                    var a = FormattedAfterCode;
                    if (string.IsNullOrEmpty(b))
                    {
                        if (!string.IsNullOrEmpty(a))
                        {
                            return CodeModifiedState.New;
                        }
                        else
                        {
                            return CodeModifiedState.Empty;
                        }
                    }
                    else
                    {
                        if (string.Equals(b, a))
                        {
                            return CodeModifiedState.NotChanged;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(a))
                            {
                                return CodeModifiedState.Change;
                            }
                            else
                            {
                                return CodeModifiedState.Remove;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// The single point where both formatted codes are produced, so before and after always
            /// pad the same way.
            /// </summary>
            private static string PadCode(string s)
            {
                return TakingPointCodeHelper.PadLeftOrEmpty(s);
            }

            #region INotifyPropertyChanged members

            public event PropertyChangedEventHandler PropertyChanged;

            [NotifyPropertyChangedInvocator]
            protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                // The null-conditional call skips raising when no handler is attached, for example
                // before the model is bound to the grid.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            #endregion
        }

        /// <summary>
        /// 編集中（服用時点）の種類？
        /// </summary>
        public enum CodeModifiedState
        {
            //--元が0、今も0--
            Empty = 1,

            //--元が1以上、今も同じ--
            NotChanged = 2,

            //--元が0、今は1以上--
            New = 3,

            //--元が1以上、今は1以上。だけど異なる--
            Change = 4,

            //--元が1以上、今は0--
            Remove = 5,
        }

        /// <summary>
        /// 編集中の行の状態
        /// </summary>
        public enum RowState
        {
            //--通常。--
            Default = 1,

            //--追加中。上部に登録されている。--
            Add = 2,
        }
    }
}
