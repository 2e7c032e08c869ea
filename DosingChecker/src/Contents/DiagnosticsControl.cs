/*
 * A support screen with three tools for the current facility: look up what was read for a dosing,
 * time a delayed echo from the server, and send a message or today's log file. The dosing id is
 * typed into the text box or comes from a QR code read while the screen is active.
 * CheckReadQrAsync parses that id as a Guid and fills an item/value grid. The echo uses its own
 * repository, whose status behaviour is a WatchStoppingBehavior sharing one Stopwatch with
 * DelayEchoAsync. ActiveAsync subscribes to QR reads and facility changes; AllowHidden and Dispose
 * unsubscribe, and each button handler hides the processing indicator in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Contents
{
    /// <summary>
    /// System information for support: what was read for a dosing (its id read as a QR code or
    /// typed), a delayed echo of the server, and the client log and a message sent to the server.
    /// </summary>
    public class DiagnosticsControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// The shared QR reader, which ActiveAsync opens if it isn't open already.
        /// </summary>
        private readonly IQrScannerManager _qrScannerManager;
        private readonly IDiagnosticsRepository _repository;
        /// <summary>
        /// Kept as a field because DelayEchoAsync needs its Watch; _echoRepository is built on it,
        /// while _repository uses the plain notices for the message and log sends.
        /// </summary>
        private readonly WatchStoppingBehavior _echoBehavior;
        private readonly IDiagnosticsRepository _echoRepository;
        /// <summary>
        /// Answers the dosing lookup behind the QR grid.
        /// </summary>
        private readonly IDosingResultListRepository _dosingResultListRepository;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private GroupBox qrGroupBox;
        private Label scannerStatusLabel;
        private Label dosingIdLabel;
        private TextBox dosingIdTextBox;
        private ucCommandButton ReadQrCheckButton;
        private DataGridView readQrGrid;
        private DataGridViewTextBoxColumn ItemColumn;
        private DataGridViewTextBoxColumn ValueColumn;
        private GroupBox serverGroupBox;
        private Label delayLabel;
        private NumericUpDown delayUpDown;
        private Label responseCodeLabel;
        private NumericUpDown responseCodeUpDown;
        private ucCommandButton DelayEchoButton;
        private Label delayEchoResultLabel;
        private Label categoryLabel;
        private TextBox categoryTextBox;
        private Label subCategoryLabel;
        private TextBox subCategoryTextBox;
        private Label messageLabel;
        private TextBox messageTextBox;
        private ucCommandButton SendMessageButton;
        private ucCommandButton SendClientLogButton;

        public ScreenMode ScreenKind => ScreenMode.Diagnostics;
        protected override string ThisName => "システム情報";

        public DiagnosticsControl(IQrScannerManager qrScannerManager, IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            InitializeComponent();
            ControlHelper.InitializeDefault(readQrGrid);
            _qrScannerManager = qrScannerManager;
            _repository = new DiagnosticsRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _echoBehavior = new WatchStoppingBehavior(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _echoRepository = new DiagnosticsRepository(_echoBehavior);
            _dosingResultListRepository = new DosingResultListRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// Connects the QR reader when it is not connected yet and listens to what it reads while
        /// this screen is shown.
        /// </summary>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            FacilityChangeCleanup(facilityId);
            ContentFacilityId = facilityId;
            AddFacilityChangeEvent(FacilityChangedAsync);
            // The label shows the result of this attempt, so an Open that fails leaves it reading
            // 未接続.
            if (!_qrScannerManager.IsOpened)
            {
                _qrScannerManager.Open();
            }
            scannerStatusLabel.Text = _qrScannerManager.IsOpened ? "QRコードリーダー：接続中" : "QRコードリーダー：未接続";
            // Removing before adding keeps a single subscription when the screen is activated
            // again without having been hidden, so one read isn't handled twice.
            EventDelegate.ReceiveQrCodeEvent -= EventDelegate_ReceiveQrCodeEvent;
            EventDelegate.ReceiveQrCodeEvent += EventDelegate_ReceiveQrCodeEvent;
            return await Task.FromResult(true);
        }

        public async Task<bool> AllowHidden()
        {
            // Once unsubscribed, codes read on other screens don't fill this one.
            EventDelegate.ReceiveQrCodeEvent -= EventDelegate_ReceiveQrCodeEvent;
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Nothing is reloaded here; the next lookup simply uses the new ContentFacilityId.
        /// </summary>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            FacilityChangeCleanup(e.Facility.FacilityId);
            ContentFacilityId = e.Facility.FacilityId;
            await Task.FromResult(true);
        }

        public bool AllowGlobalFacilitySelector => true;

        /// <summary>A dosing is looked up in its facility, so the last one shown goes with the facility.</summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
            readQrGrid.Rows.Clear();
        }

        private void DiagnosticsControl_Load(object sender, EventArgs e)
        {
            try
            {
                Initialize();
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
            }
        }

        #region QR読取確認
        /// <summary>A QR code read while the screen is shown is taken as a dosing id.</summary>
        private async void EventDelegate_ReceiveQrCodeEvent(string qr)
        {
            // The reader event may arrive off the UI thread. Invoke re-enters this method on the
            // UI thread and the outer call returns, so the controls are touched only on the UI
            // thread.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(EventDelegate_ReceiveQrCodeEvent), new object[] { qr });
                return;
            }

            try
            {
                // A null read becomes empty and surrounding whitespace is trimmed; the text box
                // then holds exactly what the 確認 button would use.
                dosingIdTextBox.Text = (qr ?? string.Empty).Trim();
                await CheckReadQrAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "QRコード読取情報の取得で異常が発生しました。");
            }
            finally
            {
                // Hides the indicator CheckReadQrAsync may have shown; this also runs when the id
                // was refused before the indicator appeared.
                InvisibleToProcessing();
            }
        }

        private async void ReadQrCheckButton_Click(object sender, EventArgs e)
        {
            try
            {
                await CheckReadQrAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "QRコード読取情報の取得で異常が発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>Shows what was read for the dosing whose id the field holds.</summary>
        private async Task CheckReadQrAsync()
        {
            // Clears the old rows first, so a refused id or a failed request leaves the grid empty
            // instead of showing the previous dosing.
            readQrGrid.Rows.Clear();
            // Anything that doesn't parse as a Guid, an empty box included, is refused before any
            // request is made; " abc " trims to "abc" and fails.
            if (!Guid.TryParse(dosingIdTextBox.Text.Trim(), out var dosingId))
            {
                ShowWarningDialog("服用IDのQRコードではありません.");
                return;
            }

            VisibleToProcessing();
            // Looks the dosing up in ContentFacilityId, the facility current when the screen was
            // activated or last changed.
            var result = await _dosingResultListRepository.GetDiagnosticsReadQrhAsync(ContentFacilityId, dosingId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }

            // Each value becomes one item/value row in the order below; the row number and the id
            // are turned into text first.
            var r = result.Result;
            readQrGrid.Rows.Add("服用行番号", r.DosingRowNo.ToString());
            readQrGrid.Rows.Add("服用ID", r.DosingId.ToString());
            readQrGrid.Rows.Add("予定入居者", r.PlanResidentFullName);
            readQrGrid.Rows.Add("薬袋の入居者", r.MedicationResidentFullName);
            readQrGrid.Rows.Add("入居者QR", r.ResidentQr);
            readQrGrid.Rows.Add("職員QR", r.StaffQr);
            readQrGrid.Rows.Add("薬袋QR", r.MedicationQr);
            readQrGrid.Rows.Add("読取モード", r.ModeDisplay);
        }
        #endregion

        #region サーバー通信確認
        private async void DelayEchoButton_Click(object sender, EventArgs e)
        {
            try
            {
                await DelayEchoAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "サーバー応答確認で異常が発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// Asks the server to answer after the delay with the status code; an answer other than
        /// 2xx goes through the same notices as any other screen's.
        /// </summary>
        private async Task DelayEchoAsync()
        {
            // Cleared first, so a failed request never leaves the previous result on screen.
            delayEchoResultLabel.Text = string.Empty;
            VisibleToProcessing();
            // The Stopwatch belongs to _echoBehavior; Restart zeroes it and starts it just before
            // the request.
            var watch = _echoBehavior.Watch;
            watch.Restart();
            // The up-down values are decimals; delay runs 0 to 60000 in steps of 100 and the
            // response code 200 to 599, so the int casts can't overflow.
            var result = await _echoRepository.DelayEchoAsync((int)delayUpDown.Value, (int)responseCodeUpDown.Value, CancellationToken.None);
            // Stopping an already stopped Stopwatch has no effect. After a non-2xx answer the
            // behaviour has stopped it already; for a 2xx answer timing ends here.
            watch.Stop();
            // A 2xx answer shows the server time and the elapsed ms; otherwise the status code is
            // shown, and because it is cast to int? a null StatusCode prints nothing before the
            // ms.
            delayEchoResultLabel.Text = result.IsSuccessfulStatusCode
                ? $"応答あり サーバー時刻 {result.Result.Now:yyyy/MM/dd HH:mm:ss} ({watch.ElapsedMilliseconds} ms)"
                : $"応答コード {(int?)result.StatusCode} ({watch.ElapsedMilliseconds} ms)";
        }

        /// <summary>The screens' notices for an answer other than 2xx, with the echo's watch stopped first, so the time shown leaves out the reading of the notice.</summary>
        private sealed class WatchStoppingBehavior : WebService.Rest.Config.IIllegalHttpStatusCodeBehavior
        {
            /// <summary>
            /// The screens' usual notices, which get each call after the watch is stopped.
            /// </summary>
            private readonly WebService.Rest.Config.IIllegalHttpStatusCodeBehavior _notice;

            public WatchStoppingBehavior(WebService.Rest.Config.IIllegalHttpStatusCodeBehavior notice) => _notice = notice;

            /// <summary>
            /// Created once with the behaviour and reused for every echo; DelayEchoAsync restarts
            /// it each time.
            /// </summary>
            public Stopwatch Watch { get; } = new Stopwatch();

            /// <summary>
            /// All nine handlers stop the watch and then forward in that order, so the time a modal
            /// notice stays open isn't counted.
            /// </summary>
            public void BadRequest400(string message) { Watch.Stop(); _notice.BadRequest400(message); }
            public void Unauthorized401(string message) { Watch.Stop(); _notice.Unauthorized401(message); }
            public void Forbidden403(string message) { Watch.Stop(); _notice.Forbidden403(message); }
            public void NotFound404(string message) { Watch.Stop(); _notice.NotFound404(message); }
            public void InternalServerError500(string message) { Watch.Stop(); _notice.InternalServerError500(message); }
            public void ServiceUnavailable503(string message) { Watch.Stop(); _notice.ServiceUnavailable503(message); }
            public void OtherBadStatusCode(int statusCode, string message) { Watch.Stop(); _notice.OtherBadStatusCode(statusCode, message); }
            public void TimeoutFailed(string message) { Watch.Stop(); _notice.TimeoutFailed(message); }
            public void RequestFailed(string message) { Watch.Stop(); _notice.RequestFailed(message); }
        }
        #endregion

        #region 送信
        private async void SendMessageButton_Click(object sender, EventArgs e)
        {
            try
            {
                await SendDiagnosticsMessageAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "診断メッセージの送信で異常が発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>診断メッセージ送信: the category, sub category and message fields.</summary>
        protected async Task SendDiagnosticsMessageAsync()
        {
            // Only the message is required; category and sub category may be left empty.
            if (string.IsNullOrWhiteSpace(messageTextBox.Text))
            {
                ShowWarningDialog("メッセージを入力してください.");
                return;
            }

            VisibleToProcessing();
            // Category and sub category are trimmed, while the message is sent exactly as typed.
            var result = await _repository.SendDiagnosticsMessageAsync(
                new SendDiagnosticsMessageRestInDto { Category = categoryTextBox.Text.Trim(), SubCategory = subCategoryTextBox.Text.Trim(), Message = messageTextBox.Text },
                CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }
            // The box is emptied only after the server accepts the message, so a refused or failed
            // send keeps the text for another try.
            messageTextBox.Text = string.Empty;
            ShowInfoDialog("診断メッセージを送信しました.");
        }

        private async void SendClientLogButton_Click(object sender, EventArgs e)
        {
            try
            {
                await SendClientLogAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "ログの送信で異常が発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// Sends today's log file (the one LogOutput writes: yyyy-MM-dd.txt in the log folder of
        /// the settings), gzip-compressed and in base64.
        /// </summary>
        private async Task SendClientLogAsync()
        {
            // The name follows the day the send happens, so a previous day's log is never sent
            // from here.
            var fileName = DateTime.Today.ToString("yyyy-MM-dd") + ".txt";
            // Joins the log folder from the settings and the file name with a backslash.
            var path = Parameters.GetInstance().param.logDir + @"\" + fileName;
            // A missing file is reported before any confirmation is asked for.
            if (!File.Exists(path))
            {
                ShowWarningDialog("送信するログファイルがありません.");
                return;
            }
            if (!ShowOkCancelDialog("本日のログをサーバーへ送信しますか？"))
            {
                return;
            }

            VisibleToProcessing();
            string compressed;
            using (var output = new MemoryStream())
            {
                // leaveOpen true lets output outlive the GZipStream. The inner using disposes the
                // gzip stream before ToArray, which writes its final block into output while
                // output is still readable.
                using (var gzip = new GZipStream(output, CompressionMode.Compress, true))
                using (var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    input.CopyTo(gzip);
                }
                // Base64 carries the gzip bytes as text in the DTO.
                compressed = Convert.ToBase64String(output.ToArray());
            }

            // DateTimeOffset.Now sends the local time together with its offset.
            var result = await _repository.SendClientLogAsync(
                new SendClientLogRestInDto { SendJst = DateTimeOffset.Now, FileName = fileName, CompressGzipBase64 = compressed },
                CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }
            ShowInfoDialog("ログを送信しました.");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Also unsubscribes here in case the control is disposed while still subscribed;
                // otherwise EventDelegate would keep holding this handler.
                EventDelegate.ReceiveQrCodeEvent -= EventDelegate_ReceiveQrCodeEvent;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These factories keep InitializeComponent short; every label, text box and button uses
        /// the same 10pt font.
        /// </summary>
        private static Label CreateLabel(string name, string text, int x, int y)
        {
            return new Label { AutoSize = true, Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(x, y), Name = name, Text = text };
        }

        private static TextBox CreateTextBox(string name, int x, int y, int width)
        {
            return new TextBox { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(x, y), Name = name, Size = new System.Drawing.Size(width, 28) };
        }

        /// <summary>
        /// Text is black on a gray button and white on any other colour; every button is 120 by 36.
        /// </summary>
        private static ucCommandButton CreateButton(string name, string text, ucCommandButton.BackgroundColorType color, int x, int y)
        {
            return new ucCommandButton
            {
                BackgroundCustomImage = color,
                BackgroundImageLayout = ImageLayout.Stretch,
                CustomIcon = ucCommandButton.IconType.None,
                FlatStyle = FlatStyle.Flat,
                Font = new System.Drawing.Font("メイリオ", 10F),
                ForeColor = color == ucCommandButton.BackgroundColorType.Gray ? System.Drawing.Color.Black : System.Drawing.Color.White,
                Location = new System.Drawing.Point(x, y),
                Name = name,
                Size = new System.Drawing.Size(120, 36),
                Text = text,
                UseVisualStyleBackColor = true,
            };
        }

        /// <summary>
        /// Three table rows: the QR group at 130 pixels, the result grid filling the rest, and a
        /// 260-pixel server group with the echo, message and log controls; the response code starts
        /// at 200.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.qrGroupBox = new GroupBox();
            this.scannerStatusLabel = CreateLabel("scannerStatusLabel", "QRコードリーダー：未接続", 10, 26);
            this.dosingIdLabel = CreateLabel("dosingIdLabel", "服用ID", 10, 62);
            this.dosingIdTextBox = CreateTextBox("dosingIdTextBox", 90, 58, 320);
            this.ReadQrCheckButton = CreateButton("ReadQrCheckButton", "確認", ucCommandButton.BackgroundColorType.Blue, 420, 54);
            this.readQrGrid = new DataGridView();
            this.ItemColumn = new DataGridViewTextBoxColumn { HeaderText = "項目", Name = "ItemColumn", Width = 140 };
            this.ValueColumn = new DataGridViewTextBoxColumn { HeaderText = "値", Name = "ValueColumn", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.serverGroupBox = new GroupBox();
            this.delayLabel = CreateLabel("delayLabel", "遅延(ミリ秒)", 10, 30);
            this.delayUpDown = new NumericUpDown { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(120, 26), Maximum = 60000, Increment = 100, Name = "delayUpDown", Size = new System.Drawing.Size(90, 28) };
            this.responseCodeLabel = CreateLabel("responseCodeLabel", "応答コード", 230, 30);
            this.responseCodeUpDown = new NumericUpDown { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(320, 26), Minimum = 200, Maximum = 599, Value = 200, Name = "responseCodeUpDown", Size = new System.Drawing.Size(70, 28) };
            this.DelayEchoButton = CreateButton("DelayEchoButton", "応答確認", ucCommandButton.BackgroundColorType.Gray, 410, 22);
            this.delayEchoResultLabel = CreateLabel("delayEchoResultLabel", string.Empty, 10, 66);
            this.categoryLabel = CreateLabel("categoryLabel", "カテゴリ", 10, 110);
            this.categoryTextBox = CreateTextBox("categoryTextBox", 120, 106, 200);
            this.subCategoryLabel = CreateLabel("subCategoryLabel", "サブカテゴリ", 340, 110);
            this.subCategoryTextBox = CreateTextBox("subCategoryTextBox", 450, 106, 200);
            this.messageLabel = CreateLabel("messageLabel", "メッセージ", 10, 146);
            this.messageTextBox = CreateTextBox("messageTextBox", 120, 142, 530);
            this.SendMessageButton = CreateButton("SendMessageButton", "メッセージ送信", ucCommandButton.BackgroundColorType.Blue, 660, 138);
            this.SendClientLogButton = CreateButton("SendClientLogButton", "ログ送信", ucCommandButton.BackgroundColorType.Green, 660, 22);
            this.tableLayoutPanel.SuspendLayout();
            this.qrGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.readQrGrid)).BeginInit();
            this.serverGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.qrGroupBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.readQrGrid, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.serverGroupBox, 0, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Size = new System.Drawing.Size(1366, 769);
            this.tableLayoutPanel.Padding = new Padding(10);
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
            // 
            // qrGroupBox
            // 
            this.qrGroupBox.Controls.AddRange(new Control[] { this.scannerStatusLabel, this.dosingIdLabel, this.dosingIdTextBox, this.ReadQrCheckButton });
            this.qrGroupBox.Dock = DockStyle.Fill;
            this.qrGroupBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.qrGroupBox.Name = "qrGroupBox";
            this.qrGroupBox.Text = "QRコード読取確認";
            this.ReadQrCheckButton.Click += new EventHandler(this.ReadQrCheckButton_Click);
            // 
            // readQrGrid
            // 
            this.readQrGrid.AllowUserToAddRows = false;
            this.readQrGrid.AllowUserToDeleteRows = false;
            this.readQrGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.readQrGrid.Columns.AddRange(new DataGridViewColumn[] { this.ItemColumn, this.ValueColumn });
            this.readQrGrid.Dock = DockStyle.Fill;
            this.readQrGrid.Name = "readQrGrid";
            this.readQrGrid.ReadOnly = true;
            this.readQrGrid.RowHeadersVisible = false;
            this.readQrGrid.RowTemplate.Height = 30;
            // 
            // serverGroupBox
            // 
            this.serverGroupBox.Controls.AddRange(new Control[]
            {
                this.delayLabel, this.delayUpDown, this.responseCodeLabel, this.responseCodeUpDown, this.DelayEchoButton, this.delayEchoResultLabel,
                this.categoryLabel, this.categoryTextBox, this.subCategoryLabel, this.subCategoryTextBox, this.messageLabel, this.messageTextBox,
                this.SendMessageButton, this.SendClientLogButton,
            });
            this.serverGroupBox.Dock = DockStyle.Fill;
            this.serverGroupBox.Font = new System.Drawing.Font("メイリオ", 10F);
            this.serverGroupBox.Name = "serverGroupBox";
            this.serverGroupBox.Text = "サーバー";
            this.DelayEchoButton.Click += new EventHandler(this.DelayEchoButton_Click);
            this.SendMessageButton.Click += new EventHandler(this.SendMessageButton_Click);
            this.SendClientLogButton.Click += new EventHandler(this.SendClientLogButton_Click);
            // 
            // DiagnosticsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DiagnosticsControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new EventHandler(this.DiagnosticsControl_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.qrGroupBox.ResumeLayout(false);
            this.qrGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.readQrGrid)).EndInit();
            this.serverGroupBox.ResumeLayout(false);
            this.serverGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
