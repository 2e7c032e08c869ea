/*
 * Shared shell for the sync dialogs: it holds the facility, the SOAP client and a REST repository,
 * and drives a fixed sequence. When the form is shown, it prepares the grid, lets the derived
 * class add columns and loads the facility's Settings. It then calls LoadInternalAsync, and closes
 * the form if anything fails or returns false. The execute button commits grid edits and runs
 * ExecuteInternalAsync under a progress lock, logging and showing any exception. Settings is null
 * until that Shown sequence sets it, so derived code should use it only from these two overrides.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.FdsServer;
using Newtonsoft.Json;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Fds
{
    /// <summary>
    /// FDS連携(初回同期・同期)ダイアログの共通部分
    /// 施設の連携設定を読込み、FDSから取得したデータをBFFへ送って結果を一覧に表示する
    /// </summary>
    public abstract class FdsSyncFormBase : BaseClass
    {
        #region private変数等

        /// <summary>同期対象の施設</summary>
        protected readonly ShortFacility Facility;

        /// <summary>FDS連携用SOAPクライアント</summary>
        protected readonly ChojuDataSoapClient FdsRepository;

        /// <summary>FDS連携用BFFリポジトリ</summary>
        protected readonly IFdsRestRepository Repository;

        /// <summary>施設の連携設定(表示後に読込む)</summary>
        protected FdsFacilitySettingsRestOutDto Settings { get; private set; }

        #endregion

        #region コンストラクタ

        protected FdsSyncFormBase(ShortFacility facility, ChojuDataSoapClient fdsRepository, string title, string executeText)
        {
            Facility = facility;
            FdsRepository = fdsRepository;

            // Must run before Text and ExecuteButton.Text are set, since it creates the button.
            InitializeComponent();
            Text = title;
            ExecuteButton.Text = executeText;

            // The behavior is given this form so the repository can raise its status-code notices
            // against it; derived forms just return on failure.
            Repository = new FdsRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        #endregion

        #region 派生先で実装する処理

        /// <summary>
        /// 連携設定の読込後に実行する。利用できない場合は false を返し、ダイアログを閉じる
        /// </summary>
        protected abstract Task<bool> LoadInternalAsync();

        /// <summary>
        /// 実行ボタンの処理
        /// </summary>
        protected abstract Task ExecuteInternalAsync();

        #endregion

        #region 共通処理

        /// <summary>
        /// 基準日時 (当日の日付に15:30:00を加えたもの)
        /// </summary>
        protected static DateTimeOffset BaseJst => new DateTimeOffset(DateTime.Today.AddHours(15).AddMinutes(30));

        /// <summary>
        /// FDSから取得したデータセットをBFFへ送る形式にする
        /// JSON → AES暗号化(BASE64) → GZIP → BASE64
        /// </summary>
        protected static string ToFdsApiDataSet(DataSet dataSet)
        {
            string encrypted = SecurityTool.Encrypt(JsonConvert.SerializeObject(dataSet));
            var bytes = Encoding.UTF8.GetBytes(encrypted);
            using (var output = new MemoryStream())
            {
                // The GZip stream must be disposed before output.ToArray, or the compressed data
                // lacks its final block and footer.
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(bytes, 0, bytes.Length);
                }
                // The result is the Base64 of the compressed bytes, so it travels as plain text in
                // the request DTO's string property.
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// FDSから基準日時に所属する従事者と職種を取得する (XML読込モードでは入力したXMLから読込む)
        /// </summary>
        protected async Task<(bool ok, DataSet staffs, DataSet jobs)> LoadFdsStaffsAsync()
        {
            if (FdsHelper.ReadXmlMode)
            {
                // Returns the helper's tuple as it is, so the ok flag and data sets come from the
                // XML read, not from the SOAP service.
                return FdsHelper.LoadStaffByXml(this);
            }

            // 同期版の操作を別スレッドで呼ぶ (Mono の WCF では Task を返す操作が完了しない)
            var staffs = await Task.Run(() => FdsRepository.GetStaffBelongInfoDataSetDT(
                Settings.UserIdDec, Settings.CorpCd, Settings.OfficeCd, BaseJst.DateTime, true));
            var jobs = await Task.Run(() => FdsRepository.GetShokushuInfoDataSet(Settings.UserIdDec, string.Empty));
            // Both sets are returned even when ok is false, so callers must check ok first.
            return (staffs != null && jobs != null, staffs, jobs);
        }

        /// <summary>
        /// FDSから基準日時に所属する利用者を取得する
        /// </summary>
        protected async Task<DataSet> LoadFdsResidentsAsync()
        {
            // Returns the SOAP result unchanged, null included; callers treat null as a failed
            // fetch.
            return await Task.Run(() => FdsRepository.GetRiyoshaBelongInfoDataSetDT(
                Settings.UserIdDec, Settings.CorpCd, Settings.OfficeCd, BaseJst.DateTime, true));
        }

        /// <summary>
        /// 読取専用の表示列を作る
        /// </summary>
        protected static DataGridViewTextBoxColumn TextColumn(string dataPropertyName, string headerText, int width)
        {
            // Name is DataPropertyName plus "Column", the key derived forms use to find a column
            // again.
            return new DataGridViewTextBoxColumn
            {
                DataPropertyName = dataPropertyName,
                HeaderText = headerText,
                Name = dataPropertyName + "Column",
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = width,
            };
        }

        /// <summary>
        /// 連携先を選ぶ列を作る (選択肢は SetLinkChoices で設定する)
        /// </summary>
        protected static DataGridViewComboBoxColumn LinkColumn(string dataPropertyName, string headerText, int width)
        {
            // Items start empty. They must be filled by SetLinkChoices before rows are bound,
            // since bound values missing from Items raise a grid data error.
            return new DataGridViewComboBoxColumn
            {
                DataPropertyName = dataPropertyName,
                HeaderText = headerText,
                Name = dataPropertyName + "Column",
                DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                FlatStyle = FlatStyle.Flat,
                ReadOnly = false,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = width,
            };
        }

        /// <summary>
        /// 連携先の選択肢を列に設定する (先頭は連携なし)
        /// </summary>
        protected static List<LinkChoice> SetLinkChoices(DataGridViewComboBoxColumn column, IEnumerable<LinkChoice> choices)
        {
            // The no-link entry goes first so TextOf can fall back to it and a null row number
            // maps to it.
            var list = new List<LinkChoice> { new LinkChoice { RowNo = null, Text = LinkChoice.NoneText } };
            foreach (var choice in choices)
            {
                // The combo holds the text itself, so a repeated text gets its row number added to
                // stay unique.
                if (list.Any(x => x.Text == choice.Text))
                {
                    // Example: choices "001 A B" (row 5) then "001 A B" (row 9) become "001 A B"
                    // and "001 A B (No.9)". The passed objects are changed in place.
                    choice.Text += $" (No.{choice.RowNo})";
                }
                list.Add(choice);
            }
            column.Items.Clear();
            // Items are the texts themselves, so a cell's value is the string stored in the row's
            // bound property.
            column.Items.AddRange(list.Select(x => (object)x.Text).ToArray());
            // Callers must keep this list for TextOf and RowNoOf, because some texts may have been
            // suffixed.
            return list;
        }

        /// <summary>
        /// 連携先の選択肢 (RowNo null は連携なし)
        /// </summary>
        protected class LinkChoice
        {
            public const string NoneText = "(連携なし)";

            public long? RowNo { get; set; }

            public string Text { get; set; }

            /// <summary>行Noに当たる選択肢の表示</summary>
            public static string TextOf(IEnumerable<LinkChoice> choices, long? rowNo)
            {
                // First() needs a non-empty list, which SetLinkChoices provides through its
                // leading no-link entry.
                return (choices.FirstOrDefault(x => x.RowNo == rowNo) ?? choices.First()).Text;
            }

            /// <summary>選択肢の表示に当たる行No</summary>
            public static long? RowNoOf(IEnumerable<LinkChoice> choices, string text)
            {
                // An unknown text and the no-link text both give null.
                return choices.FirstOrDefault(x => x.Text == text)?.RowNo;
            }
        }

        /// <summary>
        /// 一覧の表示内容と案内文を設定する
        /// </summary>
        protected void SetGrid(string message, object dataSource)
        {
            messageLabel.Text = message;
            // Replacing the source data rebinds the rows, while the columns stay as ConfigureGrid
            // made them.
            bindingSource.DataSource = dataSource;
            // The grid is bound once the list type is known, so its columns bind by
            // DataPropertyName (Mono binds the columns only at this point).
            if (grid.DataSource == null)
            {
                grid.DataSource = bindingSource;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 表示後に連携設定を読込む
        /// </summary>
        private async void FdsSyncFormBase_Shown(object sender, EventArgs e)
        {
            // Stays false on any failure, including exceptions, so the form closes below.
            bool loaded = false;
            try
            {
                Init();
                InitializeContentGrid(grid);
                // Columns added here set their own ReadOnly, since InitializeContentGrid only
                // touched the columns that already existed.
                ConfigureGrid(grid);
                facilityNameTextBox.Text = Facility?.FacilityName;

                // The progress lock covers the remote calls and is released in finally, even after
                // an exception.
                VisibleToProgressLock();

                // When ok is false, Settings stays null and LoadInternalAsync is skipped; the form
                // then closes.
                var (ok, settings) = await FdsSyncFacadeBase.ValidateStatusAndLoadSettingsAsync(this, Repository, Facility.FacilityId);
                if (ok)
                {
                    Settings = settings;
                    loaded = await LoadInternalAsync();
                }
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, System.Reflection.MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }

            if (!loaded)
            {
                // Runs after finally, so the progress lock is already released when the form
                // closes.
                Close();
            }
        }

        /// <summary>
        /// 一覧の列を設定する
        /// </summary>
        protected abstract void ConfigureGrid(DataGridView dataGridView);

        /// <summary>
        /// 実行ボタンクリック
        /// </summary>
        private async void ExecuteButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a pending combo edit into the bound row before ExecuteInternalAsync
                // reads the rows.
                grid.EndEdit();
                VisibleToProgressLock();
                await ExecuteInternalAsync();
            }
            catch (Exception ex)
            {
                // The handler is async void, so exceptions from the derived work must be caught
                // here or they would escape to the UI thread.
                string message = "FDS連携処理でエラーが発生しました。";
                LogError(ex, System.Reflection.MethodBase.GetCurrentMethod(), message);
                ShowErrorDialog(message);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region デザイナ

        private System.ComponentModel.IContainer components;
        private Label facilityNameLabel;
        private TextBox facilityNameTextBox;
        private Label messageLabel;
        private DataGridView grid;
        private BindingSource bindingSource;
        /// <summary>
        /// Protected so derived forms can disable it after a finished sync.
        /// </summary>
        protected ucCommandButton ExecuteButton;
        private ucCommandButton CloseButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the columns added by ConfigureGrid appear. The Shown
        /// handler that starts the load sequence is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.facilityNameLabel = new Label();
            this.facilityNameTextBox = new TextBox();
            this.messageLabel = new Label();
            this.grid = new DataGridView();
            this.bindingSource = new BindingSource(this.components);
            this.ExecuteButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource).BeginInit();
            this.SuspendLayout();

            // facilityNameLabel
            this.facilityNameLabel.AutoSize = true;
            this.facilityNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.facilityNameLabel.Location = new System.Drawing.Point(18, 18);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.TabIndex = 0;
            this.facilityNameLabel.Text = "施設名：";

            // facilityNameTextBox
            this.facilityNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.facilityNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.facilityNameTextBox.Location = new System.Drawing.Point(90, 12);
            this.facilityNameTextBox.Name = "facilityNameTextBox";
            this.facilityNameTextBox.ReadOnly = true;
            this.facilityNameTextBox.Size = new System.Drawing.Size(971, 23);
            this.facilityNameTextBox.TabIndex = 1;

            // messageLabel
            this.messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.messageLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.messageLabel.Location = new System.Drawing.Point(18, 45);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(1043, 20);
            this.messageLabel.TabIndex = 2;

            // grid
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.grid.Location = new System.Drawing.Point(21, 70);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new System.Drawing.Size(1040, 398);
            this.grid.TabIndex = 3;

            // ExecuteButton
            this.ExecuteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ExecuteButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.ExecuteButton.Location = new System.Drawing.Point(837, 479);
            this.ExecuteButton.Name = "ExecuteButton";
            this.ExecuteButton.Size = new System.Drawing.Size(119, 47);
            this.ExecuteButton.TabIndex = 4;
            this.ExecuteButton.UseVisualStyleBackColor = true;
            this.ExecuteButton.Click += this.ExecuteButton_Click;

            // CloseButton
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.CloseButton.Location = new System.Drawing.Point(962, 479);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(99, 47);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += this.CloseButton_Click;

            // FdsSyncFormBase
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.ClientSize = new System.Drawing.Size(1073, 536);
            this.Controls.Add(this.ExecuteButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.facilityNameTextBox);
            this.Controls.Add(this.facilityNameLabel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "FdsSyncFormBase";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += this.FdsSyncFormBase_Shown;
            ((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
