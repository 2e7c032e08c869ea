/*
 * Assigns or removes a custom QR value for one resident. Load fetches the resident's setting into
 * _setting and displays it, then subscribes to EventDelegate.ReceiveQrCodeEvent so scanned codes
 * fill the new QR box; FormClosing removes that subscription. Save sends the trimmed new QR.
 * Deallocate asks for confirmation and then sends the QR loaded at startup. Each sets IsChanged
 * and DialogResult.OK only after a successful status. The loaded CanSave flag decides whether
 * input, saving and removal are allowed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 入居者カスタムQR設定画面
    /// 入居者に既存のQR(リストバンド等)を割り当てる。QRはスキャナで読み取るか直接入力する
    /// </summary>
    public class ResidentCustomQrDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>入居者ID</summary>
        private readonly Guid _residentId;

        /// <summary>入居者マスタリポジトリ</summary>
        private readonly IResidentMasterRestRepository _repository;

        /// <summary>読み込んだ設定</summary>
        private ResidentMasterCustomQrRestOutDto _setting;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private Label rowNoLabel;
        private Label rowNoValueLabel;
        private Label nameLabel;
        private Label nameValueLabel;
        private Label currentQrLabel;
        private TextBox currentQrTextBox;
        private Label newQrLabel;
        private TextBox newQrTextBox;
        private Label guideLabel;
        private ucCommandButton SaveButton;
        private ucCommandButton DeallocateButton;
        private ucCommandButton CloseButton;

        /// <summary>
        /// カスタムQRを割当または解除したかどうか
        /// </summary>
        public bool IsChanged { get; private set; }

        protected override string ThisName => "入居者カスタムQR設定";

        /// <summary>
        /// 入居者カスタムQR設定画面
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="residentId">入居者ID</param>
        public ResidentCustomQrDialog(Guid facilityId, Guid residentId)
        {
            this.InitializeComponent();

            this._facilityId = facilityId;
            this._residentId = residentId;
            this._repository = new ResidentMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private async void ResidentCustomQrDialog_Load(object sender, EventArgs e)
        {
            // Any exception during initialisation is logged and shown, and the form is closed.
            try
            {
                base.Init();

                try
                {
                    // The progress lock is paired with the finally unlock, so it is released on a
                    // normal finish, on the early return and on an exception.
                    base.VisibleToProgressLock();

                    var rr = await this._repository.CustomQrSettingsLoadAsync(this._facilityId, this._residentId, CancellationToken.None);
                    if (!rr.IsSuccessfulStatusCode)
                    {
                        // An unsuccessful status closes the form before ShowSetting and before the
                        // QR subscription. The finally block still releases the lock.
                        this.Close();
                        return;
                    }
                    this._setting = rr.Result;
                }
                finally
                {
                    base.InvisibleToProgressUnlock();
                }

                // ShowSetting reads _setting, which is assigned only after a successful load, so
                // it must come after the fetch.
                this.ShowSetting();

                // スキャナで読み取ったQRを受け取る
                EventDelegate.ReceiveQrCodeEvent += this.EventDelegate_ReceiveQrCodeEvent;
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                base.Close();
            }
        }

        /// <summary>
        /// 設定を画面に表示する
        /// </summary>
        private void ShowSetting()
        {
            // A null Name or Qr is shown as an empty string rather than failing.
            this.rowNoValueLabel.Text = this._setting.ResidentRow.ToString();
            this.nameValueLabel.Text = this._setting.Name ?? string.Empty;
            this.currentQrTextBox.Text = this._setting.Qr ?? string.Empty;
            this.newQrTextBox.Text = string.Empty;

            // With CanSave true and Qr null, Save is enabled and Deallocate is disabled. With
            // CanSave false, the new QR box is read-only and both buttons are disabled.
            var hasQr = !string.IsNullOrEmpty(this._setting.Qr);
            this.newQrTextBox.ReadOnly = !this._setting.CanSave;
            this.SaveButton.Enabled = this._setting.CanSave;
            this.DeallocateButton.Enabled = this._setting.CanSave && hasQr;
        }

        /// <summary>
        /// QR受信イベント
        /// </summary>
        private void EventDelegate_ReceiveQrCodeEvent(string qr)
        {
            // The event can arrive off the UI thread. Invoke calls this same method again on the
            // UI thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(this.EventDelegate_ReceiveQrCodeEvent), qr);
                return;
            }

            // This covers both a null _setting, when a code arrives before loading finishes, and
            // CanSave false, so such scans are ignored.
            if (this._setting?.CanSave != true)
            {
                return;
            }

            // A scanned value replaces whatever was typed.
            this.newQrTextBox.Text = qr;
        }

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // Surrounding whitespace is removed, so input made only of whitespace is rejected as
            // empty.
            var qr = this.newQrTextBox.Text.Trim();
            if (string.IsNullOrEmpty(qr))
            {
                this.ShowWarningDialog("割り当てるQRを読み取るか入力してください。");
                return;
            }

            try
            {
                base.VisibleToProgressLock();

                var rr = await this._repository.CustomQrSettingsAllocateAsync(this._facilityId, this._residentId,
                    new ResidentMasterCustomQrAllocateRestInDto { Qr = qr }, CancellationToken.None);
                // On an unsuccessful status the dialog stays open for another attempt, and the
                // finally block releases the lock.
                if (!rr.IsSuccessfulStatusCode)
                {
                    return;
                }

                this.IsChanged = true;
                // Setting DialogResult on a modal form closes it. IsChanged is set first, so the
                // caller sees it after ShowDialog returns.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "カスタムQRの割当でエラーが発生しました。");
                base.ShowErrorDialog("カスタムQRの割当でエラーが発生しました。");
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// 解除ボタンクリック
        /// </summary>
        private async void DeallocateButton_Click(object sender, EventArgs e)
        {
            // Declining the confirmation sends no request.
            if (!this.ShowYesNoDialogIsYes("割り当てられているカスタムQRを解除しますか？"))
            {
                return;
            }

            try
            {
                base.VisibleToProgressLock();

                // This sends the registered QR from the initial load, not the text box content.
                // The button is enabled only when that value is non-empty.
                var rr = await this._repository.CustomQrSettingsDeallocateAsync(this._facilityId, this._residentId,
                    new ResidentMasterCustomQrDeallocateRestInDto { Qr = this._setting.Qr }, CancellationToken.None);
                if (!rr.IsSuccessfulStatusCode)
                {
                    return;
                }

                this.IsChanged = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "カスタムQRの解除でエラーが発生しました。");
                base.ShowErrorDialog("カスタムQRの解除でエラーが発生しました。");
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return Cancel, and IsChanged
            // stays false.
            this.Close();
        }

        /// <summary>
        /// 画面を閉じる時にQR受信を止める
        /// </summary>
        private void ResidentCustomQrDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs for every way the form closes, including the Close after a failed load, so
            // a closed form stops receiving scanned codes.
            EventDelegate.ReceiveQrCodeEvent -= this.EventDelegate_ReceiveQrCodeEvent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load and FormClosing handlers that start and stop QR reception are wired here, along
        /// with the button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.rowNoLabel = new Label();
            this.rowNoValueLabel = new Label();
            this.nameLabel = new Label();
            this.nameValueLabel = new Label();
            this.currentQrLabel = new Label();
            this.currentQrTextBox = new TextBox();
            this.newQrLabel = new Label();
            this.newQrTextBox = new TextBox();
            this.guideLabel = new Label();
            this.SaveButton = new ucCommandButton();
            this.DeallocateButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = Color.FromArgb(128, 128, 255);
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Font = new Font("ＭＳ ゴシック", 15.75F);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(10, 0, 0, 0);
            this.titleLabel.Size = new Size(520, 40);
            this.titleLabel.Text = "入居者カスタムQR設定";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rowNoLabel
            // 
            this.rowNoLabel.AutoSize = true;
            this.rowNoLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.rowNoLabel.Location = new Point(12, 60);
            this.rowNoLabel.Name = "rowNoLabel";
            this.rowNoLabel.Text = "管理番号";
            // 
            // rowNoValueLabel
            // 
            this.rowNoValueLabel.AutoSize = true;
            this.rowNoValueLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.rowNoValueLabel.Location = new Point(130, 60);
            this.rowNoValueLabel.Name = "rowNoValueLabel";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.nameLabel.Location = new Point(12, 90);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "氏名";
            // 
            // nameValueLabel
            // 
            this.nameValueLabel.AutoSize = true;
            this.nameValueLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.nameValueLabel.Location = new Point(130, 90);
            this.nameValueLabel.Name = "nameValueLabel";
            // 
            // currentQrLabel
            // 
            this.currentQrLabel.AutoSize = true;
            this.currentQrLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.currentQrLabel.Location = new Point(12, 122);
            this.currentQrLabel.Name = "currentQrLabel";
            this.currentQrLabel.Text = "登録済QR";
            // 
            // currentQrTextBox
            // 
            this.currentQrTextBox.Font = new Font("MS UI Gothic", 11.25F);
            this.currentQrTextBox.Location = new Point(130, 118);
            this.currentQrTextBox.Name = "currentQrTextBox";
            this.currentQrTextBox.ReadOnly = true;
            this.currentQrTextBox.Size = new Size(376, 22);
            this.currentQrTextBox.TabStop = false;
            // 
            // newQrLabel
            // 
            this.newQrLabel.AutoSize = true;
            this.newQrLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.newQrLabel.Location = new Point(12, 154);
            this.newQrLabel.Name = "newQrLabel";
            this.newQrLabel.Text = "割り当てるQR";
            // 
            // newQrTextBox
            // 
            this.newQrTextBox.Font = new Font("MS UI Gothic", 11.25F);
            this.newQrTextBox.Location = new Point(130, 150);
            this.newQrTextBox.Name = "newQrTextBox";
            this.newQrTextBox.Size = new Size(376, 22);
            this.newQrTextBox.TabIndex = 0;
            // 
            // guideLabel
            // 
            this.guideLabel.AutoSize = true;
            this.guideLabel.Font = new Font("MS UI Gothic", 9F);
            this.guideLabel.Location = new Point(130, 178);
            this.guideLabel.Name = "guideLabel";
            this.guideLabel.Text = "QRをスキャナで読み取るか、直接入力してください。";
            // 
            // SaveButton
            // 
            this.SaveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.SaveButton.CustomIcon = ucCommandButton.IconType.Update;
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = FlatStyle.Flat;
            this.SaveButton.Font = new Font("メイリオ", 12F);
            this.SaveButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.SaveButton.Location = new Point(134, 208);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(120, 42);
            this.SaveButton.TabIndex = 1;
            this.SaveButton.Text = "登録";
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // DeallocateButton
            // 
            this.DeallocateButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Red;
            this.DeallocateButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.DeallocateButton.CustomIcon = ucCommandButton.IconType.None;
            this.DeallocateButton.FlatAppearance.BorderSize = 0;
            this.DeallocateButton.FlatStyle = FlatStyle.Flat;
            this.DeallocateButton.Font = new Font("メイリオ", 12F);
            this.DeallocateButton.Location = new Point(260, 208);
            this.DeallocateButton.Name = "DeallocateButton";
            this.DeallocateButton.Size = new Size(120, 42);
            this.DeallocateButton.TabIndex = 2;
            this.DeallocateButton.Text = "解除";
            this.DeallocateButton.Click += new EventHandler(this.DeallocateButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.CloseButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.Close;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = FlatStyle.Flat;
            this.CloseButton.Font = new Font("メイリオ", 12F);
            this.CloseButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CloseButton.Location = new Point(386, 208);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // ResidentCustomQrDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(520, 262);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.rowNoLabel);
            this.Controls.Add(this.rowNoValueLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameValueLabel);
            this.Controls.Add(this.currentQrLabel);
            this.Controls.Add(this.currentQrTextBox);
            this.Controls.Add(this.newQrLabel);
            this.Controls.Add(this.newQrTextBox);
            this.Controls.Add(this.guideLabel);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.DeallocateButton);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResidentCustomQrDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "入居者カスタムQR設定画面";
            this.Load += new EventHandler(this.ResidentCustomQrDialog_Load);
            this.FormClosing += new FormClosingEventHandler(this.ResidentCustomQrDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
