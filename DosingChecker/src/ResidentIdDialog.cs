/*
 * Shows a dialog where a resident's patient codes can be viewed and, with permission, edited, with
 * one grid row for each item the backend returns. On load it shows the progress lock and asks the
 * settings repository for the items and the CanEdit flag. It then fills the grid and keeps each
 * row's backend item in the row Tag. While the dialog is open, scanner QR events are parsed
 * through the shared repository, and the patient code they return is written into the row whose
 * pharmacy and machine codes match. Saving sends only the rows whose cell differs from the Tag's
 * code, and the dialog closes as OK on success.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using DosingChecker.Config;

namespace DosingChecker
{
    /// <summary>
    /// 患者ID設定画面
    /// </summary>
    public class ResidentIdDialog : BaseClass
    {
        /// <summary>画面名称</summary>
        protected override string ThisName => "患者ID設定";

        /// <summary>data gridview インデックス</summary>
        private enum GridIndex
        {
            /// <summary>
            /// These values are used as column indexes and must stay in the same order as the
            /// columns added in InitializeComponent.
            /// </summary>
            ResidentIdTableRowNo,
            PharmacyRowNo,
            Pharmacy,
            PharmacyCode,
            PackingMachineRowNo,
            PackingMachineId,
            /// <summary>
            /// ResidentId is the last index, 6. It is the only column whose ReadOnly and colour
            /// SetPermission changes.
            /// </summary>
            ResidentId
        }

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool IsChanged { get; set; } = false;

        /// <summary>入居者RowNo</summary>
        private readonly long _residentRowNo;
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;
        /// <summary>入居者氏名</summary>
        private readonly string _fullName;
        /// <summary>患者ID設定データ取得</summary>
        private readonly IPatientCodeSettingsRestRepository _repository;
        /// <summary>QR解析データ取得</summary>
        private readonly ISharedRepository _sharedRepository;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label fullNameLabel;
        private System.Windows.Forms.TextBox fullNameTextBox;
        private Common.ucCommandButton saveButton;
        private Common.ucCommandButton cancelButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn residentIdTableRowNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pharmacryRowNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pharmacyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pharmacyCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PackingMachineRowNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn packingMachineIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn residentIdColumn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="residentRowNo">入居者RowNo</param>
        /// <param name="fullName">入居者氏名</param>
        public ResidentIdDialog(Guid facilityId, long residentRowNo, string fullName)
        {
            // This must run before SetPermission below, because SetPermission reads saveButton and
            // grid.Columns, and those exist only after this call.
            InitializeComponent();

            _facilityId = facilityId;
            _residentRowNo = residentRowNo;
            // A null name is turned into an empty string, so the read-only name box shows blank
            // text.
            _fullName = fullName ?? string.Empty;
            // Each repository gets its own notify behavior bound to this form. Both data loading
            // and QR parsing report HTTP status problems through it.
            _repository = new PatientCodeSettingsRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _sharedRepository = new SharedRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            // The form starts read-only. Editing is enabled only after the backend reports CanEdit
            // in LoadDataAsync.
            SetPermission(false);
        }

        #region イベント

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ResidentIdDialog_Load(object sender, EventArgs e)
        {
            // The Load handler is async void, so this catch is the only place where exceptions
            // from Init and LoadDataAsync are handled.
            try
            {
                await Init();
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodInfo.GetCurrentMethod());
                // If initialisation fails, the dialog closes at once with whatever DialogResult it
                // already had.
                Close();
            }
        }

        #region 初期化処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        private async Task Init()
        {
            // イベント設定
            base.Init(
                lockAction: () =>
                {
                    // Disabling the grid also stops cell edits while the lock is shown.
                    grid.Enabled = false;
                    // While the form is locked, the button handlers are detached so that a click
                    // during a backend call does nothing.
                    saveButton.Click -= SaveButton_Click;
                    cancelButton.Click -= CancelButton_Click;
                },
                unlockAction: () =>
                {
                    grid.Enabled = true;

                    // The handler is removed before it is added so that repeated unlocks never
                    // attach it twice, which would run save or cancel twice.
                    saveButton.Click -= SaveButton_Click;
                    saveButton.Click += SaveButton_Click;

                    cancelButton.Click -= CancelButton_Click;
                    cancelButton.Click += CancelButton_Click;
                }
            );

            // The unlock in finally runs even when LoadDataAsync throws. The exception then goes
            // on to the Load handler, which logs it and closes the dialog.
            try
            {
                // 処理待ち画面
                VisibleToProgressLock();

                // 入居者氏名設定
                fullNameTextBox.Text = _fullName;

                // データ読み込み
                await LoadDataAsync();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        #endregion

        /// <summary>
        /// 権限を設定する
        /// </summary>
        /// <param name="canEdit">編集可能</param>
        private void SetPermission(bool canEdit)
        {
            // With the save button hidden, a read-only user has no way to reach SaveButton_Click.
            saveButton.Visible = canEdit;
            // Only the patient ID column depends on permission. The other columns are always
            // read-only.
            grid.Columns[(int)GridIndex.ResidentId].ReadOnly = !canEdit;
            // SystemColors.Control matches the back colour given to the other read-only visible
            // columns in InitializeComponent, so a locked ID column looks like them.
            grid.Columns[(int)GridIndex.ResidentId].DefaultCellStyle.BackColor = canEdit ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;
        }

        #region DB操作

        /// <summary>
        /// 患者ID設定データをDBから取得し、画面に入力する
        /// </summary>
        private async Task LoadDataAsync()
        {
            // CancellationToken.None means this dialog cannot cancel the request once it has been
            // sent.
            var response = await _repository.PatientCodeSettingsInitializeAsync(_facilityId, _residentRowNo, CancellationToken.None);

            // When the HTTP status fails, the form stays open with an empty grid. The notify
            // behavior passed to the repository is what reports the status.
            if (!response.IsSuccessfulStatusCode)
            {
                // エラーだったら終了
                return;
            }

            // Result is read only after the status check, so this branch covers a successful HTTP
            // response that carries a failed business result.
            if (!response.Result.IsSuccess)
            {
                // 失敗したら終了
                ShowErrorDialog(response.Result.Message);
                // When the backend reports failure, the dialog closes as Cancel without showing
                // any data.
                DialogResult = DialogResult.Cancel;
                // Close runs while Init still holds the lock, but Init's finally still runs the
                // unlock after this return.
                Close();
                return;
            }

            //データグリッド編集処理
            SetPermission(response.Result.CanEdit);
            //グリッド作成
            SetDataEx(response.Result.Items);

            // The handler is removed before it is added so that it stays attached once, even if
            // loading runs again. Clean detaches it when the form closes.
            EventDelegate.ReceiveQrCodeEvent -= EventDelegate_ReceiveQrCodeEvent;
            EventDelegate.ReceiveQrCodeEvent += EventDelegate_ReceiveQrCodeEvent;
        }

        /// <summary>
        /// スキャナで読み込んだ QRコードに応じた処理
        /// </summary>
        /// <param name="qr"></param>
        private async void EventDelegate_ReceiveQrCodeEvent(string qr)
        {
            // Invoke waits until the UI thread has run the handler. The return that follows keeps
            // the body from also running on the calling thread.
            if (InvokeRequired)
            {
                // The scanner event can be raised off the UI thread. The handler re-enters itself
                // through Invoke so that the grid is only touched on the UI thread.
                Invoke(new Action<string>(EventDelegate_ReceiveQrCodeEvent), new object[] { qr });
                return;
            }

            try
            {
                // 処理待ち画面
                VisibleToProgressLock();

                // The scan result is read with the pharmacy code, machine code and patient code it
                // returns, and is then matched to a grid row.
                var qrParseOutDto = await _sharedRepository.MedicationQrParseAsync(_facilityId, qr, true, false, CancellationToken.None);
                if (!qrParseOutDto.IsSuccessfulStatusCode)
                {
                    // エラーだったら終了
                    return;
                }

                // The two flags passed to MedicationQrParseAsync are fixed for this screen. Only
                // the three formatted codes from the result are used here.
                var result = qrParseOutDto.Result;
                if (!result.IsSuccess)
                {
                    // When a QR code cannot be parsed, only a warning is logged and the grid is
                    // left unchanged.
                    LogWarning(result.FailedReason);
                    return;
                }

                // This is the string overload of SetDataEx. It edits one cell in place and does
                // not rebuild the grid.
                SetDataEx(result.FormattedPharmacyCode, result.FormattedMachine, result.FormattedPatientCode);
            }
            catch (Exception ex)
            {
                // Parse and network exceptions are logged here, and the dialog stays open for the
                // next scan.
                LogError(ex, MethodInfo.GetCurrentMethod(), "薬袋QRコードからの患者ID設定処理で異常が発生しました。");
            }
            finally
            {
                // 処理待ち解除
                InvisibleToProgressUnlock();
            }
        }

        #endregion

        /// <summary>
        /// 画面閉じる時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResidentIdDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Clean();
            }
            catch (Exception ex)
            {
                // Errors during closing are logged only. e.Cancel is not set, so the form still
                // closes.
                LogClosingError(ex, MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// 画面の後処理
        /// </summary>
        private void Clean()
        {
            // Removing a handler that was never attached does nothing, so this is harmless when
            // loading failed before subscribing.
            EventDelegate.ReceiveQrCodeEvent -= EventDelegate_ReceiveQrCodeEvent;
        }

        /// <summary>
        /// 登録イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // ToArray enumerates GetDataEx once. Each returned item already has its
                // PatientCode overwritten with the cell text, so the items carry the new values.
                var list = GetDataEx().ToArray();
                // When nothing changed, the method returns before the lock is taken. The finally
                // block still runs the unlock, and the dialog stays open.
                if (!list.Any())
                {
                    // 変更情報が見つからないのでここで終了
                    LogGuidance("変更された情報が存在しません。");
                    return;
                }

                //変更されたのでフラグを立てる
                IsChanged = true;

                // 処理待ち画面
                VisibleToProgressLock();

                // 変更された情報のみを抽出して保存処理へ回す
                var saveItems = list.Select(x =>
                {
                    // Only these four fields are sent. The pharmacy name, the pharmacy code and
                    // the packing machine RowNo that the grid shows are not part of the request.
                    return new PatientCodeSettingsSaveRequestDto.SaveItem
                    { 
                        AllocationRowNo = x.AllocationRowNo,
                        PatientCode = x.PatientCode,
                        PharmacyRowNo = x.PharmacyRowNo,
                        MachineCode = x.MachineCode
                    };
                });

                var requestDto = new PatientCodeSettingsSaveRequestDto
                {
                    ResidentRowNo = _residentRowNo,
                    Items = saveItems.ToArray()
                };

                // 保存
                var response = await _repository.PatientCodeSettingsSaveAsync(_facilityId, requestDto, CancellationToken.None);

                // Like the other early returns below, this skips the OK close after the finally,
                // so the dialog stays open.
                if (!response.IsSuccessfulStatusCode)
                {
                    // エラーだったら終了
                    return;
                }

                if (response.Result.IsSuccess)
                {
                    // The message is shown after success and before the close below.
                    LogGuidance(ProcessingMessageResource.RegistCompleted);
                }
                else
                {
                    LogWarning($"登録処理に失敗しました。 [{response.Result.Message}]");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodInfo.GetCurrentMethod(), "患者IDの保存処理で異常が発生しました。");
                // This return keeps the exception path from reaching the OK close after the
                // finally block.
                return;
            }
            finally
            {
                // 処理待ち解除
                InvisibleToProgressUnlock();
            }

            // This line is reached only after success, and the dialog closes as OK. No close
            // happens on the early returns for no changes, a backend failure, or an exception.
            DialogResult = DialogResult.OK;
            // Close raises FormClosing, which detaches the scanner handler through Clean.
            Close();
        }

        /// <summary>
        /// キャンセルイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // No changes are sent. Any edits left in the grid are dropped with the form.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// グリッドにセット
        /// </summary>
        private void SetDataEx(System.Collections.Generic.IEnumerable<PatientCodeSettingsInitializeResponseDto.PatientCodeSettingItem> list)
        {
            // ToArray forces every row to be built at once, so the Select is not deferred past the
            // Clear below.
            var grigViewRowList = list.Select(x =>
            {
                // The helper creates a row that matches this grid's columns. The cells are then
                // filled by GridIndex position, so the enum order must match the column order.
                var row = DataGridViewHelper.CreateDefaultNarrowDataGridViewRow(grid);
                row.Cells[(int)GridIndex.ResidentIdTableRowNo].Value = x.AllocationRowNo;
                row.Cells[(int)GridIndex.PharmacyRowNo].Value = x.PharmacyRowNo;
                row.Cells[(int)GridIndex.Pharmacy].Value = x.PharmacyName;
                row.Cells[(int)GridIndex.PharmacyCode].Value = x.PharmacyCode;
                row.Cells[(int)GridIndex.PackingMachineRowNo].Value = x.PackingMachineRowNo;
                row.Cells[(int)GridIndex.PackingMachineId].Value = x.MachineCode;
                row.Cells[(int)GridIndex.ResidentId].Value = x.PatientCode;
                // The Tag keeps the backend item itself. GetDataEx later compares against its
                // PatientCode and sends its RowNo fields.
                row.Tag = x;
                return row;
            }).ToArray();

            // The rows are all built before Clear runs, so an exception while building leaves the
            // old rows in place.
            grid.Rows.Clear();

            grid.Rows.AddRange(grigViewRowList);
        }

        /// <summary>
        /// グリッドにセット
        /// </summary>
        /// <param name="pharmacyCode">薬局コード</param>
        /// <param name="machineId">分包機ID</param>
        /// <param name="newResidentId">変更後の患者ID</param>
        private void SetDataEx(string pharmacyCode, string machineId, string newResidentId)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Matching uses == on strings, which compares exact text and is case-sensitive.
                // For example, with rows (P1, M1) and (P1, M2), a scan that returns P1 and M2
                // changes only the second row's ID cell.
                var tagEx = row.Tag as PatientCodeSettingsInitializeResponseDto.PatientCodeSettingItem;
                // Only the first row that matches both pharmacy code and machine code is updated.
                // If rows share that pair, the later ones are left as they were.
                if (tagEx.PharmacyCode == pharmacyCode && tagEx.MachineCode == machineId)
                {
                    // Only the cell is set here, not the Tag, so GetDataEx still sees a scanned ID
                    // as a change against the loaded value.
                    row.Cells[(int)GridIndex.ResidentId].Value = newResidentId;
                    // Returning here is what keeps the warning below for scans that match no row.
                    return;
                }
            }

            // ここまで来たらがんばったけどなかった
            LogWarning($"薬局コード[{pharmacyCode ?? "null"}] 分包機ID[{machineId ?? "null"}]に該当するマスタ情報は存在しませんでした。");
        }

        /// <summary>
        /// グリッドから取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<PatientCodeSettingsInitializeResponseDto.PatientCodeSettingItem> GetDataEx()
        {
            // Rows are walked in display order, so the changed items come back in the same order.
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Every row's Tag is the item object that SetDataEx attached, so this cast holds
                // only while the grid is filled through SetDataEx and never gets user-added rows
                // (AllowUserToAddRows is false).
                var tagEx = (PatientCodeSettingsInitializeResponseDto.PatientCodeSettingItem)row.Tag;

                // 変更されたかを調査
                var value = row.Cells[(int)GridIndex.ResidentId].Value?.ToString() ?? string.Empty;

                // An empty or null cell counts as the empty string, so clearing an ID shows up as
                // a change when the stored code was not empty.
                if (tagEx.PatientCode.Equals(value))
                {
                    // 変更なし
                    continue;
                }

                // 変更ありなので返却
                tagEx.PatientCode = value;
                // The method uses yield, so nothing is compared until the caller enumerates, and
                // each enumeration sees the current cell values.
                yield return tagEx;
            }
        }
        #endregion

        #region 破棄

        /// <summary>
        /// 解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null. The base
            // class always gets the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 画面レイアウト

        /// <summary>
        /// Builds a single-column table with three rows: a 30-pixel name bar, the grid filling the
        /// remaining height, and a 56-pixel button bar whose right-to-left flow puts Cancel at the
        /// far right. The grid columns are added in GridIndex order. The three RowNo columns are
        /// hidden. The patient ID column accepts at most 15 characters and is the only column not
        /// marked read-only here. Users cannot add or delete rows. The Load and FormClosing
        /// handlers are attached here as well.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResidentIdDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            cancelButton = new Common.ucCommandButton();
            saveButton = new Common.ucCommandButton();
            grid = new System.Windows.Forms.DataGridView();
            residentIdTableRowNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pharmacryRowNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pharmacyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pharmacyCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PackingMachineRowNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            packingMachineIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            residentIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            fullNameLabel = new System.Windows.Forms.Label();
            fullNameTextBox = new System.Windows.Forms.TextBox();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            flowLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 2);
            tableLayoutPanel1.Controls.Add(grid, 0, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel2, 0, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            tableLayoutPanel1.Size = new System.Drawing.Size(726, 437);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(cancelButton);
            flowLayoutPanel1.Controls.Add(saveButton);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 381);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            flowLayoutPanel1.Size = new System.Drawing.Size(726, 56);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // cancelButton
            // 
            cancelButton.ActiveBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("cancelButton.ActiveBackgroundImage");
            cancelButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            cancelButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("cancelButton.BackgroundImage");
            cancelButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            cancelButton.CustomIcon = Common.ucCommandButton.IconType.Close;
            cancelButton.DefaultBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("cancelButton.DefaultBackgroundImage");
            cancelButton.DisabledBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("cancelButton.DisabledBackgroundImage");
            cancelButton.FlatAppearance.BorderSize = 0;
            cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cancelButton.Font = new System.Drawing.Font("メイリオ", 10F);
            cancelButton.ForeColor = System.Drawing.Color.White;
            cancelButton.HoverBackgtroundImage = (System.Drawing.Bitmap)resources.GetObject("cancelButton.HoverBackgtroundImage");
            cancelButton.Image = (System.Drawing.Image)resources.GetObject("cancelButton.Image");
            cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cancelButton.ImagePerSize = 0.5F;
            cancelButton.Location = new System.Drawing.Point(603, 13);
            cancelButton.Name = "cancelButton";
            cancelButton.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            cancelButton.Size = new System.Drawing.Size(120, 42);
            cancelButton.TabIndex = 22;
            cancelButton.Text = "キャンセル";
            cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(CancelButton_Click);
            // 
            // saveButton
            // 
            saveButton.ActiveBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("saveButton.ActiveBackgroundImage");
            saveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            saveButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("saveButton.BackgroundImage");
            saveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            saveButton.CustomIcon = Common.ucCommandButton.IconType.Output;
            saveButton.DefaultBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("saveButton.DefaultBackgroundImage");
            saveButton.DisabledBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("saveButton.DisabledBackgroundImage");
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            saveButton.Font = new System.Drawing.Font("メイリオ", 12F);
            saveButton.ForeColor = System.Drawing.Color.White;
            saveButton.HoverBackgtroundImage = (System.Drawing.Bitmap)resources.GetObject("saveButton.HoverBackgtroundImage");
            saveButton.Image = (System.Drawing.Image)resources.GetObject("saveButton.Image");
            saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            saveButton.ImagePerSize = 0.5F;
            saveButton.Location = new System.Drawing.Point(477, 13);
            saveButton.Name = "saveButton";
            saveButton.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            saveButton.Size = new System.Drawing.Size(120, 42);
            saveButton.TabIndex = 21;
            saveButton.Text = "登録";
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += new System.EventHandler(SaveButton_Click);
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeColumns = false;
            grid.AllowUserToResizeRows = false;
            grid.BackgroundColor = System.Drawing.Color.FromArgb(239, 246, 253);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            grid.ColumnHeadersHeight = 30;
            grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                residentIdTableRowNoColumn,
                pharmacryRowNoColumn,
                pharmacyColumn,
                pharmacyCodeColumn,
                PackingMachineRowNoColumn,
                packingMachineIdColumn,
                residentIdColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            grid.DefaultCellStyle = dataGridViewCellStyle2;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            grid.Location = new System.Drawing.Point(0, 30);
            grid.Margin = new System.Windows.Forms.Padding(0);
            grid.MultiSelect = false;
            grid.Name = "grid";
            grid.RowHeadersVisible = false;
            grid.RowTemplate.Height = 21;
            grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            grid.Size = new System.Drawing.Size(726, 351);
            grid.TabIndex = 1;
            grid.TabStop = false;
            // 
            // residentIdTableRowNoColumn
            // 
            residentIdTableRowNoColumn.HeaderText = "患者IDテーブルRowNo";
            residentIdTableRowNoColumn.Name = "residentIdTableRowNoColumn";
            residentIdTableRowNoColumn.ReadOnly = true;
            residentIdTableRowNoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            residentIdTableRowNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            residentIdTableRowNoColumn.Visible = false;
            // 
            // pharmacryRowNoColumn
            // 
            pharmacryRowNoColumn.HeaderText = "薬局RowNo";
            pharmacryRowNoColumn.Name = "pharmacryRowNoColumn";
            pharmacryRowNoColumn.ReadOnly = true;
            pharmacryRowNoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            pharmacryRowNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            pharmacryRowNoColumn.Visible = false;
            // 
            // pharmacyColumn
            // 
            pharmacyColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            pharmacyColumn.DefaultCellStyle = dataGridViewCellStyle3;
            pharmacyColumn.HeaderText = "薬局名";
            pharmacyColumn.Name = "pharmacyColumn";
            pharmacyColumn.ReadOnly = true;
            pharmacyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pharmacyCodeColumn
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            pharmacyCodeColumn.DefaultCellStyle = dataGridViewCellStyle4;
            pharmacyCodeColumn.HeaderText = "薬局コード";
            pharmacyCodeColumn.Name = "pharmacyCodeColumn";
            pharmacyCodeColumn.ReadOnly = true;
            pharmacyCodeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            pharmacyCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            pharmacyCodeColumn.Width = 120;
            // 
            // PackingMachineRowNoColumn
            // 
            PackingMachineRowNoColumn.HeaderText = "分包機RowNo";
            PackingMachineRowNoColumn.Name = "PackingMachineRowNoColumn";
            PackingMachineRowNoColumn.ReadOnly = true;
            PackingMachineRowNoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            PackingMachineRowNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            PackingMachineRowNoColumn.Visible = false;
            // 
            // packingMachineIdColumn
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            packingMachineIdColumn.DefaultCellStyle = dataGridViewCellStyle5;
            packingMachineIdColumn.HeaderText = "分包機ID（A）";
            packingMachineIdColumn.MinimumWidth = 120;
            packingMachineIdColumn.Name = "packingMachineIdColumn";
            packingMachineIdColumn.ReadOnly = true;
            packingMachineIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            packingMachineIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            packingMachineIdColumn.Width = 120;
            // 
            // residentIdColumn
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            residentIdColumn.DefaultCellStyle = dataGridViewCellStyle6;
            residentIdColumn.HeaderText = "患者ID（B）";
            residentIdColumn.MaxInputLength = 15;
            residentIdColumn.Name = "residentIdColumn";
            residentIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            residentIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            residentIdColumn.Width = 200;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(fullNameLabel);
            flowLayoutPanel2.Controls.Add(fullNameTextBox);
            flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(726, 30);
            flowLayoutPanel2.TabIndex = 2;
            // 
            // fullNameLabel
            // 
            fullNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            fullNameLabel.Location = new System.Drawing.Point(0, 3);
            fullNameLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            fullNameLabel.Name = "fullNameLabel";
            fullNameLabel.Size = new System.Drawing.Size(72, 23);
            fullNameLabel.TabIndex = 0;
            fullNameLabel.Text = "入居者名";
            // 
            // fullNameTextBox
            // 
            fullNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            fullNameTextBox.BackColor = System.Drawing.Color.White;
            fullNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            fullNameTextBox.Location = new System.Drawing.Point(75, 0);
            fullNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            fullNameTextBox.Name = "fullNameTextBox";
            fullNameTextBox.ReadOnly = true;
            fullNameTextBox.Size = new System.Drawing.Size(648, 23);
            fullNameTextBox.TabIndex = 1;
            fullNameTextBox.TabStop = false;
            // 
            // ResidentIdDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            ClientSize = new System.Drawing.Size(750, 461);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(650, 500);
            Name = "ResidentIdDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "患者ID設定画面";
            TopMost = true;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ResidentIdDialog_FormClosing);
            Load += new System.EventHandler(ResidentIdDialog_Load);
            tableLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
