using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Lanrilor
{
	/// <summary>
	/// Lanrilor入居者割当ダイアログ
	/// 送信済の入居者ファイルを選び、既存の入居者と照合して、追加・割当・無視を決めて同期する
	/// </summary>
	public class LanrilorResidentAllocationDialog : BaseClass
	{
		#region 定数

		/// <summary>処理：新しい入居者として追加</summary>
		private const string ActionAdd = "追加";

		/// <summary>処理：既存の入居者に割当</summary>
		private const string ActionAllocate = "割当";

		/// <summary>処理：取り込まない</summary>
		private const string ActionIgnore = "無視";

		/// <summary>処理：対象外(登録済・エラー)</summary>
		private const string ActionNone = "－";

		#endregion

		#region private変数等

		/// <summary>施設ID</summary>
		private readonly Guid _facilityId;

		/// <summary>施設名</summary>
		private readonly string _facilityName;

		/// <summary>Lanrilorリポジトリ</summary>
		private readonly ILanrilorRestRepository _repository;

		/// <summary>選択した送信済ファイルID</summary>
		private Guid? _uploadFileId;

		/// <summary>割当先の表示文字列から入居者UIDを引く辞書</summary>
		private readonly Dictionary<string, Guid> _targets = new Dictionary<string, Guid>();

		#endregion

		#region デザイナ変数

		private System.ComponentModel.IContainer components;
		private Label titleLabel;
		private Label facilityNameLabel;
		private TextBox facilityNameTextBox;
		private Label fileLabel;
		private TextBox fileTextBox;
		private ucCommandButton FileSelectButton;
		private CheckBox compareNamePhoneticCheckBox;
		private CheckBox compareRoomCheckBox;
		private CheckBox compareBirthdayCheckBox;
		private ucCommandButton CompareButton;
		private DataGridView grid;
		private DataGridViewTextBoxColumn resultColumn;
		private DataGridViewTextBoxColumn userCodeColumn;
		private DataGridViewTextBoxColumn userNameColumn;
		private DataGridViewTextBoxColumn userNameKanaColumn;
		private DataGridViewTextBoxColumn roomColumn;
		private DataGridViewTextBoxColumn birthdayColumn;
		private DataGridViewComboBoxColumn actionColumn;
		private DataGridViewComboBoxColumn targetColumn;
		private DataGridViewTextBoxColumn messageColumn;
		private ucCommandButton SyncButton;
		private ucCommandButton CloseButton;

		#endregion

		protected override string ThisName => "Lanrilor入居者割当";

		#region コンストラクタ

		/// <summary>
		/// Lanrilor入居者割当ダイアログ
		/// </summary>
		/// <param name="facilityId">施設ID</param>
		/// <param name="facilityName">施設名</param>
		public LanrilorResidentAllocationDialog(Guid facilityId, string facilityName)
		{
			this._facilityId = facilityId;
			this._facilityName = facilityName ?? string.Empty;

			this.InitializeComponent();

			this._repository = new LanrilorRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
		}

		#endregion

		#region イベント

		/// <summary>
		/// フォームロード
		/// </summary>
		private void LanrilorResidentAllocationDialog_Load(object sender, EventArgs e)
		{
			try
			{
				this.Init();
				DataGridViewHelper.SetDefault(this.grid);
				// 処理と割当先の列だけ編集する
				this.grid.ReadOnly = false;
				this.facilityNameTextBox.Text = this._facilityName;
			}
			catch (Exception ex)
			{
				this.LogInitializeError(ex, MethodBase.GetCurrentMethod());
				this.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
				this.Close();
			}
		}

		/// <summary>
		/// ファイル選択ボタンクリック：送信済ファイルを選んで照合する
		/// </summary>
		private async void FileSelectButton_Click(object sender, EventArgs e)
		{
			try
			{
				var uploadFileId = WsUploadedFileListDialog.ShowResident(this._facilityId, this._facilityName, this);
				if (uploadFileId == null)
				{
					return;
				}

				this._uploadFileId = uploadFileId;
				this.fileTextBox.Text = uploadFileId.Value.ToString();

				await this.CleansingAsync();
			}
			catch (Exception ex)
			{
				this.LogError(ex, MethodBase.GetCurrentMethod(), "入居者の照合でエラーが発生しました。");
				this.ShowErrorDialog("入居者の照合でエラーが発生しました。");
			}
		}

		/// <summary>
		/// 照合ボタンクリック：照合条件を変えて照合し直す
		/// </summary>
		private async void CompareButton_Click(object sender, EventArgs e)
		{
			if (this._uploadFileId == null)
			{
				this.ShowWarningDialog("送信済ファイルを選択してください。");
				return;
			}

			try
			{
				await this.CleansingAsync();
			}
			catch (Exception ex)
			{
				this.LogError(ex, MethodBase.GetCurrentMethod(), "入居者の照合でエラーが発生しました。");
				this.ShowErrorDialog("入居者の照合でエラーが発生しました。");
			}
		}

		/// <summary>
		/// 同期ボタンクリック：選んだ処理をサーバに反映する
		/// </summary>
		private async void SyncButton_Click(object sender, EventArgs e)
		{
			if (this._uploadFileId == null)
			{
				this.ShowWarningDialog("送信済ファイルを選択してください。");
				return;
			}

			this.grid.EndEdit();

			var adds = new List<WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem>();
			var ignores = new List<WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem>();
			var allocations = new List<WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem>();
			var names = new Dictionary<Guid, string>();
			foreach (DataGridViewRow row in this.grid.Rows)
			{
				var result = (WsRev2ResidentCleansingResultItem)row.Tag;
				var action = row.Cells[this.actionColumn.Index].Value as string;
				var target = row.Cells[this.targetColumn.Index].Value as string;
				var item = new WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem { WsResident = result.WsResident };
				names[item.ItemId] = result.WsResident?.WsUserName ?? string.Empty;

				switch (action)
				{
					case ActionAdd:
						adds.Add(item);
						break;
					case ActionIgnore:
						ignores.Add(item);
						break;
					case ActionAllocate:
						if (string.IsNullOrEmpty(target) || !this._targets.ContainsKey(target))
						{
							this.ShowWarningDialog($"{names[item.ItemId]} の割当先が選択されていません。");
							return;
						}
						item.AllocationFkResident = this._targets[target];
						allocations.Add(item);
						break;
				}
			}

			// 同じ入居者への重複割当は不可
			if (allocations.GroupBy(x => x.AllocationFkResident).Any(x => x.Count() > 1))
			{
				this.ShowWarningDialog("同じ入居者が複数の割当先に選択されています。");
				return;
			}

			if (!this.ShowYesNoDialogIsYes($"追加 {adds.Count}件、割当 {allocations.Count}件、無視 {ignores.Count}件 を同期しますか？"))
			{
				return;
			}

			try
			{
				BffRestResult<WsRev2ResidentCleansingSyncResponseDto> rr;
				try
				{
					this.VisibleToProgressLock();
					rr = await this._repository.ResidentCleansingSyncAsync(this._facilityId, new WsRev2ResidentCleansingSyncRestRequestDto
					{
						WsUploadFileId = this._uploadFileId.Value,
						AddWsResidents = adds.ToArray(),
						IgnoreWsResidents = ignores.ToArray(),
						AllocationResidents = allocations.ToArray(),
					}, CancellationToken.None);
				}
				finally
				{
					this.InvisibleToProgressUnlock();
				}
				if (!rr.IsSuccessfulStatusCode)
				{
					return;
				}

				var failedItems = rr.Result.FailedItems ?? Array.Empty<WsRev2ResidentCleansingSyncResponseDto.FailedItem>();
				if (rr.Result.IsSyncSuccess && !failedItems.Any())
				{
					this.ShowInfoDialog("同期が完了しました。");
				}
				else
				{
					var messages = failedItems.Select(x => $"{(names.TryGetValue(x.ItemId, out var name) ? name : string.Empty)} {x.Message}");
					this.ShowWarningDialog("同期できなかった入居者があります。" + Environment.NewLine + string.Join(Environment.NewLine, messages));
				}

				// 同期後の状態で照合し直す
				await this.CleansingAsync();
			}
			catch (Exception ex)
			{
				this.LogError(ex, MethodBase.GetCurrentMethod(), "入居者の同期でエラーが発生しました。");
				this.ShowErrorDialog("入居者の同期でエラーが発生しました。");
			}
		}

		/// <summary>
		/// 閉じるボタンクリック
		/// </summary>
		private void CloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 処理を選び直した時に割当先を切り替える
		/// </summary>
		private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (Dgv.Nothing(this.grid, e) || e.ColumnIndex != this.actionColumn.Index)
			{
				return;
			}

			var row = this.grid.Rows[e.RowIndex];
			var isAllocate = (row.Cells[this.actionColumn.Index].Value as string) == ActionAllocate;
			row.Cells[this.targetColumn.Index].ReadOnly = !isAllocate;
			if (!isAllocate)
			{
				row.Cells[this.targetColumn.Index].Value = string.Empty;
			}
		}

		/// <summary>
		/// コンボボックスの選択をすぐに反映する
		/// </summary>
		private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (this.grid.IsCurrentCellDirty)
			{
				this.grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// 一覧の値エラーは表示しない(選択肢にない値は空として扱う)
		/// </summary>
		private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
		}

		#endregion

		#region 照合

		/// <summary>
		/// 送信済ファイルの入居者を既存の入居者と照合して一覧に表示する
		/// </summary>
		private async Task CleansingAsync()
		{
			BffRestResult<WsRev2ResidentCleansingRestResponseDto> rr;
			try
			{
				this.VisibleToProgressLock();
				rr = await this._repository.ResidentCleansingAsync(this._facilityId, new WsRev2ResidentCleansingRestRequestDto
				{
					WsUploadFileId = this._uploadFileId.Value,
					CompareIsNamePhonetic = this.compareNamePhoneticCheckBox.Checked,
					CompareIsRoom = this.compareRoomCheckBox.Checked,
					CompareIsBirthday = this.compareBirthdayCheckBox.Checked,
				}, CancellationToken.None);
			}
			finally
			{
				this.InvisibleToProgressUnlock();
			}
			if (!rr.IsSuccessfulStatusCode)
			{
				return;
			}

			var results = rr.Result.CleansingResultItems ?? Array.Empty<WsRev2ResidentCleansingResultItem>();
			var nonMatched = rr.Result.NonMatchedFkResidents ?? Array.Empty<WsLinkFkResidentModel>();

			// 割当先：一致した入居者と、どこにも一致しなかった入居者
			this._targets.Clear();
			foreach (var fk in results.Where(x => x.MatchedFkResident != null).Select(x => x.MatchedFkResident).Concat(nonMatched))
			{
				this._targets[TargetText(fk)] = fk.FkResidentUid;
			}
			var nonMatchedTexts = nonMatched.Select(TargetText).ToArray();

			this.grid.Rows.Clear();
			foreach (var result in results)
			{
				var ws = result.WsResident;
				var index = this.grid.Rows.Add(
					ResultKindText(result.ResultKind),
					ws?.WsUserCode,
					ws?.WsUserName,
					ws?.WsUserNameKana,
					ws?.WsRoomName ?? ws?.WsRoomNo,
					ws == null || ws.WsBirthday == 0 ? string.Empty : ws.WsBirthday.ToString(),
					null,
					null,
					result.Message);
				var row = this.grid.Rows[index];
				row.Tag = result;

				var actionCell = (DataGridViewComboBoxCell)row.Cells[this.actionColumn.Index];
				var targetCell = (DataGridViewComboBoxCell)row.Cells[this.targetColumn.Index];
				targetCell.Items.Add(string.Empty);
				switch (result.ResultKind)
				{
					case WsRev2ResidentCleansingResultKind.Match:
						var matched = TargetText(result.MatchedFkResident);
						actionCell.Items.AddRange(ActionAllocate, ActionIgnore);
						targetCell.Items.Add(matched);
						targetCell.Items.AddRange(nonMatchedTexts);
						actionCell.Value = ActionAllocate;
						targetCell.Value = matched;
						break;
					case WsRev2ResidentCleansingResultKind.AddFkResident:
						actionCell.Items.AddRange(ActionAdd, ActionAllocate, ActionIgnore);
						targetCell.Items.AddRange(nonMatchedTexts);
						actionCell.Value = ActionAdd;
						targetCell.Value = string.Empty;
						targetCell.ReadOnly = true;
						break;
					default:
						// 登録済・他施設・コード重複・形式エラーは同期の対象外
						actionCell.Items.Add(ActionNone);
						actionCell.Value = ActionNone;
						targetCell.Value = string.Empty;
						actionCell.ReadOnly = true;
						targetCell.ReadOnly = true;
						break;
				}
			}
		}

		/// <summary>
		/// 割当先の表示文字列
		/// </summary>
		private static string TargetText(WsLinkFkResidentModel fk)
		{
			return $"{fk.FkResidentRowNo}：{fk.FkLastName} {fk.FkFirstName} {fk.FkRoom}".TrimEnd();
		}

		/// <summary>
		/// 照合結果の表示文字列
		/// </summary>
		private static string ResultKindText(WsRev2ResidentCleansingResultKind kind)
		{
			switch (kind)
			{
				case WsRev2ResidentCleansingResultKind.Match: return "一致";
				case WsRev2ResidentCleansingResultKind.AddFkResident: return "新規";
				case WsRev2ResidentCleansingResultKind.Registered: return "登録済";
				case WsRev2ResidentCleansingResultKind.OtherFacility: return "他施設";
				case WsRev2ResidentCleansingResultKind.DuplicatedUserCode: return "コード重複";
				case WsRev2ResidentCleansingResultKind.FormatError: return "形式エラー";
				default: return kind.ToString();
			}
		}

		#endregion

		#region デザイナ

		/// <summary>
		/// 使用中のリソースを解放
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// ボタンを配置する
		/// </summary>
		private static void SetupButton(ucCommandButton button, string name, string text, ucCommandButton.BackgroundColorType color, ucCommandButton.IconType icon, Point location, AnchorStyles anchor, int tabIndex, EventHandler click)
		{
			button.Anchor = anchor;
			button.BackgroundCustomImage = color;
			button.BackgroundImageLayout = ImageLayout.Stretch;
			button.CustomIcon = icon;
			button.FlatAppearance.BorderSize = 0;
			button.FlatStyle = FlatStyle.Flat;
			button.Font = new Font("メイリオ", 11.25F);
			button.ImageAlign = ContentAlignment.MiddleLeft;
			button.Location = location;
			button.Name = name;
			button.Size = new Size(120, 38);
			button.TabIndex = tabIndex;
			button.Text = text;
			button.Click += click;
		}

		/// <summary>
		/// 一覧の列を設定する
		/// </summary>
		private static void SetupColumn(DataGridViewColumn column, string name, string headerText, int width, bool readOnly)
		{
			column.HeaderText = headerText;
			column.Name = name;
			column.ReadOnly = readOnly;
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.Width = width;
		}

		/// <summary>
		/// コントロール初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.titleLabel = new Label();
			this.facilityNameLabel = new Label();
			this.facilityNameTextBox = new TextBox();
			this.fileLabel = new Label();
			this.fileTextBox = new TextBox();
			this.FileSelectButton = new ucCommandButton();
			this.compareNamePhoneticCheckBox = new CheckBox();
			this.compareRoomCheckBox = new CheckBox();
			this.compareBirthdayCheckBox = new CheckBox();
			this.CompareButton = new ucCommandButton();
			this.grid = new DataGridView();
			this.resultColumn = new DataGridViewTextBoxColumn();
			this.userCodeColumn = new DataGridViewTextBoxColumn();
			this.userNameColumn = new DataGridViewTextBoxColumn();
			this.userNameKanaColumn = new DataGridViewTextBoxColumn();
			this.roomColumn = new DataGridViewTextBoxColumn();
			this.birthdayColumn = new DataGridViewTextBoxColumn();
			this.actionColumn = new DataGridViewComboBoxColumn();
			this.targetColumn = new DataGridViewComboBoxColumn();
			this.messageColumn = new DataGridViewTextBoxColumn();
			this.SyncButton = new ucCommandButton();
			this.CloseButton = new ucCommandButton();
			((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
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
			this.titleLabel.Size = new Size(1000, 40);
			this.titleLabel.Text = "Lanrilor 入居者割当";
			this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
			//
			// facilityNameLabel / facilityNameTextBox
			//
			this.facilityNameLabel.AutoSize = true;
			this.facilityNameLabel.Font = new Font("MS UI Gothic", 11.25F);
			this.facilityNameLabel.Location = new Point(12, 58);
			this.facilityNameLabel.Name = "facilityNameLabel";
			this.facilityNameLabel.Text = "施設名称";
			this.facilityNameTextBox.Font = new Font("MS UI Gothic", 11.25F);
			this.facilityNameTextBox.Location = new Point(124, 54);
			this.facilityNameTextBox.Name = "facilityNameTextBox";
			this.facilityNameTextBox.ReadOnly = true;
			this.facilityNameTextBox.Size = new Size(360, 22);
			this.facilityNameTextBox.TabStop = false;
			//
			// fileLabel / fileTextBox / FileSelectButton
			//
			this.fileLabel.AutoSize = true;
			this.fileLabel.Font = new Font("MS UI Gothic", 11.25F);
			this.fileLabel.Location = new Point(12, 94);
			this.fileLabel.Name = "fileLabel";
			this.fileLabel.Text = "送信済ファイル";
			this.fileTextBox.Font = new Font("MS UI Gothic", 11.25F);
			this.fileTextBox.Location = new Point(124, 90);
			this.fileTextBox.Name = "fileTextBox";
			this.fileTextBox.ReadOnly = true;
			this.fileTextBox.Size = new Size(360, 22);
			this.fileTextBox.TabStop = false;
			SetupButton(this.FileSelectButton, "FileSelectButton", "ファイル選択", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.Search, new Point(490, 82), AnchorStyles.Top | AnchorStyles.Left, 0, new EventHandler(this.FileSelectButton_Click));
			//
			// compare options
			//
			this.compareNamePhoneticCheckBox.AutoSize = true;
			this.compareNamePhoneticCheckBox.Checked = true;
			this.compareNamePhoneticCheckBox.Font = new Font("MS UI Gothic", 11.25F);
			this.compareNamePhoneticCheckBox.Location = new Point(124, 128);
			this.compareNamePhoneticCheckBox.Name = "compareNamePhoneticCheckBox";
			this.compareNamePhoneticCheckBox.TabIndex = 1;
			this.compareNamePhoneticCheckBox.Text = "フリガナで照合";
			this.compareRoomCheckBox.AutoSize = true;
			this.compareRoomCheckBox.Checked = true;
			this.compareRoomCheckBox.Font = new Font("MS UI Gothic", 11.25F);
			this.compareRoomCheckBox.Location = new Point(264, 128);
			this.compareRoomCheckBox.Name = "compareRoomCheckBox";
			this.compareRoomCheckBox.TabIndex = 2;
			this.compareRoomCheckBox.Text = "居室で照合";
			this.compareBirthdayCheckBox.AutoSize = true;
			this.compareBirthdayCheckBox.Checked = true;
			this.compareBirthdayCheckBox.Font = new Font("MS UI Gothic", 11.25F);
			this.compareBirthdayCheckBox.Location = new Point(384, 128);
			this.compareBirthdayCheckBox.Name = "compareBirthdayCheckBox";
			this.compareBirthdayCheckBox.TabIndex = 3;
			this.compareBirthdayCheckBox.Text = "生年月日で照合";
			SetupButton(this.CompareButton, "CompareButton", "照合", ucCommandButton.BackgroundColorType.Blue, ucCommandButton.IconType.Reflesh, new Point(540, 120), AnchorStyles.Top | AnchorStyles.Left, 4, new EventHandler(this.CompareButton_Click));
			//
			// grid
			//
			this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grid.BackgroundColor = Color.White;
			this.grid.Columns.AddRange(new DataGridViewColumn[] { this.resultColumn, this.userCodeColumn, this.userNameColumn, this.userNameKanaColumn, this.roomColumn, this.birthdayColumn, this.actionColumn, this.targetColumn, this.messageColumn });
			this.grid.EditMode = DataGridViewEditMode.EditOnEnter;
			this.grid.Location = new Point(12, 166);
			this.grid.Name = "grid";
			this.grid.Size = new Size(976, 420);
			this.grid.TabIndex = 5;
			this.grid.CellValueChanged += new DataGridViewCellEventHandler(this.Grid_CellValueChanged);
			this.grid.CurrentCellDirtyStateChanged += new EventHandler(this.Grid_CurrentCellDirtyStateChanged);
			this.grid.DataError += new DataGridViewDataErrorEventHandler(this.Grid_DataError);
			SetupColumn(this.resultColumn, "resultColumn", "照合結果", 80, true);
			SetupColumn(this.userCodeColumn, "userCodeColumn", "利用者コード", 100, true);
			SetupColumn(this.userNameColumn, "userNameColumn", "氏名", 120, true);
			SetupColumn(this.userNameKanaColumn, "userNameKanaColumn", "フリガナ", 120, true);
			SetupColumn(this.roomColumn, "roomColumn", "居室", 70, true);
			SetupColumn(this.birthdayColumn, "birthdayColumn", "生年月日", 80, true);
			SetupColumn(this.actionColumn, "actionColumn", "処理", 70, false);
			SetupColumn(this.targetColumn, "targetColumn", "割当先の入居者", 200, false);
			SetupColumn(this.messageColumn, "messageColumn", "メッセージ", 200, true);
			this.actionColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			this.targetColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			this.messageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			//
			// SyncButton / CloseButton
			//
			SetupButton(this.SyncButton, "SyncButton", "同期", ucCommandButton.BackgroundColorType.Blue, ucCommandButton.IconType.Update, new Point(742, 596), AnchorStyles.Bottom | AnchorStyles.Right, 6, new EventHandler(this.SyncButton_Click));
			SetupButton(this.CloseButton, "CloseButton", "閉じる", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.Close, new Point(868, 596), AnchorStyles.Bottom | AnchorStyles.Right, 7, new EventHandler(this.CloseButton_Click));
			//
			// LanrilorResidentAllocationDialog
			//
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(239, 246, 253);
			this.ClientSize = new Size(1000, 646);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.facilityNameLabel);
			this.Controls.Add(this.facilityNameTextBox);
			this.Controls.Add(this.fileLabel);
			this.Controls.Add(this.fileTextBox);
			this.Controls.Add(this.FileSelectButton);
			this.Controls.Add(this.compareNamePhoneticCheckBox);
			this.Controls.Add(this.compareRoomCheckBox);
			this.Controls.Add(this.compareBirthdayCheckBox);
			this.Controls.Add(this.CompareButton);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.SyncButton);
			this.Controls.Add(this.CloseButton);
			this.MinimizeBox = false;
			this.Name = "LanrilorResidentAllocationDialog";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Lanrilor入居者割当画面";
			this.Load += new EventHandler(this.LanrilorResidentAllocationDialog_Load);
			((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
