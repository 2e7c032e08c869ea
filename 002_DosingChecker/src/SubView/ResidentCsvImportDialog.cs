using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 入居者CSVインポート画面
    /// </summary>
    public class ResidentCsvImportDialog : BaseClass
    {
        /// <summary>
        /// 入居者マスタリポジトリ
        /// </summary>
        private readonly IResidentMasterRestRepository _repository;

        /// <summary>
        /// 施設ID
        /// </summary>
        private readonly Guid _facilityId;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private Label csvPathLabel;
        private TextBox csvPathTextBox;
        private ucCommandButton FilePathButton;
        private Label encodingLabel;
        private EncodingComboBox encodingComboBox;
        private CheckBox convertNamePhoneticToWideCheckBox;
        private CheckBox convertRoomToWideCheckBox;
        private CheckBox convertRoomToNarrowCheckBox;
        private ucCommandButton ImportButton;
        private ucCommandButton CancelButton;

        public ResidentCsvImportDialog(Guid facilityId)
            : base()
        {
            this.InitializeComponent();

            this._repository = new ResidentMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            this._facilityId = facilityId;
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private void ResidentCsvImportDialog_Load(object sender, EventArgs e)
        {
            try
            {
                //初期化
                base.Init();
                //CSV文字コード設定
                this.InitializeEncodingComboBox(this.encodingComboBox);
                this.encodingComboBox.SelectedIndex = EncodingComboBox.ShiftJisIndex;
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                base.Close();
            }
        }

        /// <summary>
        /// CSVファイルの参照ボタンクリックイベント
        /// </summary>
        private void FilePathButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var openFileDialog = FileDialogHelper.CreateOpenFileDialog())
                {
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.csvPathTextBox.Text = openFileDialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "CSVファイル選択処理時に異常が発生しました。");
            }
        }

        /// <summary>
        /// CSV取込ボタンクリックイベント
        /// </summary>
        private async void ImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                base.VisibleToProgressLock();

                if (await this.ImportInternalAsync(this.csvPathTextBox.Text))
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "CSVインポート処理でエラーが発生しました。");
                base.ShowErrorDialog("CSVインポート処理でエラーが発生しました。");
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// CSVインポート内部処理。取込を行った(サーバへ送った)場合はtrue
        /// </summary>
        private async Task<bool> ImportInternalAsync(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                this.ShowWarningDialog("選択されたファイルが存在しません。");
                return false;
            }

            // 居所の全角変換と半角変換は同時に指定できない
            if (this.convertRoomToWideCheckBox.Checked && this.convertRoomToNarrowCheckBox.Checked)
            {
                this.ShowWarningDialog("居室の全角変換と半角変換は同時に指定できません。");
                return false;
            }

            var csvText = File.ReadAllText(filePath, this.encodingComboBox.CurrentEncoding);

            var dtoIn = new ResidentMasterCsvImportRestInDto
            {
                LineRawString = csvText,
                ConvertNamePhoneticToWideString = this.convertNamePhoneticToWideCheckBox.Checked,
                ConvertRoomToWideString = this.convertRoomToWideCheckBox.Checked,
                ConvertRoomToNarrowString = this.convertRoomToNarrowCheckBox.Checked,
            };

            // 入居者マスタの取込
            var result = await this._repository.ResidentMastersCsvImportAsync(this._facilityId, dtoIn, CancellationToken.None);

            // HTTPエラーはリポジトリの通知で表示済み
            if (!result.IsSuccessfulStatusCode)
            {
                return true;
            }

            if (!result.Result.IsSuccess)
            {
                this.ShowErrorDialog(string.Join(Environment.NewLine, result.Result.Messages ?? Array.Empty<string>()));
                return true;
            }

            this.ShowInfoDialog("CSVインポート処理が完了しました。");

            return true;
        }

        #region 静的メソッド

        /// <summary>
        /// 入居者CSVインポート画面を表示します。取込を行った場合はtrue
        /// </summary>
        public static bool Execute(IWin32Window w, ShortFacility facility)
        {
            using (var form = new ResidentCsvImportDialog(facility.FacilityId))
            {
                return form.ShowDialog(w) == DialogResult.OK;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.csvPathLabel = new Label();
            this.csvPathTextBox = new TextBox();
            this.FilePathButton = new ucCommandButton();
            this.encodingLabel = new Label();
            this.encodingComboBox = new EncodingComboBox();
            this.convertNamePhoneticToWideCheckBox = new CheckBox();
            this.convertRoomToWideCheckBox = new CheckBox();
            this.convertRoomToNarrowCheckBox = new CheckBox();
            this.ImportButton = new ucCommandButton();
            this.CancelButton = new ucCommandButton();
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
            this.titleLabel.Size = new Size(560, 40);
            this.titleLabel.Text = "入居者CSVインポート";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // csvPathLabel
            // 
            this.csvPathLabel.AutoSize = true;
            this.csvPathLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.csvPathLabel.Location = new Point(12, 62);
            this.csvPathLabel.Name = "csvPathLabel";
            this.csvPathLabel.Text = "CSVファイル";
            // 
            // csvPathTextBox
            // 
            this.csvPathTextBox.Font = new Font("MS UI Gothic", 11.25F);
            this.csvPathTextBox.Location = new Point(110, 58);
            this.csvPathTextBox.Name = "csvPathTextBox";
            this.csvPathTextBox.Size = new Size(338, 22);
            this.csvPathTextBox.TabIndex = 0;
            // 
            // FilePathButton
            // 
            this.FilePathButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.FilePathButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.FilePathButton.CustomIcon = ucCommandButton.IconType.Search;
            this.FilePathButton.FlatAppearance.BorderSize = 0;
            this.FilePathButton.FlatStyle = FlatStyle.Flat;
            this.FilePathButton.Font = new Font("メイリオ", 11.25F);
            this.FilePathButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.FilePathButton.Location = new Point(454, 50);
            this.FilePathButton.Name = "FilePathButton";
            this.FilePathButton.Size = new Size(94, 38);
            this.FilePathButton.TabIndex = 1;
            this.FilePathButton.Text = "参照";
            this.FilePathButton.Click += new EventHandler(this.FilePathButton_Click);
            // 
            // encodingLabel
            // 
            this.encodingLabel.AutoSize = true;
            this.encodingLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.encodingLabel.Location = new Point(12, 102);
            this.encodingLabel.Name = "encodingLabel";
            this.encodingLabel.Text = "文字コード";
            // 
            // encodingComboBox
            // 
            this.encodingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.encodingComboBox.Font = new Font("MS UI Gothic", 11.25F);
            this.encodingComboBox.Location = new Point(110, 98);
            this.encodingComboBox.Name = "encodingComboBox";
            this.encodingComboBox.Size = new Size(140, 23);
            this.encodingComboBox.TabIndex = 2;
            // 
            // convertNamePhoneticToWideCheckBox
            // 
            this.convertNamePhoneticToWideCheckBox.AutoSize = true;
            this.convertNamePhoneticToWideCheckBox.Font = new Font("MS UI Gothic", 11.25F);
            this.convertNamePhoneticToWideCheckBox.Location = new Point(110, 136);
            this.convertNamePhoneticToWideCheckBox.Name = "convertNamePhoneticToWideCheckBox";
            this.convertNamePhoneticToWideCheckBox.TabIndex = 3;
            this.convertNamePhoneticToWideCheckBox.Text = "フリガナを全角に変換する";
            // 
            // convertRoomToWideCheckBox
            // 
            this.convertRoomToWideCheckBox.AutoSize = true;
            this.convertRoomToWideCheckBox.Font = new Font("MS UI Gothic", 11.25F);
            this.convertRoomToWideCheckBox.Location = new Point(110, 162);
            this.convertRoomToWideCheckBox.Name = "convertRoomToWideCheckBox";
            this.convertRoomToWideCheckBox.TabIndex = 4;
            this.convertRoomToWideCheckBox.Text = "居室を全角に変換する";
            // 
            // convertRoomToNarrowCheckBox
            // 
            this.convertRoomToNarrowCheckBox.AutoSize = true;
            this.convertRoomToNarrowCheckBox.Font = new Font("MS UI Gothic", 11.25F);
            this.convertRoomToNarrowCheckBox.Location = new Point(110, 188);
            this.convertRoomToNarrowCheckBox.Name = "convertRoomToNarrowCheckBox";
            this.convertRoomToNarrowCheckBox.TabIndex = 5;
            this.convertRoomToNarrowCheckBox.Text = "居室を半角に変換する";
            // 
            // ImportButton
            // 
            this.ImportButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.ImportButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.ImportButton.CustomIcon = ucCommandButton.IconType.Input;
            this.ImportButton.FlatAppearance.BorderSize = 0;
            this.ImportButton.FlatStyle = FlatStyle.Flat;
            this.ImportButton.Font = new Font("メイリオ", 11.25F);
            this.ImportButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.ImportButton.Location = new Point(302, 226);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new Size(120, 42);
            this.ImportButton.TabIndex = 6;
            this.ImportButton.Text = "取込";
            this.ImportButton.Click += new EventHandler(this.ImportButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.CancelButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton.CustomIcon = ucCommandButton.IconType.Close;
            this.CancelButton.FlatAppearance.BorderSize = 0;
            this.CancelButton.FlatStyle = FlatStyle.Flat;
            this.CancelButton.Font = new Font("メイリオ", 11.25F);
            this.CancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CancelButton.Location = new Point(428, 226);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(120, 42);
            this.CancelButton.TabIndex = 7;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // ResidentCsvImportDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(560, 280);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.csvPathLabel);
            this.Controls.Add(this.csvPathTextBox);
            this.Controls.Add(this.FilePathButton);
            this.Controls.Add(this.encodingLabel);
            this.Controls.Add(this.encodingComboBox);
            this.Controls.Add(this.convertNamePhoneticToWideCheckBox);
            this.Controls.Add(this.convertRoomToWideCheckBox);
            this.Controls.Add(this.convertRoomToNarrowCheckBox);
            this.Controls.Add(this.ImportButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResidentCsvImportDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "入居者CSVインポート画面";
            this.Load += new EventHandler(this.ResidentCsvImportDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
