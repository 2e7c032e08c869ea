/*
 * Shared dialog for printing QR label sheets. The user picks a sheet type, a start position, a
 * count and left/top margin corrections, and the derived class turns these into a PDF on the
 * server. The constructor asks the derived class for its sheet types and builds one radio button
 * per type. Load builds the per-type lookups and checks the last used type. Print validates the
 * input, saves the type and margins, awaits CreateSheetPdfAsync under the progress lock, calls
 * ShowCaution and then hands the PDF to CreatePdfHelper.
 */
namespace DosingChecker.SubView.LabelSheet
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Common;
    using DosingChecker.Config;
    using DosingChecker.SubView.LabelSheet.Controls;

    /// <summary>
    /// QRラベルシート印刷画面の共通クラス
    /// 選択したラベル用紙・印刷開始位置・余白でQRラベルシートのPDFをサーバで作成し表示する
    /// 派生クラスは画面名(<see cref="QrLabelSheetBaseClass"/>のThisName)・選べるラベル用紙と余白の保存/取得・PDFの作成だけを実装する
    /// </summary>
    public abstract class QrLabelSheetDialogBase : QrLabelSheetBaseClass
    {
        /// <summary>
        /// ラベル用紙ごとの画面表示(ラジオボタンの表示と位置・印刷位置のコントローラ・型式の説明)
        /// </summary>
        private static readonly IReadOnlyDictionary<LabelSheetType, SheetTypeLayout> SheetTypeLayouts = new Dictionary<LabelSheetType, SheetTypeLayout>
        {
            { LabelSheetType.Type1, new SheetTypeLayout("30mm × 30mm", new Point(16, 26), 12, 8, 6, Type3030ModelDescription) },
            { LabelSheetType.Type2, new SheetTypeLayout("35mm × 12mm", new Point(16, 54), 7, 20, 5, Type3512ModelDescription) },
            { LabelSheetType.Type3, new SheetTypeLayout("56mm × 30mm", new Point(170, 26), 12, 9, 3, Type5630ModelDescription) },
            { LabelSheetType.Type4, new SheetTypeLayout("60mm × 20mm", new Point(170, 54), 10, 12, 3, Type6020ModelDescription) },
        };

        /// <summary>この画面で選べるラベル用紙(表示順)</summary>
        private readonly SheetTypeSetting[] _sheetTypeSettings;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private GroupBox sheetGroupBox;
        /// <summary>
        /// Holds radio buttons only for the types this dialog offers, filled in InitializeComponent
        /// in settings order.
        /// </summary>
        private Dictionary<LabelSheetType, RadioButton> sheetTypeRadioButtons;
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

        /// <summary>
        /// QRラベルシート印刷画面
        /// タイトルと画面名にはThisNameを表示する
        /// </summary>
        protected QrLabelSheetDialogBase()
        {
            // This must come before InitializeComponent, which loops over the settings to create
            // the radio buttons. It is a virtual call from the constructor, so the derived
            // override runs before the derived constructor body and must not depend on it.
            // ThisName is likewise read during InitializeComponent.
            this._sheetTypeSettings = this.CreateSheetTypeSettings().ToArray();

            this.InitializeComponent();
        }

        /// <summary>
        /// 前回選んだラベル用紙(パラメータ)
        /// </summary>
        protected abstract int LastSheetTypeParameter { get; set; }

        /// <summary>
        /// この画面で選べるラベル用紙と、その余白を保存/取得する関数を作成する(表示順)
        /// コンストラクタから呼ばれるため、派生クラスのフィールドは使わないこと
        /// </summary>
        protected abstract IEnumerable<SheetTypeSetting> CreateSheetTypeSettings();

        /// <summary>
        /// QRラベルシートのPDFをサーバで作成する
        /// </summary>
        /// <param name="model">画面の入力内容</param>
        /// <returns>HTTPステータスが成功以外の場合はnull(通知済み)、それ以外はサーバの処理結果</returns>
        protected abstract Task<(bool isSuccess, string message, string pdfBase64)?> CreateSheetPdfAsync(StateModel model);

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private void QrLabelSheetDialogBase_Load(object sender, EventArgs e)
        {
            try
            {
                // Gives the base class the callbacks that disable and re-enable input, together
                // with the controls it works with, before the lookups below are built.
                this.Initialize(() => this.SetInputEnabled(false), () => this.SetInputEnabled(true)
                    , this.leftMarginUpDown, this.topMarginUpDown
                    , this.countComboBox, this.positionPanel
                    , this.sheetModelLabel, this.samplePictureBox);

                // Each lookup covers exactly the offered types. Position controls and model texts
                // come from SheetTypeLayouts, and the margin save/load callbacks come straight
                // from the derived class's settings.
                this._positionControls = this._sheetTypeSettings.ToDictionary(s => s.SheetType, s => SheetTypeLayouts[s.SheetType].CreatePositionControl());
                this._radioButtons = this._sheetTypeSettings.ToDictionary(s => s.SheetType, s => this.sheetTypeRadioButtons[s.SheetType]);
                this._radioButtonToSheetTypes = this._sheetTypeSettings.ToDictionary(s => this.sheetTypeRadioButtons[s.SheetType], s => s.SheetType);
                this._saveMarinParameters = this._sheetTypeSettings.ToDictionary(s => s.SheetType, s => s.SaveMargin);
                this._setMarginOffsets = this._sheetTypeSettings.ToDictionary(s => s.SheetType, s => s.LoadMargin);
                this._labelSheetModel = this._sheetTypeSettings.ToDictionary(s => s.SheetType, s => SheetTypeLayouts[s.SheetType].ModelDescription);
                // Each sample image only shows the type's size text, and is drawn once per type
                // here.
                this._sampleImages = this._sheetTypeSettings.ToDictionary(s => s.SheetType, s => CreateSampleImage(SheetTypeLayouts[s.SheetType].SizeText));

                // 前回選んだラベル用紙を選択(CheckedChangedで画面を切り替える)
                var sheetType = (LabelSheetType)this.LastSheetTypeParameter;
                // A saved type this dialog doesn't offer falls back to Type1. For example, a saved
                // 3 on a dialog offering Type1 and Type2 selects Type1, so Type1 must be among the
                // offered types. Checking the button raises CheckedChanged, which now finds the
                // lookups built.
                this._radioButtons[this._radioButtons.ContainsKey(sheetType) ? sheetType : LabelSheetType.Type1].Checked = true;
            }
            catch (Exception ex)
            {
                // Any load failure is logged, reported with the standard initialisation message,
                // and the dialog closes.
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
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked; both calls are passed to CheckChangedType with their sender.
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
                // Invalid input stops here, before anything is saved or sent.
                if (!result)
                {
                    return;
                }

                // 選んだラベル用紙と余白を保存
                this.LastSheetTypeParameter = (int)model.SheetType;
                // The type and margins are saved before the server call, so they persist even when
                // PDF creation then fails.
                this.SaveParameter(model.SheetType);

                string pdfBase64;
                try
                {
                    // The lock brackets only the server call. The finally also runs on the early
                    // returns below, so a warning is shown while the lock is still held, and the
                    // lock is released before the caution step.
                    this.VisibleToProgressLock();

                    var rr = await this.CreateSheetPdfAsync(model);
                    // Null means the HTTP status was not successful; nothing further is shown
                    // here.
                    if (!rr.HasValue)
                    {
                        return;
                    }
                    // The server answered but reported failure; its message is shown as a warning
                    // and the dialog stays open.
                    if (!rr.Value.isSuccess)
                    {
                        this.ShowWarningDialog(rr.Value.message);
                        return;
                    }
                    pdfBase64 = rr.Value.pdfBase64;
                }
                finally
                {
                    this.InvisibleToProgressUnlock();
                }

                // 印刷時の注意を表示してからPDFを開く(閉じるまで待つ)
                this.ShowCaution();
                // The Base64 string is passed on exactly as the server returned it.
                CreatePdfHelper.Create(pdfBase64);

                // DialogResult is set only after the PDF step. Any exception up to here, from the
                // server call or from opening the PDF, is caught below, logged, reported with one
                // fixed message, and leaves the dialog open.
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
            // Setting DialogResult on a modal dialog closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 処理中の入力可否を切り替える
        /// </summary>
        private void SetInputEnabled(bool enabled)
        {
            // Disabling a group box also disables its child controls, so the radio buttons, the
            // position panel, the count and the margin inputs are locked along with it.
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
            // The 260×120 bitmap gets a white background, a gray one-pixel frame kept inside the
            // bitmap by the −1 on width and height, and the text centred both ways. The picture
            // box scales it with Zoom.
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

        /// <summary>
        /// This runs after _sheetTypeSettings is set and builds the radio buttons from it. An
        /// offered type missing from SheetTypeLayouts, or a duplicate type rejected by
        /// Dictionary.Add, throws here and so surfaces from the constructor. The count offers 1 to
        /// 10, each margin correction ranges from −20 to 20 mm, and the form's Name is taken from
        /// the derived type.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.sheetGroupBox = new GroupBox();
            this.sheetTypeRadioButtons = new Dictionary<LabelSheetType, RadioButton>();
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
            this.titleLabel.Text = this.ThisName;
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // type1RadioButton ～ type4RadioButton (この画面で選べるラベル用紙のみ)
            // 
            foreach (var setting in this._sheetTypeSettings)
            {
                var layout = SheetTypeLayouts[setting.SheetType];
                var radioButton = new RadioButton();
                radioButton.AutoSize = true;
                radioButton.Location = layout.RadioButtonLocation;
                radioButton.Name = "type" + (int)setting.SheetType + "RadioButton";
                radioButton.Text = layout.SizeText;
                radioButton.CheckedChanged += new EventHandler(this.SheetTypeRadioButton_CheckedChanged);
                this.sheetTypeRadioButtons.Add(setting.SheetType, radioButton);
            }
            // 
            // sheetGroupBox
            // 
            foreach (var radioButton in this.sheetTypeRadioButtons.Values)
            {
                this.sheetGroupBox.Controls.Add(radioButton);
            }
            this.sheetGroupBox.Controls.Add(this.sheetModelLabel);
            this.sheetGroupBox.Controls.Add(this.samplePictureBox);
            this.sheetGroupBox.Font = new Font("MS UI Gothic", 11.25F);
            this.sheetGroupBox.Location = new Point(12, 52);
            this.sheetGroupBox.Name = "sheetGroupBox";
            this.sheetGroupBox.Size = new Size(300, 300);
            this.sheetGroupBox.Text = "ラベル用紙";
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
            // QrLabelSheetDialogBase (派生クラスの画面)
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
            this.Name = this.GetType().Name;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = this.ThisName + "画面";
            this.Load += new EventHandler(this.QrLabelSheetDialogBase_Load);
            this.sheetGroupBox.ResumeLayout(false);
            this.sheetGroupBox.PerformLayout();
            this.positionGroupBox.ResumeLayout(false);
            this.positionGroupBox.PerformLayout();
            this.settingGroupBox.ResumeLayout(false);
            this.settingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.samplePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 画面で選べるラベル用紙と、その余白を保存/取得する関数
        /// </summary>
        protected sealed class SheetTypeSetting
        {
            /// <summary>
            /// 画面で選べるラベル用紙と、その余白を保存/取得する関数
            /// </summary>
            /// <param name="sheetType">ラベルの型式</param>
            /// <param name="saveMargin">入力されたマージンを保存する関数(左, 上)</param>
            /// <param name="loadMargin">マージンの初期値を取得する関数</param>
            public SheetTypeSetting(LabelSheetType sheetType, Action<int, int> saveMargin, Func<(int leftMargin, int topMargin)> loadMargin)
            {
                // The callbacks are stored as given. SaveMargin is called with left then top, and
                // LoadMargin returns the pair in the same order.
                this.SheetType = sheetType;
                this.SaveMargin = saveMargin;
                this.LoadMargin = loadMargin;
            }

            /// <summary>ラベルの型式</summary>
            public LabelSheetType SheetType { get; }

            /// <summary>入力されたマージンを保存する関数(左, 上)</summary>
            public Action<int, int> SaveMargin { get; }

            /// <summary>マージンの初期値を取得する関数</summary>
            public Func<(int leftMargin, int topMargin)> LoadMargin { get; }
        }

        /// <summary>
        /// ラベル用紙ごとの画面表示
        /// </summary>
        private sealed class SheetTypeLayout
        {
            /// <summary>
            /// Font size, row count and column count stay private and are used only to build
            /// position controls.
            /// </summary>
            private readonly int _fontSize;
            private readonly int _rowCount;
            private readonly int _colCount;

            public SheetTypeLayout(string sizeText, Point radioButtonLocation, int fontSize, int rowCount, int colCount, string modelDescription)
            {
                this.SizeText = sizeText;
                this.RadioButtonLocation = radioButtonLocation;
                this._fontSize = fontSize;
                this._rowCount = rowCount;
                this._colCount = colCount;
                this.ModelDescription = modelDescription;
            }

            /// <summary>寸法の表示(ラジオボタンと見本画像)</summary>
            public string SizeText { get; }

            /// <summary>ラジオボタンの位置</summary>
            public Point RadioButtonLocation { get; }

            /// <summary>ラベルの型式に対する説明</summary>
            public string ModelDescription { get; }

            /// <summary>印刷位置のコントローラを作成する</summary>
            public LabelSheetPositionControl CreatePositionControl()
            {
                // Each call returns a new control; Load calls it once per offered type.
                return new LabelSheetPositionControl(this._fontSize, this._rowCount, this._colCount);
            }
        }
    }
}
