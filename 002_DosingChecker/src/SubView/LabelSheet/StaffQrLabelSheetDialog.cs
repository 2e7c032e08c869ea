namespace DosingChecker.SubView.LabelSheet
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Common;
    using DosingChecker.Config;
    using DosingChecker.SubView.LabelSheet.Controls;
    using WebService.Rest.Dto;
    using WebService.Rest.Repository;

    /// <summary>
    /// 職員QRラベルシート印刷画面
    /// 選択したラベル用紙・印刷開始位置・余白でQRラベルシートのPDFをサーバで作成し表示する
    /// </summary>
    public class StaffQrLabelSheetDialog : QrLabelSheetBaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>印刷する職員の管理番号</summary>
        private readonly long[] _staffRowNoes;

        /// <summary>職員マスタリポジトリ</summary>
        private readonly IStaffMasterRestRepository _repository;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private GroupBox sheetGroupBox;
        private RadioButton type1RadioButton;
        private RadioButton type2RadioButton;
        private Label sheetModelLabel;
        private PictureBox samplePictureBox;
        private GroupBox positionGroupBox;
        private Panel positionPanel;
        private GroupBox settingGroupBox;
        private Label countLabel;
        private ComboBox countComboBox;
        private Label leftMarginLabel;
        private NumericUpDown leftMarginUpDown;
        private Label topMarginLabel;
        private NumericUpDown topMarginUpDown;
        private ucCommandButton PrintButton;
        private ucCommandButton CancelButton;

        protected override string ThisName => "職員QRラベルシート印刷";

        /// <summary>
        /// 職員QRラベルシート印刷画面
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="staffRowNoes">印刷する職員の管理番号</param>
        public StaffQrLabelSheetDialog(Guid facilityId, long[] staffRowNoes)
        {
            this.InitializeComponent();

            this._facilityId = facilityId;
            this._staffRowNoes = staffRowNoes ?? Array.Empty<long>();
            this._repository = new StaffMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private void StaffQrLabelSheetDialog_Load(object sender, EventArgs e)
        {
            try
            {
                this.Initialize(() => this.SetInputEnabled(false), () => this.SetInputEnabled(true)
                    , this.leftMarginUpDown, this.topMarginUpDown
                    , this.countComboBox, this.positionPanel
                    , this.sheetModelLabel, this.samplePictureBox);

                this._positionControls = new Dictionary<LabelSheetType, LabelSheetPositionControl>
                {
                    { LabelSheetType.Type1, new LabelSheetPositionControl(12, 8, 6) },
                    { LabelSheetType.Type2, new LabelSheetPositionControl(7, 20, 5) },
                };
                this._radioButtons = new Dictionary<LabelSheetType, RadioButton>
                {
                    { LabelSheetType.Type1, this.type1RadioButton },
                    { LabelSheetType.Type2, this.type2RadioButton },
                };
                this._radioButtonToSheetTypes = new Dictionary<RadioButton, LabelSheetType>
                {
                    { this.type1RadioButton, LabelSheetType.Type1 },
                    { this.type2RadioButton, LabelSheetType.Type2 },
                };
                this._saveMarinParameters = new Dictionary<LabelSheetType, Action<int, int>>
                {
                    { LabelSheetType.Type1, (left, top) => { this.param.param.StaffQRLabelSheetAdjustLeftMarginMM = left; this.param.param.StaffQRLabelSheetAdjustTopMarginMM = top; } },
                    { LabelSheetType.Type2, (left, top) => { this.param.param.StaffQRLabelSheetType2AdjustLeftMarginMM = left; this.param.param.StaffQRLabelSheetType2AdjustTopMarginMM = top; } },
                };
                this._setMarginOffsets = new Dictionary<LabelSheetType, Func<(int leftMargin, int topMargin)>>
                {
                    { LabelSheetType.Type1, () => ((int)this.param.param.StaffQRLabelSheetAdjustLeftMarginMM, (int)this.param.param.StaffQRLabelSheetAdjustTopMarginMM) },
                    { LabelSheetType.Type2, () => ((int)this.param.param.StaffQRLabelSheetType2AdjustLeftMarginMM, (int)this.param.param.StaffQRLabelSheetType2AdjustTopMarginMM) },
                };
                this._labelSheetModel = new Dictionary<LabelSheetType, string>
                {
                    { LabelSheetType.Type1, Type3030ModelDescription },
                    { LabelSheetType.Type2, Type3512ModelDescription },
                };
                this._sampleImages = new Dictionary<LabelSheetType, Bitmap>
                {
                    { LabelSheetType.Type1, CreateSampleImage("30mm × 30mm") },
                    { LabelSheetType.Type2, CreateSampleImage("35mm × 12mm") },
                };

                // 前回選んだラベル用紙を選択(CheckedChangedで画面を切り替える)
                var sheetType = (LabelSheetType)this.param.param.StaffQRLabelSheetType;
                this._radioButtons[this._radioButtons.ContainsKey(sheetType) ? sheetType : LabelSheetType.Type1].Checked = true;
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                base.Close();
            }
        }

        /// <summary>
        /// ラベル用紙の選択変更
        /// </summary>
        private void SheetTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Load前(辞書の作成前)の変更は無視する
            if (this._radioButtonToSheetTypes == null)
            {
                return;
            }
            this.CheckChangedType((RadioButton)sender);
        }

        /// <summary>
        /// 印刷ボタンクリックイベント
        /// </summary>
        private async void PrintButton_Click(object sender, EventArgs e)
        {
            try
            {
                var (result, model) = this.GetStateAndCheck();
                if (!result)
                {
                    return;
                }

                // 選んだラベル用紙と余白を保存
                this.param.param.StaffQRLabelSheetType = (int)model.SheetType;
                this.SaveParameter(model.SheetType);

                string pdfBase64;
                try
                {
                    this.VisibleToProgressLock();

                    var rr = await this._repository.CreateStaffQrLabelSheetAsync(this._facilityId, new StaffQrLabelSheetCreateRequestDto
                    {
                        LabelSheetType = (int)model.SheetType,
                        Count = model.Unit,
                        StartIndexFromOne = model.SelectPosition,
                        LeftMarginOffsetMm = model.LeftMarginOffset,
                        TopMarginOffsetMm = model.TopMarginOffset,
                        StaffRowNoes = this._staffRowNoes,
                    }, CancellationToken.None);
                    if (!rr.IsSuccessfulStatusCode)
                    {
                        return;
                    }
                    if (!rr.Result.IsSuccess)
                    {
                        this.ShowWarningDialog(rr.Result.Message);
                        return;
                    }
                    pdfBase64 = rr.Result.PdfBase64;
                }
                finally
                {
                    this.InvisibleToProgressUnlock();
                }

                // 印刷時の注意を表示してからPDFを開く(閉じるまで待つ)
                this.ShowCaution();
                CreatePdfHelper.Create(pdfBase64);

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "QRラベルシートの作成でエラーが発生しました。");
                base.ShowErrorDialog("QRラベルシートの作成でエラーが発生しました。");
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
        /// 処理中の入力可否を切り替える
        /// </summary>
        private void SetInputEnabled(bool enabled)
        {
            this.sheetGroupBox.Enabled = enabled;
            this.positionGroupBox.Enabled = enabled;
            this.settingGroupBox.Enabled = enabled;
            this.PrintButton.Enabled = enabled;
            this.CancelButton.Enabled = enabled;
        }

        /// <summary>
        /// ラベル用紙の見本画像(寸法の表示)を作成する
        /// </summary>
        private static Bitmap CreateSampleImage(string text)
        {
            var bmp = new Bitmap(260, 120);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font("MS UI Gothic", 14F))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, bmp.Width - 1, bmp.Height - 1);
                g.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, bmp.Width, bmp.Height),
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
            return bmp;
        }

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
            this.sheetGroupBox = new GroupBox();
            this.type1RadioButton = new RadioButton();
            this.type2RadioButton = new RadioButton();
            this.sheetModelLabel = new Label();
            this.samplePictureBox = new PictureBox();
            this.positionGroupBox = new GroupBox();
            this.positionPanel = new Panel();
            this.settingGroupBox = new GroupBox();
            this.countLabel = new Label();
            this.countComboBox = new ComboBox();
            this.leftMarginLabel = new Label();
            this.leftMarginUpDown = new NumericUpDown();
            this.topMarginLabel = new Label();
            this.topMarginUpDown = new NumericUpDown();
            this.PrintButton = new ucCommandButton();
            this.CancelButton = new ucCommandButton();
            this.sheetGroupBox.SuspendLayout();
            this.positionGroupBox.SuspendLayout();
            this.settingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.samplePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).BeginInit();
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
            this.titleLabel.Size = new Size(596, 40);
            this.titleLabel.Text = "職員QRラベルシート印刷";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sheetGroupBox
            // 
            this.sheetGroupBox.Controls.Add(this.type1RadioButton);
            this.sheetGroupBox.Controls.Add(this.type2RadioButton);
            this.sheetGroupBox.Controls.Add(this.sheetModelLabel);
            this.sheetGroupBox.Controls.Add(this.samplePictureBox);
            this.sheetGroupBox.Font = new Font("MS UI Gothic", 11.25F);
            this.sheetGroupBox.Location = new Point(12, 52);
            this.sheetGroupBox.Name = "sheetGroupBox";
            this.sheetGroupBox.Size = new Size(300, 300);
            this.sheetGroupBox.Text = "ラベル用紙";
            // 
            // type1RadioButton
            // 
            this.type1RadioButton.AutoSize = true;
            this.type1RadioButton.Location = new Point(16, 26);
            this.type1RadioButton.Name = "type1RadioButton";
            this.type1RadioButton.Text = "30mm × 30mm";
            this.type1RadioButton.CheckedChanged += new EventHandler(this.SheetTypeRadioButton_CheckedChanged);
            // 
            // type2RadioButton
            // 
            this.type2RadioButton.AutoSize = true;
            this.type2RadioButton.Location = new Point(16, 54);
            this.type2RadioButton.Name = "type2RadioButton";
            this.type2RadioButton.Text = "35mm × 12mm";
            this.type2RadioButton.CheckedChanged += new EventHandler(this.SheetTypeRadioButton_CheckedChanged);
            // 
            // sheetModelLabel
            // 
            this.sheetModelLabel.Font = new Font("MS UI Gothic", 9F);
            this.sheetModelLabel.Location = new Point(16, 90);
            this.sheetModelLabel.Name = "sheetModelLabel";
            this.sheetModelLabel.Size = new Size(270, 40);
            // 
            // samplePictureBox
            // 
            this.samplePictureBox.Location = new Point(16, 140);
            this.samplePictureBox.Name = "samplePictureBox";
            this.samplePictureBox.Size = new Size(268, 148);
            this.samplePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // positionGroupBox
            // 
            this.positionGroupBox.Controls.Add(this.positionPanel);
            this.positionGroupBox.Font = new Font("MS UI Gothic", 11.25F);
            this.positionGroupBox.Location = new Point(324, 52);
            this.positionGroupBox.Name = "positionGroupBox";
            this.positionGroupBox.Size = new Size(260, 420);
            this.positionGroupBox.Text = "印刷開始位置";
            // 
            // positionPanel
            // 
            this.positionPanel.Dock = DockStyle.Fill;
            this.positionPanel.Name = "positionPanel";
            // 
            // settingGroupBox
            // 
            this.settingGroupBox.Controls.Add(this.countLabel);
            this.settingGroupBox.Controls.Add(this.countComboBox);
            this.settingGroupBox.Controls.Add(this.leftMarginLabel);
            this.settingGroupBox.Controls.Add(this.leftMarginUpDown);
            this.settingGroupBox.Controls.Add(this.topMarginLabel);
            this.settingGroupBox.Controls.Add(this.topMarginUpDown);
            this.settingGroupBox.Font = new Font("MS UI Gothic", 11.25F);
            this.settingGroupBox.Location = new Point(12, 360);
            this.settingGroupBox.Name = "settingGroupBox";
            this.settingGroupBox.Size = new Size(300, 112);
            this.settingGroupBox.Text = "印刷設定";
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.Location = new Point(16, 28);
            this.countLabel.Name = "countLabel";
            this.countLabel.Text = "枚数";
            // 
            // countComboBox
            // 
            this.countComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.countComboBox.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.countComboBox.Location = new Point(140, 24);
            this.countComboBox.Name = "countComboBox";
            this.countComboBox.Size = new Size(80, 23);
            // 
            // leftMarginLabel
            // 
            this.leftMarginLabel.AutoSize = true;
            this.leftMarginLabel.Location = new Point(16, 56);
            this.leftMarginLabel.Name = "leftMarginLabel";
            this.leftMarginLabel.Text = "左余白補正(mm)";
            // 
            // leftMarginUpDown
            // 
            this.leftMarginUpDown.Location = new Point(140, 52);
            this.leftMarginUpDown.Maximum = 20;
            this.leftMarginUpDown.Minimum = -20;
            this.leftMarginUpDown.Name = "leftMarginUpDown";
            this.leftMarginUpDown.Size = new Size(80, 22);
            // 
            // topMarginLabel
            // 
            this.topMarginLabel.AutoSize = true;
            this.topMarginLabel.Location = new Point(16, 84);
            this.topMarginLabel.Name = "topMarginLabel";
            this.topMarginLabel.Text = "上余白補正(mm)";
            // 
            // topMarginUpDown
            // 
            this.topMarginUpDown.Location = new Point(140, 80);
            this.topMarginUpDown.Maximum = 20;
            this.topMarginUpDown.Minimum = -20;
            this.topMarginUpDown.Name = "topMarginUpDown";
            this.topMarginUpDown.Size = new Size(80, 22);
            // 
            // PrintButton
            // 
            this.PrintButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.PrintButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.PrintButton.CustomIcon = ucCommandButton.IconType.Output;
            this.PrintButton.FlatAppearance.BorderSize = 0;
            this.PrintButton.FlatStyle = FlatStyle.Flat;
            this.PrintButton.Font = new Font("メイリオ", 12F);
            this.PrintButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.PrintButton.Location = new Point(338, 484);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new Size(120, 42);
            this.PrintButton.TabIndex = 0;
            this.PrintButton.Text = "印刷";
            this.PrintButton.Click += new EventHandler(this.PrintButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.CancelButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton.CustomIcon = ucCommandButton.IconType.Close;
            this.CancelButton.FlatAppearance.BorderSize = 0;
            this.CancelButton.FlatStyle = FlatStyle.Flat;
            this.CancelButton.Font = new Font("メイリオ", 12F);
            this.CancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CancelButton.Location = new Point(464, 484);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(120, 42);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // StaffQrLabelSheetDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(596, 538);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.sheetGroupBox);
            this.Controls.Add(this.positionGroupBox);
            this.Controls.Add(this.settingGroupBox);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StaffQrLabelSheetDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "職員QRラベルシート印刷画面";
            this.Load += new EventHandler(this.StaffQrLabelSheetDialog_Load);
            this.sheetGroupBox.ResumeLayout(false);
            this.sheetGroupBox.PerformLayout();
            this.positionGroupBox.ResumeLayout(false);
            this.settingGroupBox.ResumeLayout(false);
            this.settingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.samplePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
