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
	/// Lanrilor職員割当ダイアログ
	/// 送信済の職員ファイルを選び、既存の職員と照合して、追加・割当・無視を決めて同期する
	/// </summary>
	public class LanrilorStaffAllocationDialog : BaseClass
	{
		#region 定数

		/// <summary>処理：新しい職員として追加</summary>
		private const string ActionAdd = "追加";

		/// <summary>処理：既存の職員に割当</summary>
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

		/// <summary>割当先の表示文字列から職員UIDを引く辞書</summary>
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
		private DataGridView grid;
		private DataGridViewTextBoxColumn resultColumn;
		private DataGridViewTextBoxColumn staffCodeColumn;
		private DataGridViewTextBoxColumn staffNameColumn;
		private DataGridViewTextBoxColumn staffNameKanaColumn;
		private DataGridViewTextBoxColumn jobNameColumn;
		private DataGridViewComboBoxColumn actionColumn;
		private DataGridViewComboBoxColumn targetColumn;
		private DataGridViewTextBoxColumn messageColumn;
		private ucCommandButton SyncButton;
		private ucCommandButton CloseButton;

		#endregion

		protected override string ThisName => "Lanrilor職員割当";

		#region コンストラクタ

		/// <summary>
		/// Lanrilor職員割当ダイアログ
		/// </summary>
		/// <param name="facilityId">施設ID</param>
		/// <param name="facilityName">施設名</param>
		public LanrilorStaffAllocationDialog(Guid facilityId, string facilityName)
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
		private void LanrilorStaffAllocationDialog_Load(object sender, EventArgs e)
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
				var uploadFileId = WsUploadedFileListDialog.ShowStaff(this._facilityId, this._facilityName, this);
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
				this.LogError(ex, MethodBase.GetCurrentMethod(), "職員の照合でエラーが発生しました。");
				this.ShowErrorDialog("職員の照合でエラーが発生しました。");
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

			var adds = new List<WsRev2StaffCleansingSyncRestRequestDto.StaffItem>();
			var ignores = new List<WsRev2StaffCleansingSyncRestRequestDto.StaffItem>();
			var allocations = new List<WsRev2StaffCleansingSyncRestRequestDto.StaffItem>();
			var names = new Dictionary<Guid, string>();
			foreach (DataGridViewRow row in this.grid.Rows)
			{
				var result = (WsRev2StaffCleansingResultItem)row.Tag;
				var action = row.Cells[this.actionColumn.Index].Value as string;
				var target = row.Cells[this.targetColumn.Index].Value as string;
				var item = new WsRev2StaffCleansingSyncRestRequestDto.StaffItem { WsStaff = result.WsStaff };
				names[item.ItemId] = result.WsStaff?.WsStaffName ?? string.Empty;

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
						item.AllocationFkStaff = this._targets[target];
						allocations.Add(item);
						break;
				}
			}

			// 同じ職員への重複割当は不可
			if (allocations.GroupBy(x => x.AllocationFkStaff).Any(x => x.Count() > 1))
			{
				this.ShowWarningDialog("同じ職員が複数の割当先に選択されています。");
				return;
			}

			if (!this.ShowYesNoDialogIsYes($"追加 {adds.Count}件、割当 {allocations.Count}件、無視 {ignores.Count}件 を同期しますか？"))
			{
				return;
			}

			try
			{
				BffRestResult<WsRev2StaffCleansingSyncResponseDto> rr;
				try
				{
					this.VisibleToProgressLock();
					rr = await this._repository.StaffCleansingSyncAsync(this._facilityId, new WsRev2StaffCleansingSyncRestRequestDto
					{
						WsUploadFileId = this._uploadFileId.Value,
						AddWsStaffs = adds.ToArray(),
						IgnoreWsStaffs = ignores.ToArray(),
						AllocationStaffs = allocations.ToArray(),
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

				var failedItems = rr.Result.FailedItems ?? Array.Empty<WsRev2StaffCleansingSyncResponseDto.FailedItem>();
				if (rr.Result.IsSyncSuccess && !failedItems.Any())
				{
					this.ShowInfoDialog("同期が完了しました。");
				}
				else
				{
					var messages = failedItems.Select(x => $"{(names.TryGetValue(x.ItemId, out var name) ? name : string.Empty)} {x.Message}");
					this.ShowWarningDialog("同期できなかった職員があります。" + Environment.NewLine + string.Join(Environment.NewLine, messages));
				}

				// 同期後の状態で照合し直す
				await this.CleansingAsync();
			}
			catch (Exception ex)
			{
				this.LogError(ex, MethodBase.GetCurrentMethod(), "職員の同期でエラーが発生しました。");
				this.ShowErrorDialog("職員の同期でエラーが発生しました。");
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
		/// 送信済ファイルの職員を既存の職員と照合して一覧に表示する
		/// </summary>
		private async Task CleansingAsync()
		{
			BffRestResult<WsRev2StaffCleansingRestResponseDto> rr;
			try
			{
				this.VisibleToProgressLock();
				rr = await this._repository.StaffCleansingAsync(this._facilityId, new WsRev2StaffCleansingRestRequestDto
				{
					WsUploadFileId = this._uploadFileId.Value,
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

			var results = rr.Result.CleansingResultItems ?? Array.Empty<WsRev2StaffCleansingResultItem>();
			var nonMatched = rr.Result.NonMatchedFkStaffs ?? Array.Empty<WsLinkFkStaffModel>();

			// 割当先：一致した職員と、どこにも一致しなかった職員
			this._targets.Clear();
			foreach (var fk in results.Where(x => x.MatchedFkStaff != null).Select(x => x.MatchedFkStaff).Concat(nonMatched))
			{
				this._targets[TargetText(fk)] = fk.FkStaffUid;
			}
			var nonMatchedTexts = nonMatched.Select(TargetText).ToArray();

			this.grid.Rows.Clear();
			foreach (var result in results)
			{
				var ws = result.WsStaff;
				var index = this.grid.Rows.Add(
					ResultKindText(result.ResultKind),
					ws?.WsStaffCode,
					ws?.WsStaffName,
					ws?.WsStaffNameKana,
					ws?.WsSyokuName,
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
					case WsRev2StaffCleansingResultKind.Match:
						var matched = TargetText(result.MatchedFkStaff);
						actionCell.Items.AddRange(ActionAllocate, ActionIgnore);
						targetCell.Items.Add(matched);
						targetCell.Items.AddRange(nonMatchedTexts);
						actionCell.Value = ActionAllocate;
						targetCell.Value = matched;
						break;
					case WsRev2StaffCleansingResultKind.AddFkStaff:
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
		private static string TargetText(WsLinkFkStaffModel fk)
		{
			return $"{fk.FkStaffRowNo}：{fk.FkLastName} {fk.FkFirstName}".TrimEnd();
		}

		/// <summary>
		/// 照合結果の表示文字列
		/// </summary>
		private static string ResultKindText(WsRev2StaffCleansingResultKind kind)
		{
			switch (kind)
			{
				case WsRev2StaffCleansingResultKind.Match: return "一致";
				case WsRev2StaffCleansingResultKind.AddFkStaff: return "新規";
				case WsRev2StaffCleansingResultKind.Registered: return "登録済";
				case WsRev2StaffCleansingResultKind.OtherFacility: return "他施設";
				case WsRev2StaffCleansingResultKind.DuplicatedUserCode: return "コード重複";
				case WsRev2StaffCleansingResultKind.FormatError: return "形式エラー";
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
			this.grid = new DataGridView();
			this.resultColumn = new DataGridViewTextBoxColumn();
			this.staffCodeColumn = new DataGridViewTextBoxColumn();
			this.staffNameColumn = new DataGridViewTextBoxColumn();
			this.staffNameKanaColumn = new DataGridViewTextBoxColumn();
			this.jobNameColumn = new DataGridViewTextBoxColumn();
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
			this.titleLabel.Text = "Lanrilor 職員割当";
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
			// grid
			//
			this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grid.BackgroundColor = Color.White;
			this.grid.Columns.AddRange(new DataGridViewColumn[] { this.resultColumn, this.staffCodeColumn, this.staffNameColumn, this.staffNameKanaColumn, this.jobNameColumn, this.actionColumn, this.targetColumn, this.messageColumn });
			this.grid.EditMode = DataGridViewEditMode.EditOnEnter;
			this.grid.Location = new Point(12, 130);
			this.grid.Name = "grid";
			this.grid.Size = new Size(976, 456);
			this.grid.TabIndex = 5;
			this.grid.CellValueChanged += new DataGridViewCellEventHandler(this.Grid_CellValueChanged);
			this.grid.CurrentCellDirtyStateChanged += new EventHandler(this.Grid_CurrentCellDirtyStateChanged);
			this.grid.DataError += new DataGridViewDataErrorEventHandler(this.Grid_DataError);
			SetupColumn(this.resultColumn, "resultColumn", "照合結果", 80, true);
			SetupColumn(this.staffCodeColumn, "staffCodeColumn", "職員コード", 100, true);
			SetupColumn(this.staffNameColumn, "staffNameColumn", "氏名", 120, true);
			SetupColumn(this.staffNameKanaColumn, "staffNameKanaColumn", "フリガナ", 120, true);
			SetupColumn(this.jobNameColumn, "jobNameColumn", "職種", 100, true);
			SetupColumn(this.actionColumn, "actionColumn", "処理", 70, false);
			SetupColumn(this.targetColumn, "targetColumn", "割当先の職員", 200, false);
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
			// LanrilorStaffAllocationDialog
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
			this.Controls.Add(this.grid);
			this.Controls.Add(this.SyncButton);
			this.Controls.Add(this.CloseButton);
			this.MinimizeBox = false;
			this.Name = "LanrilorStaffAllocationDialog";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Lanrilor職員割当画面";
			this.Load += new EventHandler(this.LanrilorStaffAllocationDialog_Load);
			((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
