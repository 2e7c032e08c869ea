/*
 * Lets the user import staff master records from a CSV file for one facility. The file path comes
 * from the browse button, from a drop onto the label, or from typing, and it is held only in the
 * path text box. On import the file is read whole with the encoding chosen in the combo box and
 * sent as raw text to the staff master repository, together with the facility ID fixed at
 * construction. The static Execute methods show the dialog modally and return true only when the
 * import handler set DialogResult to OK. Load sets up the base form and the encoding list before
 * Shown displays the column-layout warning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// CSVインポート画面
    /// </summary>
    public class StaffCsvImportDialog : BaseClass
    {
        /// <summary>
        /// 職員マスタリポジトリ
        /// </summary>
        private readonly IStaffMasterRestRepository _repository;

        /// <summary>
        /// 施設ID
        /// </summary>
        private readonly Guid _facilityId;

        private IContainer components;
        private ucCommandButton ImportButton;
        private ucCommandButton FilePathButton;
        private ucCommandButton CancelButton;
        /// <summary>
        /// label22 to label26, label1 and label2 are the CSV column captions, ordered left to right
        /// by X position: 姓, 名, セイ, メイ, 職種, 確認承認パスワード, 確認権限, 承認権限; the red-backed 姓 and 名 are the
        /// required columns.
        /// </summary>
        private Label label22;
        private Label label21;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label_Title;
        /// <summary>
        /// The text here is the only path the import reads; it is not validated beyond the
        /// existence check in ImportInternalAsync.
        /// </summary>
        private TextBox csvPathTextBox;
        private Label DragDropLabel;
        /// <summary>
        /// CurrentEncoding is read when the import runs, so the selection made just before clicking
        /// import decides how the file is decoded.
        /// </summary>
        private EncodingComboBox encodingComboBox;
        private SaveFileDialog saveFileDialog;
        private Label label1;
        private Label label2;

        /// <summary>
        /// The facility ID is captured once and sent with every import made from this instance.
        /// </summary>
        public StaffCsvImportDialog(Guid facilityId)
            : base()
        {
            this.InitializeComponent();

            // The form is passed to the notify behavior, so the repository's HTTP status
            // notifications are tied to this dialog.
            this._repository = new StaffMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            this._facilityId = facilityId;
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StaffCsvImportDialog_Load(object sender, EventArgs e)
        {
            // Any failure in base setup or encoding setup is logged, shown as an init error and
            // closes the dialog, so the user never works in a half-built form.
            try
            {
                //初期化
                base.Init();
                //CSV文字コード設定
                this.InitializeEncodingComboBox(this.encodingComboBox);
                // Index 1 is the second combo entry, so unless the encoding setup reorders the
                // list the dialog opens on the Shift-JIS choice, not UTF-8.
                this.encodingComboBox.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                //ログ出力
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());

                //エラーダイアログ表示
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);

                //閉じる
                base.Close();
            }
        }

        /// <summary>
        /// CSVファイルの参照ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilePathButton_Click(object sender, EventArgs e)
        {
            // A failure here is only logged; no dialog is shown and the path box keeps its
            // previous text.
            try
            {
                // ファイル選択ダイアログ設定生成
                using (var openFileDialog = FileDialogHelper.CreateOpenFileDialog())
                {
                    // ファイル選択ダイアログ表示
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // 文言設定
                        this.csvPathTextBox.Text = openFileDialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                base.LogError(ex, MethodBase.GetCurrentMethod(), "ログ出力先フォルダ設定処理時に異常が発生しました。");
            }
        }

        /// <summary>
        /// CSV取込ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ImportButton_Click(object sender, EventArgs e)
        {
            // Progress is locked before the await and always released in finally, even when the
            // import throws, so the form cannot stay locked.
            try
            {
                // プログレス表示
                base.VisibleToProgressLock();

                // CSVインポート
                if (await this.ImportInternalAsync(this.csvPathTextBox.Text))
                {
                    // OKで閉じる
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only; DialogResult stays unset, so the dialog remains open
                // for another try.
                base.LogError(ex, MethodBase.GetCurrentMethod(), "CSVインポート処理でエラーが発生しました。");
            }
            finally
            {
                //プログレス非表示
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it, so Execute sees Cancel and returns
            // false.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// CSVインポート内部処理。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private async Task<bool> ImportInternalAsync(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                // This returns false only for a missing file, which keeps the dialog open so the
                // user can pick another path.
                this.ShowWarningDialog("選択されたファイルが存在しません。");
                return false;
            }

            // 文字エンコード指定
            var encoding = this.encodingComboBox.CurrentEncoding;

            // CSVの取得
            var csvText = File.ReadAllText(filePath, encoding);

            // 職員マスタの取込
            var result = await this.SendCsvAsync(csvText);

            // A non-success HTTP status is already reported by the repository's notify behavior,
            // so no second dialog appears; true still closes the dialog with OK.
            if (result == null)
            {
                return true;
            }

            // The server replied but rejected the data; only the first message is shown, and an
            // empty or null message list gives an empty error dialog.
            if (!result.Value.IsSuccess)
            {
                this.ShowErrorDialog(result.Value.Messages?.FirstOrDefault() ?? string.Empty);
                // Returning true closes the dialog with OK even on a rejected import, so callers
                // cannot tell failure from success by the result.
                return true;
            }

            // 通知ダイアログ表示
            this.ShowInfoDialog("CSVインポート処理が完了しました。");

            // This is the only path that shows the completion message; ImportButton_Click then
            // sets OK and the dialog closes.
            return true;
        }

        /// <summary>
        /// CSVの内容をサーバへ送り取り込む。HTTPエラー(リポジトリの通知で表示済み)の場合はnull
        /// </summary>
        /// <param name="csvText"></param>
        /// <returns></returns>
        protected virtual async Task<(bool IsSuccess, string[] Messages)?> SendCsvAsync(string csvText)
        {
            // The whole decoded file goes to the backend as one raw string; header skipping and
            // column parsing happen on the server, not here.
            var dtoIn = new StaffMasterCsvImportRestInDto
            {
                LineRawString = csvText,
            };

            // With CancellationToken.None the request cannot be cancelled from the dialog, so the
            // progress lock stays until the server replies or the call throws.
            var result = await this._repository.StaffMastersCsvImportRev2Async(this._facilityId, dtoIn, CancellationToken.None);
            // For example, a successful status whose body has IsSuccess false and Messages ["x"]
            // yields (false, ["x"]); a failed status yields null whatever the body holds. Being
            // protected virtual, a subclass can replace the server call.
            return result.IsSuccessfulStatusCode ? (result.Result.IsSuccess, result.Result.Messages) : default((bool, string[])?);
        }

        /// <summary>
        /// ファイルDrop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragDropLabel_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file counts; any further files in the drop are ignored.
            var source = ((string[])e.Data.GetData(DataFormats.FileDrop, false))
                .FirstOrDefault();
            // An empty drop list leaves the current path unchanged.
            if (source == null)
            {
                return;
            }
            // Only all-lower or all-upper ".csv" endings are accepted; mixed case such as ".Csv"
            // is silently ignored.
            if (!Regex.IsMatch(source, @"\.(csv|CSV)$"))
            {
                return;
            }

            // A drop replaces any path that was typed or browsed earlier.
            this.csvPathTextBox.Text = source;
        }

        /// <summary>
        /// ドラッグ操作にFileDropのデータがあるか判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragDropLabel_DragEnter(object sender, DragEventArgs e)
        {
            // Without setting a Copy effect here, Windows shows the no-drop cursor and DragDrop is
            // never raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Drags that carry no file data, such as plain text, leave Effect unchanged, so
                // the label does not accept them.
                e.Effect = DragDropEffects.Copy;
            }
        }

        #region 静的メソッド

        /// <summary>
        /// 職員CSVインポート画面を表示します。
        /// </summary>
        /// <param name="w"></param>
        /// <param name="facility"></param>
        /// <returns></returns>
        public static bool Execute(IWin32Window w, ShortFacility facility)
        {
            // This overload only takes the facility ID; the facility must not be null.
            return Execute(w, facility.FacilityId);
        }

        /// <summary>
        /// 職員CSVインポート画面を表示します。
        /// </summary>
        /// <param name="w"></param>
        /// <param name="facilityId"></param>
        /// <returns></returns>
        public static bool Execute(IWin32Window w, Guid facilityId)
        {
            // ShowDialog does not dispose the form when it closes, so the using block releases it
            // once the result has been read.
            using (var form = new StaffCsvImportDialog(facilityId))
            {
                // True only when the import path set DialogResult to OK; Cancel or closing the
                // window gives false.
                return form.ShowDialog(w) == DialogResult.OK;
            }
        }

        #endregion

        /// <summary>
        /// フォーム表示。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StaffCsvImportDialog_Shown(object sender, EventArgs e)
        {
            // フリガナ列追加に伴うCSVの仕様変更を通知。
            ShowWarningDialog("フリガナ対応に伴い、フリガナ列が3列目と4列目に追加されています。\r\nCSVファイルも必ず対応した書式を使用してください。");
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base Dispose still runs whether disposing is true or false, so the form's own
            // resources are always released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, loads button images and the initial encoding from the
        /// form's resources, and wires the Click, drag, Load and Shown handlers; none of those
        /// events fire unless this runs. Minimum and maximum size are equal, so the window cannot
        /// be resized.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(StaffCsvImportDialog));
            this.ImportButton = new ucCommandButton();
            this.FilePathButton = new ucCommandButton();
            this.CancelButton = new ucCommandButton();
            this.label22 = new Label();
            this.label21 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.label_Title = new Label();
            this.csvPathTextBox = new TextBox();
            this.DragDropLabel = new Label();
            this.encodingComboBox = new EncodingComboBox();
            this.saveFileDialog = new SaveFileDialog();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // ImportButton
            // 
            this.ImportButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("ImportButton.ActiveBackgroundImage");
            this.ImportButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.ImportButton.BackgroundImage = (Image)resources.GetObject("ImportButton.BackgroundImage");
            this.ImportButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.ImportButton.CustomIcon = ucCommandButton.IconType.Input;
            this.ImportButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("ImportButton.DefaultBackgroundImage");
            this.ImportButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("ImportButton.DisabledBackgroundImage");
            this.ImportButton.FlatAppearance.BorderSize = 0;
            this.ImportButton.FlatStyle = FlatStyle.Flat;
            this.ImportButton.Font = new Font("メイリオ", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.ImportButton.ForeColor = Color.Black;
            this.ImportButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("ImportButton.HoverBackgtroundImage");
            this.ImportButton.Image = (Image)resources.GetObject("ImportButton.Image");
            this.ImportButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.ImportButton.ImagePerSize = 0.5F;
            this.ImportButton.Location = new Point(379, 189);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Padding = new Padding(5, 0, 10, 0);
            this.ImportButton.Size = new Size(120, 42);
            this.ImportButton.TabIndex = 17;
            this.ImportButton.Text = "CSV取込";
            this.ImportButton.TextAlign = ContentAlignment.MiddleRight;
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new EventHandler(this.ImportButton_Click);
            // 
            // FilePathButton
            // 
            this.FilePathButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("FilePathButton.ActiveBackgroundImage");
            this.FilePathButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.FilePathButton.BackgroundImage = (Image)resources.GetObject("FilePathButton.BackgroundImage");
            this.FilePathButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.FilePathButton.CustomIcon = ucCommandButton.IconType.None;
            this.FilePathButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("FilePathButton.DefaultBackgroundImage");
            this.FilePathButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("FilePathButton.DisabledBackgroundImage");
            this.FilePathButton.FlatAppearance.BorderSize = 0;
            this.FilePathButton.FlatStyle = FlatStyle.Flat;
            this.FilePathButton.Font = new Font("メイリオ", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FilePathButton.ForeColor = Color.Black;
            this.FilePathButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("FilePathButton.HoverBackgtroundImage");
            this.FilePathButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.FilePathButton.ImagePerSize = 0.5F;
            this.FilePathButton.Location = new Point(727, 141);
            this.FilePathButton.Name = "FilePathButton";
            this.FilePathButton.Size = new Size(110, 32);
            this.FilePathButton.TabIndex = 15;
            this.FilePathButton.Text = "参照";
            this.FilePathButton.UseVisualStyleBackColor = true;
            this.FilePathButton.Click += new EventHandler(this.FilePathButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("CancelButton.ActiveBackgroundImage");
            this.CancelButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.CancelButton.BackgroundImage = (Image)resources.GetObject("CancelButton.BackgroundImage");
            this.CancelButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton.CustomIcon = ucCommandButton.IconType.Close;
            this.CancelButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("CancelButton.DefaultBackgroundImage");
            this.CancelButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("CancelButton.DisabledBackgroundImage");
            this.CancelButton.FlatAppearance.BorderSize = 0;
            this.CancelButton.FlatStyle = FlatStyle.Flat;
            this.CancelButton.Font = new Font("メイリオ", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.CancelButton.ForeColor = Color.White;
            this.CancelButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("CancelButton.HoverBackgtroundImage");
            this.CancelButton.Image = (Image)resources.GetObject("CancelButton.Image");
            this.CancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CancelButton.ImagePerSize = 0.5F;
            this.CancelButton.Location = new Point(511, 189);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Padding = new Padding(5, 0, 0, 0);
            this.CancelButton.Size = new Size(120, 42);
            this.CancelButton.TabIndex = 16;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.TextAlign = ContentAlignment.MiddleRight;
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // label22
            // 
            this.label22.BackColor = SystemColors.Control;
            this.label22.BorderStyle = BorderStyle.FixedSingle;
            this.label22.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new Point(861, 67);
            this.label22.Margin = new Padding(3);
            this.label22.Name = "label22";
            this.label22.Size = new Size(142, 44);
            this.label22.TabIndex = 6;
            this.label22.Text = "承認権限\r\n(1：ON / 0：OFF)";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BackColor = SystemColors.Control;
            this.label21.BorderStyle = BorderStyle.FixedSingle;
            this.label21.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new Point(713, 67);
            this.label21.Margin = new Padding(3);
            this.label21.Name = "label21";
            this.label21.Size = new Size(142, 44);
            this.label21.TabIndex = 5;
            this.label21.Text = "確認権限\r\n(1：ON / 0：OFF)";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BackColor = SystemColors.Control;
            this.label23.BorderStyle = BorderStyle.FixedSingle;
            this.label23.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label23.Location = new Point(600, 67);
            this.label23.Margin = new Padding(3);
            this.label23.Name = "label23";
            this.label23.Size = new Size(107, 44);
            this.label23.TabIndex = 4;
            this.label23.Text = "確認承認\r\nパスワード";
            this.label23.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BackColor = SystemColors.Control;
            this.label24.BorderStyle = BorderStyle.FixedSingle;
            this.label24.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label24.Location = new Point(430, 67);
            this.label24.Margin = new Padding(3);
            this.label24.Name = "label24";
            this.label24.Size = new Size(164, 44);
            this.label24.TabIndex = 3;
            this.label24.Text = "職種（登録している職種名と完全一致）";
            this.label24.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BackColor = Color.Red;
            this.label25.BorderStyle = BorderStyle.FixedSingle;
            this.label25.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label25.ForeColor = Color.White;
            this.label25.Location = new Point(124, 67);
            this.label25.Margin = new Padding(3);
            this.label25.Name = "label25";
            this.label25.Size = new Size(96, 44);
            this.label25.TabIndex = 2;
            this.label25.Text = "名";
            this.label25.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BackColor = Color.Red;
            this.label26.BorderStyle = BorderStyle.FixedSingle;
            this.label26.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label26.ForeColor = Color.White;
            this.label26.Location = new Point(22, 67);
            this.label26.Margin = new Padding(3);
            this.label26.Name = "label26";
            this.label26.Size = new Size(96, 44);
            this.label26.TabIndex = 1;
            this.label26.Text = "姓";
            this.label26.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_Title
            // 
            this.label_Title.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label_Title.Location = new Point(16, 18);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new Size(775, 46);
            this.label_Title.TabIndex = 12;
            this.label_Title.Text = "赤背景の項目は必須項目です。\r\n1行目はヘッダー行としてスキップします。";
            // 
            // csvPathTextBox
            // 
            this.csvPathTextBox.Font = new Font("MS UI Gothic", 12F);
            this.csvPathTextBox.Location = new Point(191, 145);
            this.csvPathTextBox.Name = "csvPathTextBox";
            this.csvPathTextBox.Size = new Size(530, 23);
            this.csvPathTextBox.TabIndex = 13;
            // 
            // DragDropLabel
            // 
            this.DragDropLabel.AllowDrop = true;
            this.DragDropLabel.BorderStyle = BorderStyle.FixedSingle;
            this.DragDropLabel.Font = new Font("ＭＳ ゴシック", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.DragDropLabel.Location = new Point(867, 141);
            this.DragDropLabel.Name = "DragDropLabel";
            this.DragDropLabel.Size = new Size(169, 90);
            this.DragDropLabel.TabIndex = 18;
            this.DragDropLabel.Text = "CSVファイルをここにドラッグ＆ドロップ";
            this.DragDropLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.DragDropLabel.DragDrop += new DragEventHandler(this.DragDropLabel_DragDrop);
            this.DragDropLabel.DragEnter += new DragEventHandler(this.DragDropLabel_DragEnter);
            // 
            // encodingComboBox
            // 
            this.encodingComboBox.CurrentEncoding = (Encoding)resources.GetObject("encodingComboBox.CurrentEncoding");
            this.encodingComboBox.CurrentEncodingIndex = 0;
            this.encodingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.encodingComboBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.encodingComboBox.FormattingEnabled = true;
            this.encodingComboBox.Items.AddRange(new object[] {
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS"});
            this.encodingComboBox.Location = new Point(22, 207);
            this.encodingComboBox.Name = "encodingComboBox";
            this.encodingComboBox.ShiftJisText = "文字コード：ShiftJIS";
            this.encodingComboBox.Size = new Size(174, 24);
            this.encodingComboBox.TabIndex = 19;
            this.encodingComboBox.Utf8Text = "文字コード：UTF-8";
            // 
            // label1
            // 
            this.label1.BackColor = SystemColors.Control;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(328, 67);
            this.label1.Margin = new Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(96, 44);
            this.label1.TabIndex = 20;
            this.label1.Text = "メイ（フリガナ）";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = SystemColors.Control;
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new Point(226, 67);
            this.label2.Margin = new Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(96, 44);
            this.label2.TabIndex = 21;
            this.label2.Text = "セイ（フリガナ）";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // StaffCsvImportDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new Size(1060, 253);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.encodingComboBox);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.DragDropLabel);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.ImportButton);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.FilePathButton);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.csvPathTextBox);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1076, 292);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1076, 292);
            this.Name = "StaffCsvImportDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "職員CSVインポート画面";
            this.Load += new EventHandler(this.StaffCsvImportDialog_Load);
            this.Shown += new EventHandler(this.StaffCsvImportDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
