/*
 * A dialog that renames one device of a facility. It opens with the current name. Save trims the
 * input, refuses an empty or unchanged name, and sends it under a progress lock. On success it
 * sets IsChanged and DialogResult to OK. A failed status or an exception leaves the dialog open,
 * so the user can retry or close it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Management.Controls.SubViews
{
    /// <summary>
    /// 配置モバイル(端末)名称編集ダイアログ
    /// </summary>
    public class MobileFacilityDeviceEditDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>端末ID</summary>
        private readonly Guid _deviceId;

        /// <summary>変更前の端末名称</summary>
        private readonly string _initialName;

        /// <summary>BFFリポジトリ</summary>
        private readonly IManagementRepository _repository;

        /// <summary>端末名称が保存されたか</summary>
        public bool IsChanged { get; private set; }

        /// <summary>コンストラクタ</summary>
        public MobileFacilityDeviceEditDialog(Guid facilityId, Guid deviceId, string name)
        {
            InitializeComponent();

            _facilityId = facilityId;
            _deviceId = deviceId;
            // A null name becomes empty, so the comparison in SaveButton_Click never sees null.
            _initialName = name ?? string.Empty;

            _repository = new ManagementRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>ウィンドウLoadイベント</summary>
        private void MobileFacilityDeviceEditDialog_Load(object sender, EventArgs e)
        {
            // The base setup runs before the name is put in the box.
            base.Init();

            nameTextBox.Text = _initialName;
        }

        /// <summary>保存クリック</summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // Only the input is trimmed. An initial name of "A " with untouched input trims to
            // "A", which differs and is sent.
            string inputName = nameTextBox.Text.Trim();
            if (string.IsNullOrEmpty(inputName))
            { ShowWarningDialog("端末名称が入力されていません。"); return; }
            // The comparison is ordinal and case-sensitive, so changing "tab1" to "Tab1" counts as
            // a change.
            if (string.Equals(_initialName, inputName))
            { ShowWarningDialog("名称が変更されていません。"); return; }

            try
            {
                // The unlock in finally releases this lock on every path: success, the early
                // return below, and exceptions.
                VisibleToProgressLock();

                var result = await _repository.NextMobileFacilityDeviceNameSaveAsync(
                    _facilityId,
                    _deviceId,
                    new MobileFacilityDeviceNameSaveRestInDto { Name = inputName },
                    CancellationToken.None);
                // A failed status leaves the dialog open; the message is shown by the status-code behavior.
                if (!result.IsSuccessfulStatusCode)
                { return; }

                IsChanged = true;
                // Setting DialogResult closes the dialog when it was opened with ShowDialog. The
                // caller reads IsChanged to decide whether to refresh.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The exception is logged with this message and the same message is shown.
                // IsChanged stays as it was.
                string message = "端末名称の保存でエラーが発生しました。";
                LogError(ex, System.Reflection.MethodBase.GetCurrentMethod(), message);
                ShowErrorDialog(message);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>閉じるクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing without a successful save leaves IsChanged false.
            this.Close();
        }

        #region デザイナ

        private Label nameLabel;
        private TextBox nameTextBox;
        private ucCommandButton SaveButton;
        private ucCommandButton CloseButton;

        /// <summary>
        /// The two buttons are anchored bottom-right and the border is fixed, so the layout stays
        /// as placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.SaveButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.SuspendLayout();

            // nameLabel
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nameLabel.Location = new System.Drawing.Point(11, 28);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "端末名称";

            // nameTextBox
            this.nameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 16F);
            this.nameTextBox.Location = new System.Drawing.Point(107, 22);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(336, 29);
            this.nameTextBox.TabIndex = 1;

            // SaveButton
            this.SaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.SaveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.SaveButton.Location = new System.Drawing.Point(197, 94);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += this.SaveButton_Click;

            // CloseButton
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.CloseButton.Location = new System.Drawing.Point(323, 94);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += this.CloseButton_Click;

            // MobileFacilityDeviceEditDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.ClientSize = new System.Drawing.Size(465, 148);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.nameLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MobileFacilityDeviceEditDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "端末名称編集画面";
            this.Load += this.MobileFacilityDeviceEditDialog_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
