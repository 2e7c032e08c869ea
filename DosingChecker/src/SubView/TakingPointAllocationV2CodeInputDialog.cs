/*
 * A WinForms dialog that assigns a four-digit taking-point code to one packaging machine for the
 * configured pharmacy and taking point. The code can be typed in, or it can be filled from a QR
 * scan that the shared repository parses. The machine list is narrowed at Load, and then the Shown
 * step either processes a QR passed in by the opener or subscribes to the global scanner event.
 * While a scan or a save is running, that subscription is removed and then added back, and it is
 * always removed when the form closes so that other open dialogs do not receive the same reads.
 * Save checks the input, sends one allocation request and closes only if the request succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Common.Models;
using DosingChecker.Config;
using DosingChecker.Utils;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服用時点コード紐づき機ID入力単体画面
    /// </summary>
    public class TakingPointAllocationV2CodeInputDialog : BaseClass
    {
        /// <summary>
        /// This is a machine that can be chosen. Id is the combo box value, Text is what the list
        /// shows, and Code is compared with the machine code parsed from a QR.
        /// </summary>
        public class MachineMasterItem
        {
            public Guid Id { get; set; }
            public string Code { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// This is an existing allocation row. Its Id is matched against MachineMasterItem.Id to
        /// find machines with a free slot, and MachineCode with TakingPointCode is used for the
        /// duplicate check in Save.
        /// </summary>
        public class MachineAllocationItem
        {
            public Guid Id { get; set; }
            public string MachineCode { get; set; }
            public string TakingPointCode { get; set; }
        }

        /// <summary>
        /// This field is not readonly because InitializeMachineComboBox may replace it with a
        /// filtered copy.
        /// </summary>
        private MachineMasterItem[] _machines;
        private readonly MachineAllocationItem[] _machineAllocationItems;
        private readonly TakingPointAllocationConfig _config;
        private readonly IPharmacyMasterRepository _repository;
        private readonly ISharedRepository _sharedRepository;
        // null許容しないこと
        private readonly string _readQr;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Panel panel1;
        private ucCommandButton SaveButton;
        private TextBox codeTextBox;
        private Label label2;
        private Label machineCodeTitleLabel;
        private ComboBox machineComboBox;
        private TextBox aliasNameTextBox;
        private Label aliasNameLabel;
        private Label label3;
        private Label readQrLabel;

        /// <summary>
        /// Null machine lists or a null config throw at once. Both repositories are given a
        /// behavior object built on this form.
        /// </summary>
        public TakingPointAllocationV2CodeInputDialog(
            MachineMasterItem[] machineMasters,
            MachineAllocationItem[] machineAllocationItems,
            TakingPointAllocationConfig config,
            string readQr = null
        )
        {
            _machines = machineMasters ?? throw new ArgumentNullException(nameof(machineMasters));
            _machineAllocationItems = machineAllocationItems ?? throw new ArgumentNullException(nameof(machineAllocationItems));
            _config = config ?? throw new ArgumentNullException(nameof(config));
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _sharedRepository = new SharedRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // A non-empty value means a QR was already read before the dialog opened. Shown
            // processes it straight away, and failures then close the dialog instead of waiting
            // for another scan.
            _readQr = readQr ?? string.Empty;
            InitializeComponent();
            // The alias field is shown only when many-code support is on, and the save request
            // sends its trimmed text in either case.
            aliasNameLabel.Visible = aliasNameTextBox.Visible = _config.ManyCodeSupportFuture;
        }

        /// <summary>
        /// Public so the flag can be read after the dialog closes. It tells whether an allocation
        /// request was at least attempted.
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// Fills the machine combo box. Example with many-code support off: rows {Id A, code ""},
        /// {Id A, "0001"}, {Id B, "0002"} keep only machine A, so it is preselected as the sole
        /// candidate.
        /// </summary>
        private void InitializeMachineComboBox()
        {
            if (!_config.ManyCodeSupportFuture)
            {
                // A machine is offered only if it has an allocation row whose taking-point code is
                // null or empty.
                var canMachineIds = _machineAllocationItems.Where(x => string.IsNullOrEmpty(x.TakingPointCode)).Select(x => x.Id).Distinct();
                // This replaces the machine array, so the QR lookup in SetQrScanData and the empty
                // check in Shown see only the filtered list.
                _machines = _machines.Where(x => canMachineIds.Contains(x.Id)).ToArray();
            }

            machineComboBox.DataSource = _machines;
            machineComboBox.ValueMember = nameof(MachineMasterItem.Id);
            machineComboBox.DisplayMember = nameof(MachineMasterItem.Text);
            // With exactly one candidate it is preselected; otherwise the user must choose, and
            // Save warns while nothing is selected.
            machineComboBox.SelectedIndex = _machines.Length == 1 ? 0 : -1;
        }

        /// <summary>
        /// 医薬品フォーマット解析
        /// </summary>
        /// <param name="qr">qrコード文字列</param>
        /// <returns>処理結果</returns>
        private async Task<(bool, MedicationQrParseRestOutDto)> ParseQrAsync(string qr)
        {
            // ConfigureAwait(true) brings the code back to the UI thread, so the dialogs and
            // control updates that follow run there.
            var ret = await _sharedRepository
                .MedicationQrParseAsync(
                    facilityId: _config.FacilityId,
                    qr: qr,
                    patientCodeOnly: false,
                    ignorePlanDate: false,
                    cx: CancellationToken.None)
                .ConfigureAwait(true);

            // A transport or HTTP failure returns false here without a message of its own.
            if (ret.IsSuccessfulStatusCode == false)
            {
                return (false, default(MedicationQrParseRestOutDto));
            }

            var dto = ret.Result;

            // The service answered but could not parse the text. The format message carries its
            // failure reason.
            if (dto.IsSuccess == false)
            {
                QrScannerErrorDialogHelper.ShowParseFormatMessage(qr, dto.FailedReason, window: this);
                return (false, default(MedicationQrParseRestOutDto));
            }

            return (true, dto);
        }


        /// <summary>
        /// A QR read runs in this order: show the raw text, stop listening, parse remotely, fill
        /// the fields, and listen again only if SetQrScanData allows it.
        /// </summary>
        private async void EventDelegateOnReceiveQrCodeEvent(string qr)
        {
            if (string.IsNullOrEmpty(qr))
            {
                return;
            }

            if (InvokeRequired)
            {
                // Scanner events can arrive off the UI thread; the handler reruns on the UI thread
                // before touching controls.
                Invoke(new MethodInvoker(() => EventDelegateOnReceiveQrCodeEvent(qr)));
                return;
            }

            // The label is updated before parsing, so the read text is visible even if parsing
            // fails.
            SetReadQrLabel(qr);

            // qr読取り後の処理完了までは読取り不可とする
            RemoveQrReceiveEvent();

            // Unsubscribing before this await means a second scan during the round trip is dropped
            // rather than run in parallel.
            var (parseResult, parse) = await ParseQrAsync(qr).ConfigureAwait(true);
            // A failed parse closes the dialog without resubscribing; qr is already known to be
            // non-empty here, so this inner check always holds.
            if (parseResult == false)
            {
                if (string.IsNullOrEmpty(qr) == false)
                {
                    Close();
                }

                return;
            }

            // 読取り後の処理を実行し、trueであれば再度QRスキャナ読取りイベントを登録する
            if (SetQrScanData(parse))
            {
                RegisterQrReceiveEvent();
            }
        }

        /// <summary>
        /// Removing a handler that is not subscribed does nothing, so this is called freely on
        /// every exit path.
        /// </summary>
        private void RemoveQrReceiveEvent()
        {
            EventDelegate.ReceiveQrCodeEvent -= EventDelegateOnReceiveQrCodeEvent;
        }

        private void RegisterQrReceiveEvent()
        {
            var handler = new Action<string>(EventDelegateOnReceiveQrCodeEvent);
            // Delegates with the same target and method compare equal, so removing this new
            // instance drops any earlier subscription. Repeated calls therefore leave one
            // subscription.
            EventDelegate.ReceiveQrCodeEvent -= handler;
            EventDelegate.ReceiveQrCodeEvent += handler;
        }

        /// <summary>
        /// Returns true when the dialog should keep listening for scans. It returns false when it
        /// has closed itself or the pharmacy does not match.
        /// </summary>
        private bool SetQrScanData(MedicationQrParseRestOutDto parse)
        {
            // The QR must belong to the pharmacy this dialog was opened for; otherwise nothing is
            // filled in.
            if (_config.PharmacyCode != parse.FormattedPharmacyCode)
            {
                QrScannerErrorDialogHelper.ShowPharmacyMissMatchMessage(parse, _config.PharmacyCode, this);
                // サブ画面から開かれている場合
                if (!string.IsNullOrEmpty(_readQr))
                {
                    Close();
                }

                return false;
            }

            // SingleOrDefault throws if two listed machines share a code, and that exception is
            // not caught in this handler.
            var machine = _machines.SingleOrDefault(x => string.Equals(x.Code, parse.FormattedMachine));

            // A null here means no listed machine has the scanned code. When many-code support is
            // off, that includes machines left out of the filtered list.
            if (machine == null)
            {
                // The message differs because an unmatched code means an unknown machine in the
                // many-code mode but a machine with no free slot otherwise.
                if (_config.ManyCodeSupportFuture)
                {
                    QrScannerErrorDialogHelper.ShowMachineNotFoundMessage(parse, this);
                }
                else
                {
                    QrScannerErrorDialogHelper.ShowMachineNotEmptyMessage(parse, this);
                }

                // サブ画面から開かれている場合
                if (!string.IsNullOrEmpty(_readQr))
                {
                    // メインのみQR読み取りするため、qr読取り後は無効化し、画面を閉じる
                    RemoveQrReceiveEvent();
                    Close();
                    return false;
                }

                // resultにOKセットしている場合は、メインとして動作しqr読込を止めると、何度も画面開かれて入力できなくなるので止めない
                return true;
            }

            // Selecting by Id only works because ValueMember is Id.
            machineComboBox.SelectedValue = machine.Id;
            // The raw code still passes through codeTextBox_TextChanged, which blanks it if it is
            // not a valid code.
            codeTextBox.Text = parse.CodeRaw;
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order: a machine is selected, a code is present, the code is in
        /// range, and the machine does not already have that code. Only then is the request sent.
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 複数開かれ、他の画面で処理していると、読取りイベントが飛んでくるので、閉じるまで無視するため、処理最初にQR読取りイベント削除
                RemoveQrReceiveEvent();
                // SelectedItem is null when nothing is chosen, which is the case when the list has
                // several machines and no scan or choice has been made.
                var machine = machineComboBox.SelectedItem as MachineMasterItem;
                if (machine == null)
                {
                    ShowWarningDialog("分包機を選択してください.");
                    return;
                }

                if (string.IsNullOrEmpty(codeTextBox.Text))
                {
                    ShowWarningDialog("服用時点コードを指定してください.");
                    return;
                }

                if (TakingPointCodeHelper.IsCodeMatch(codeTextBox.Text) == false)
                {
                    ShowWarningDialog("服用時点コードは0000～9999の範囲で指定してください.");
                    return;
                }

                var inputCode = TakingPointCodeHelper.PadLeftOrEmpty(codeTextBox.Text);
                // Padding first makes "12" and "0012" compare equal with stored codes.
                if (_machineAllocationItems.Any(x => string.Equals(x.MachineCode, machine.Code) && string.Equals(x.TakingPointCode, inputCode)))
                {
                    ShowWarningDialog("選択した分包機に対して既に同じ服用時点コードが登録されています.");
                    return;
                }

                // This is paired with InvisibleToProgressUnlock in finally, so it is undone on
                // every path after this point.
                VisibleToProgressLock();
                // 処理途中の例外/Cancel時にもキャッシュ更新させるためにここでIsChanged=trueにする
                IsChanged = true;
                var inDto = new TakingPointCodeSettingsAllocateRestInDto
                {
                    PharmacyId = _config.PharmacyId,
                    MachineId = machine.Id,
                    TakingPointId = _config.TakingPointId,
                    Code = inputCode,
                    AliasName = aliasNameTextBox.Text.Trim(),
                };

                var restResult = await _repository
                    .TakingPointCodeSettingsAllocateAsync(
                        _config.FacilityId,
                        inDto,
                        CancellationToken.None
                    )
                    .ConfigureAwait(true);

                if (restResult.IsSuccessfulStatusCode == false)
                {
                    // A non-success status is reported by the repository's message-box behavior,
                    // so nothing more is shown here.
                    return;
                }

                // The request reached the server but was refused. The server's UserMessage is
                // shown and the dialog stays open for another try.
                if (restResult.Result.IsSuccess == false)
                {
                    ShowErrorDialog(restResult.Result.UserMessage);
                    return;
                }

                // try節後に必ずQR読取りイベント削除の処理が実行されるため、ここでの削除は不要
            }
            catch (Exception ex)
            {
                // Any exception is shown by its message, and the dialog stays open.
                ShowErrorDialog(ex.Message);
                return;
            }
            finally
            {
                // QRスキャナ読取り可能とする
                RegisterQrReceiveEvent();
                InvisibleToProgressUnlock();
            }

            // 閉じるまで購読解除しないのはもう一本開いた時に、事前に他の画面で処理実行で読取りイベントが飛んでくるので誤報防止のため。
            RemoveQrReceiveEvent();
            // Only a successful request reaches this point. Every failure above returns inside try
            // or catch after finally has subscribed again.
            Close();
        }

        /// <summary>
        /// Runs before Shown. If any step fails, the error is logged and the dialog closes.
        /// </summary>
        private void TakingPointAllocationV2CodeInputDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // The first delegate detaches the save handler and the second reattaches it,
                // removing first so it is never attached twice.
                Init(() =>
                {
                    SaveButton.Click -= SaveButton_Click;
                }, () =>
                {
                    SaveButton.Click -= SaveButton_Click;
                    SaveButton.Click += SaveButton_Click;
                });
                // For example, "服用時点コード新規登録" becomes "服用時点コード新規登録  Name[1234]" when the pharmacy
                // name is Name and its code is 1234.
                Text = Text + "  " + _config.PharmacyName + "[" + _config.PharmacyCode + "]";
                // Load resets the flag; it becomes true only once a save is sent.
                IsChanged = false;

                InitializeMachineComboBox();
                // This matches the four-digit limit already set in InitializeComponent.
                codeTextBox.MaxLength = 4;
                // This adds a second KeyPress filter on top of the one wired in
                // InitializeComponent.
                codeTextBox.KeyPress += (o, args) => TakingPointCodeHelper.KeyPressFilter(args);
            }
            catch (Exception x)
            {
                LogInitializeError(x, MethodBase.GetCurrentMethod());
                Close();
                return;
            }
        }

        /// <summary>
        /// Runs after Load has built the filtered machine list. It decides whether the dialog can
        /// be used and how scanning begins.
        /// </summary>
        private void TakingPointAllocationV2CodeInputDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // This checks the filtered list, so it also triggers when every machine already
                // has a code and many-code support is off.
                if (_machines.Any() == false)
                {
                    // そもそも処理してほしくないので解除。qrから読み込まれて紐づき済みの医薬品でスキャナが動作した場合の考慮
                    RemoveQrReceiveEvent();
                    ShowWarningDialog("新規に服用時点コードを割当可能な分包機が存在しません.");
                    Close();
                    return;
                }

                // サブ画面で開かれている場合
                if (!string.IsNullOrEmpty(_readQr))
                {
                    // 強制的にQR読取りイベント発火
                    EventDelegateOnReceiveQrCodeEvent(_readQr);
                }
                else
                {
                    // When the dialog was opened without a QR, it waits for scans from the global
                    // scanner event.
                    RegisterQrReceiveEvent();
                }
            }
            catch (Exception x)
            {
                // Unsubscribing before Close ensures a failed Shown leaves no handler behind.
                RemoveQrReceiveEvent();
                this.LogInitializeError(x, MethodBase.GetCurrentMethod());
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Filters keystrokes through the shared helper before they reach the text box.
        /// </summary>
        private void codeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TakingPointCodeHelper.KeyPressFilter(e);
        }

        /// <summary>
        /// Every way of closing passes through here, including the Close calls made from the scan,
        /// Save, Load and Shown handlers.
        /// </summary>
        private void TakingPointAllocationV2CodeInputDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing時に購読解除。もう一本開いたときに、他画面に戻った時に、読込イベントが飛んでくるのを防ぐ
            RemoveQrReceiveEvent();
        }

        /// <summary>
        /// Text that is not a valid code is cleared rather than reported. For example, a pasted
        /// value that fails IsCodeMatch leaves an empty box. Clearing it fires TextChanged again,
        /// and that call returns at once because the text is empty.
        /// </summary>
        private void codeTextBox_TextChanged(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            var s = tb.Text;
            // 0000から9999の範囲の文字もしくはEmptyの場合は処理終了
            if (string.IsNullOrEmpty(s) || TakingPointCodeHelper.IsCodeMatch(s))
            {
                return;
            }

            // ポップアップ表示の代わりに入力値を無効にする
            tb.Text = string.Empty;
        }

        /// <summary>
        /// A null value is shown as an empty label.
        /// </summary>
        private void SetReadQrLabel(string s)
        {
            // Shows the raw scanned text so the user can see what was read.
            readQrLabel.Text = s ?? string.Empty;
        }

        /// <summary>
        /// Moves the cursor to the code box after a machine is chosen. The same happens when a scan
        /// sets SelectedValue.
        /// </summary>
        private void machineComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            codeTextBox.Focus();
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers that drive the flow: TextChanged and KeyPress
        /// on the code box, Click on Save, and the form's Load, Shown and FormClosing events.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TakingPointAllocationV2CodeInputDialog));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.readQrLabel = new Label();
            this.machineComboBox = new ComboBox();
            this.aliasNameTextBox = new TextBox();
            this.aliasNameLabel = new Label();
            this.label3 = new Label();
            this.SaveButton = new ucCommandButton();
            this.codeTextBox = new TextBox();
            this.label2 = new Label();
            this.machineCodeTitleLabel = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(595, 501);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Green;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("ＭＳ ゴシック", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = Color.White;
            this.label1.ImageAlign = ContentAlignment.MiddleLeft;
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(10, 0, 0, 0);
            this.label1.Size = new Size(595, 45);
            this.label1.TabIndex = 0;
            this.label1.Text = "服用時点コード新規登録";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.readQrLabel);
            this.panel1.Controls.Add(this.machineComboBox);
            this.panel1.Controls.Add(this.aliasNameTextBox);
            this.panel1.Controls.Add(this.aliasNameLabel);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.SaveButton);
            this.panel1.Controls.Add(this.codeTextBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.machineCodeTitleLabel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(589, 450);
            this.panel1.TabIndex = 1;
            // 
            // readQrLabel
            // 
            this.readQrLabel.Font = new Font("ＭＳ ゴシック", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.readQrLabel.Location = new Point(9, 425);
            this.readQrLabel.Name = "readQrLabel";
            this.readQrLabel.Size = new Size(565, 19);
            this.readQrLabel.TabIndex = 22;
            // 
            // machineComboBox
            // 
            this.machineComboBox.BackColor = Color.White;
            this.machineComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.machineComboBox.Font = new Font("MS UI Gothic", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.machineComboBox.ForeColor = Color.Black;
            this.machineComboBox.FormattingEnabled = true;
            this.machineComboBox.Location = new Point(185, 158);
            this.machineComboBox.Name = "machineComboBox";
            this.machineComboBox.Size = new Size(389, 32);
            this.machineComboBox.TabIndex = 11;
            this.machineComboBox.SelectedIndexChanged += new EventHandler(this.machineComboBox_SelectedIndexChanged);
            // 
            // aliasNameTextBox
            // 
            this.aliasNameTextBox.Font = new Font("ＭＳ ゴシック", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.aliasNameTextBox.Location = new Point(185, 283);
            this.aliasNameTextBox.MaxLength = 256;
            this.aliasNameTextBox.Name = "aliasNameTextBox";
            this.aliasNameTextBox.Size = new Size(389, 39);
            this.aliasNameTextBox.TabIndex = 20;
            this.aliasNameTextBox.Visible = false;
            // 
            // aliasNameLabel
            // 
            this.aliasNameLabel.AutoSize = true;
            this.aliasNameLabel.Font = new Font("ＭＳ ゴシック", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.aliasNameLabel.Location = new Point(70, 293);
            this.aliasNameLabel.Name = "aliasNameLabel";
            this.aliasNameLabel.Size = new Size(109, 19);
            this.aliasNameLabel.TabIndex = 21;
            this.aliasNameLabel.Text = "印字名称：";
            this.aliasNameLabel.Visible = false;
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(255, 224, 192);
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(9, 11);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(10);
            this.label3.Size = new Size(565, 121);
            this.label3.TabIndex = 19;
            this.label3.Text = "【ハンディスキャナを使用する場合】\r\n\u3000・薬のQRコードをハンディスキャナで読取ってください。\r\n\r\n【手動で入力する場合】\r\n\u3000・分包機IDを選択してください。\r\n\u3000・服用時点コードを入力してください。";
            // 
            // SaveButton
            // 
            this.SaveButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.ActiveBackgroundImage")));
            this.SaveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.SaveButton.BackgroundImage = ((Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.SaveButton.CustomIcon = ucCommandButton.IconType.None;
            this.SaveButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.DefaultBackgroundImage")));
            this.SaveButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.DisabledBackgroundImage")));
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = FlatStyle.Flat;
            this.SaveButton.Font = new Font("メイリオ", 12F);
            this.SaveButton.ForeColor = Color.White;
            this.SaveButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("SaveButton.HoverBackgtroundImage")));
            this.SaveButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.SaveButton.ImagePerSize = 0.5F;
            this.SaveButton.Location = new Point(219, 364);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(142, 40);
            this.SaveButton.TabIndex = 10;
            this.SaveButton.TabStop = false;
            this.SaveButton.Text = "新規登録";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // codeTextBox
            // 
            this.codeTextBox.Font = new Font("ＭＳ ゴシック", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.codeTextBox.ImeMode = ImeMode.Disable;
            this.codeTextBox.Location = new Point(185, 220);
            this.codeTextBox.MaxLength = 4;
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new Size(136, 39);
            this.codeTextBox.TabIndex = 1;
            this.codeTextBox.TextAlign = HorizontalAlignment.Center;
            this.codeTextBox.TextChanged += new EventHandler(this.codeTextBox_TextChanged);
            this.codeTextBox.KeyPress += new KeyPressEventHandler(this.codeTextBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("ＭＳ ゴシック", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new Point(10, 230);
            this.label2.Name = "label2";
            this.label2.Size = new Size(169, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "服用時点コード：";
            // 
            // machineCodeTitleLabel
            // 
            this.machineCodeTitleLabel.AutoSize = true;
            this.machineCodeTitleLabel.Font = new Font("ＭＳ ゴシック", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.machineCodeTitleLabel.Location = new Point(70, 166);
            this.machineCodeTitleLabel.Name = "machineCodeTitleLabel";
            this.machineCodeTitleLabel.Size = new Size(109, 19);
            this.machineCodeTitleLabel.TabIndex = 0;
            this.machineCodeTitleLabel.Text = "分包機ID：";
            // 
            // TakingPointAllocationV2CodeInputDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(595, 501);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(611, 540);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(611, 540);
            this.Name = "TakingPointAllocationV2CodeInputDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.TakingPointAllocationV2CodeInputDialog_FormClosing);
            this.Load += new EventHandler(this.TakingPointAllocationV2CodeInputDialog_Load);
            this.Shown += new EventHandler(this.TakingPointAllocationV2CodeInputDialog_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
