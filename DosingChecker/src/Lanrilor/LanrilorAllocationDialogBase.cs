/*
 * Shared base for the dialogs that match a sent file against existing records and sync the chosen
 * actions to the server. The constructor builds the controls, and while doing so it calls the
 * derived class's CreateOptionControls and CreateDataColumns, before the derived constructor body
 * runs. Choosing a file stores _uploadFileId, and CleansingAsync then asks RequestCleansingAsync
 * for rows, refills the _targets lookup and rebuilds the grid, putting each row's TResult in its
 * Tag. SyncButton_Click reads each row's action and target back, builds the add, ignore and
 * allocate lists through CreateSyncItem and SetAllocation, sends them with RequestSyncAsync,
 * reports any failures and matches again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Repository;

namespace DosingChecker.Lanrilor
{
	/// <summary>
	/// Lanrilor割当ダイアログの共通部分
	/// 送信済ファイルを選び、既存のデータと照合して、追加・割当・無視を決めて同期する
	/// (画面の配置・一覧の操作・照合と同期の流れを持ち、入居者・職員ごとの違いは派生クラスで決める)
	/// </summary>
	/// <typeparam name="TResult">照合結果の1件の型</typeparam>
	/// <typeparam name="TItem">同期要求の1件の型</typeparam>
	public abstract class LanrilorAllocationDialogBase<TResult, TItem> : BaseClass
	{
		#region 定数

		/// <summary>処理：新しいデータとして追加</summary>
		protected const string ActionAdd = "追加";

		/// <summary>処理：既存のデータに割当</summary>
		protected const string ActionAllocate = "割当";

		/// <summary>処理：取り込まない</summary>
		protected const string ActionIgnore = "無視";

		/// <summary>処理：対象外(登録済・エラー)</summary>
		protected const string ActionNone = "－";

		#endregion

		#region 派生クラスとの受け渡し用の型

		/// <summary>
		/// 照合結果の種類(処理の選択肢を決める)
		/// </summary>
		protected enum CleansingRowKind
		{
			/// <summary>一致：割当・無視</summary>
			Match,

			/// <summary>新規：追加・割当・無視</summary>
			Add,

			/// <summary>登録済・他施設・コード重複・形式エラー：同期の対象外</summary>
			None,
		}

		/// <summary>
		/// 一覧の1行分の照合結果
		/// </summary>
		protected sealed class CleansingRow
		{
			/// <summary>照合結果(行のTagに入れる)</summary>
			public TResult Result { get; set; }

			/// <summary>照合結果の表示文字列</summary>
			public string ResultText { get; set; }

			/// <summary>照合結果と処理の間に並ぶ列の値</summary>
			public object[] Values { get; set; }

			/// <summary>照合結果の種類</summary>
			public CleansingRowKind Kind { get; set; }

			/// <summary>一致した割当先の表示文字列(一致の時だけ)</summary>
			public string MatchedTarget { get; set; }

			/// <summary>メッセージ</summary>
			public string Message { get; set; }
		}

		/// <summary>
		/// 照合の結果
		/// </summary>
		protected sealed class CleansingData
		{
			/// <summary>一覧の行</summary>
			public IList<CleansingRow> Rows { get; set; }

			/// <summary>割当先(表示文字列とUID)：一致したものと、どこにも一致しなかったもの</summary>
			public IEnumerable<KeyValuePair<string, Guid>> Targets { get; set; }

			/// <summary>どこにも一致しなかった割当先の表示文字列</summary>
			public string[] NonMatchedTargets { get; set; }
		}

		/// <summary>
		/// 同期の結果
		/// </summary>
		protected sealed class SyncOutcome
		{
			/// <summary>同期が成功したか</summary>
			public bool IsSyncSuccess { get; set; }

			/// <summary>同期できなかった項目(項目IDとメッセージ)</summary>
			public IList<KeyValuePair<Guid, string>> FailedItems { get; set; }
		}

		#endregion

		#region private変数等

		/// <summary>施設ID</summary>
		protected readonly Guid _facilityId;

		/// <summary>施設名</summary>
		protected readonly string _facilityName;

		/// <summary>Lanrilorリポジトリ</summary>
		protected readonly ILanrilorRestRepository _repository;

		/// <summary>選択した送信済ファイルID</summary>
		private Guid? _uploadFileId;

		/// <summary>割当先の表示文字列からUIDを引く辞書</summary>
		private readonly Dictionary<string, Guid> _targets = new Dictionary<string, Guid>();

		#endregion

		#region デザイナ変数

		/// <summary>
		/// Container disposed in Dispose; the form's controls are added to Controls rather than to
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label titleLabel;
		private Label facilityNameLabel;
		private TextBox facilityNameTextBox;
		private Label fileLabel;
		private TextBox fileTextBox;
		private ucCommandButton FileSelectButton;
		private DataGridView grid;
		private DataGridViewTextBoxColumn resultColumn;
		private DataGridViewComboBoxColumn actionColumn;
		private DataGridViewComboBoxColumn targetColumn;
		private DataGridViewTextBoxColumn messageColumn;
		private ucCommandButton SyncButton;
		private ucCommandButton CloseButton;

		#endregion

		#region 派生クラスで決めるもの

		/// <summary>対象の呼び名(「入居者」「職員」)</summary>
		protected abstract string SubjectName { get; }

		/// <summary>照合オプションの領域の高さ(この分だけ一覧を下げる)</summary>
		protected virtual int OptionAreaHeight => 0;

		/// <summary>
		/// 照合結果と処理の間に並ぶ列を作る
		/// </summary>
		protected abstract DataGridViewColumn[] CreateDataColumns();

		/// <summary>
		/// ファイル選択と一覧の間に置く照合オプションのコントロールを作る
		/// </summary>
		protected virtual Control[] CreateOptionControls()
		{
			// No extra controls by default; OptionAreaHeight of 0 then leaves the grid at its full
			// height.
			return Array.Empty<Control>();
		}

		/// <summary>
		/// 送信済ファイルを選ぶ(選ばなければnull)
		/// </summary>
		protected abstract Guid? ChooseUploadFile();

		/// <summary>
		/// 送信済ファイルを既存のデータと照合する(失敗した時はnull)
		/// </summary>
		/// <param name="uploadFileId">送信済ファイルID</param>
		protected abstract Task<CleansingData> RequestCleansingAsync(Guid uploadFileId);

		/// <summary>
		/// 照合結果から同期要求の1件を作る
		/// </summary>
		/// <param name="result">照合結果</param>
		/// <param name="itemId">項目ID</param>
		/// <param name="name">表示名</param>
		protected abstract TItem CreateSyncItem(TResult result, out Guid itemId, out string name);

		/// <summary>
		/// 同期要求の1件に割当先を入れる
		/// </summary>
		protected abstract void SetAllocation(TItem item, Guid targetUid);

		/// <summary>
		/// 選んだ処理をサーバに反映する(失敗した時はnull)
		/// </summary>
		protected abstract Task<SyncOutcome> RequestSyncAsync(Guid uploadFileId, TItem[] adds, TItem[] ignores, TItem[] allocations);

		#endregion

		/// <summary>
		/// Built from SubjectName, so a derived class gets its own name without overriding this.
		/// </summary>
		protected override string ThisName => $"Lanrilor{this.SubjectName}割当";

		#region コンストラクタ

		/// <summary>
		/// Lanrilor割当ダイアログ
		/// </summary>
		/// <param name="facilityId">施設ID</param>
		/// <param name="facilityName">施設名</param>
		protected LanrilorAllocationDialogBase(Guid facilityId, string facilityName)
		{
			this._facilityId = facilityId;
			// A null name becomes empty, so the facility text box and the file chooser always
			// receive a string.
			this._facilityName = facilityName ?? string.Empty;

			// InitializeComponent calls the abstract column and option factories, so derived
			// overrides must not depend on state set in the derived constructor.
			this.InitializeComponent();

			// The repository is created after the controls, and nothing uses it until a button is
			// clicked.
			this._repository = new LanrilorRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
		}

		#endregion

		#region イベント

		/// <summary>
		/// フォームロード
		/// </summary>
		private void Dialog_Load(object sender, EventArgs e)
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
				// An initialization failure is logged and reported, and then the dialog closes
				// instead of staying half set up.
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
				var uploadFileId = this.ChooseUploadFile();
				// Backing out of the chooser keeps the previous file, grid and choices unchanged.
				if (uploadFileId == null)
				{
					return;
				}

				// Stored before matching, so even if matching fails, the compare and sync buttons
				// keep working on this file.
				this._uploadFileId = uploadFileId;
				this.fileTextBox.Text = uploadFileId.Value.ToString();

				await this.CleansingAsync();
			}
			catch (Exception ex)
			{
				this.LogError(ex, MethodBase.GetCurrentMethod(), $"{this.SubjectName}の照合でエラーが発生しました。");
				this.ShowErrorDialog($"{this.SubjectName}の照合でエラーが発生しました。");
			}
		}

		/// <summary>
		/// 照合条件を変えて照合し直す(照合ボタンから呼ぶ)
		/// </summary>
		protected async Task CompareAsync()
		{
			// The guard is needed because CleansingAsync reads _uploadFileId.Value, which would
			// throw when no file is chosen.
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
				this.LogError(ex, MethodBase.GetCurrentMethod(), $"{this.SubjectName}の照合でエラーが発生しました。");
				this.ShowErrorDialog($"{this.SubjectName}の照合でエラーが発生しました。");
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

			// Commits any edit still open in a cell, so the combo values read below are the user's
			// latest choice.
			this.grid.EndEdit();

			var adds = new List<TItem>();
			var ignores = new List<TItem>();
			var allocations = new List<TItem>();
			var allocationUids = new List<Guid>();
			var names = new Dictionary<Guid, string>();
			foreach (DataGridViewRow row in this.grid.Rows)
			{
				var result = (TResult)row.Tag;
				// Rows showing ActionNone match no case, so they are left out of all three lists.
				var action = row.Cells[this.actionColumn.Index].Value as string;
				var target = row.Cells[this.targetColumn.Index].Value as string;
				// Called for every row, including rows that are left out, so names can label any
				// failed item id returned by the server.
				var item = this.CreateSyncItem(result, out var itemId, out var name);
				names[itemId] = name;

				switch (action)
				{
					case ActionAdd:
						adds.Add(item);
						break;
					case ActionIgnore:
						ignores.Add(item);
						break;
					case ActionAllocate:
						// An empty target is the blank choice placed first in each target list,
						// and a target not in _targets is rejected too; the first such row stops
						// the whole sync before anything is sent.
						if (string.IsNullOrEmpty(target) || !this._targets.ContainsKey(target))
						{
							this.ShowWarningDialog($"{names[itemId]} の割当先が選択されていません。");
							return;
						}
						this.SetAllocation(item, this._targets[target]);
						allocations.Add(item);
						allocationUids.Add(this._targets[target]);
						break;
				}
			}

			// 同じ割当先への重複割当は不可
			if (allocationUids.GroupBy(x => x).Any(x => x.Count() > 1))
			{
				this.ShowWarningDialog($"同じ{this.SubjectName}が複数の割当先に選択されています。");
				return;
			}

			if (!this.ShowYesNoDialogIsYes($"追加 {adds.Count}件、割当 {allocations.Count}件、無視 {ignores.Count}件 を同期しますか？"))
			{
				return;
			}

			try
			{
				SyncOutcome outcome;
				try
				{
					// The finally block releases the progress lock even when the request throws.
					this.VisibleToProgressLock();
					outcome = await this.RequestSyncAsync(this._uploadFileId.Value, adds.ToArray(), ignores.ToArray(), allocations.ToArray());
				}
				finally
				{
					this.InvisibleToProgressUnlock();
				}
				// A null result means the request did not succeed; nothing more is shown and the
				// grid is not matched again.
				if (outcome == null)
				{
					return;
				}

				var failedItems = outcome.FailedItems;
				// Success needs both the flag and an empty failure list; FailedItems must not be
				// null, because Any is called on it.
				if (outcome.IsSyncSuccess && !failedItems.Any())
				{
					this.ShowInfoDialog("同期が完了しました。");
				}
				else
				{
					// Each failure line is "name message"; an item id missing from names gets an
					// empty name.
					var messages = failedItems.Select(x => $"{(names.TryGetValue(x.Key, out var name) ? name : string.Empty)} {x.Value}");
					this.ShowWarningDialog($"同期できなかった{this.SubjectName}があります。" + Environment.NewLine + string.Join(Environment.NewLine, messages));
				}

				// 同期後の状態で照合し直す
				await this.CleansingAsync();
			}
			catch (Exception ex)
			{
				// Covers exceptions from both the sync request and the matching run that follows
				// it.
				this.LogError(ex, MethodBase.GetCurrentMethod(), $"{this.SubjectName}の同期でエラーが発生しました。");
				this.ShowErrorDialog($"{this.SubjectName}の同期でエラーが発生しました。");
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
			// Only changes in the action column matter, and events that Dgv.Nothing reports on are
			// skipped.
			if (Dgv.Nothing(this.grid, e) || e.ColumnIndex != this.actionColumn.Index)
			{
				return;
			}

			var row = this.grid.Rows[e.RowIndex];
			var isAllocate = (row.Cells[this.actionColumn.Index].Value as string) == ActionAllocate;
			// A target can be edited only while the action is allocate; any other action also
			// clears the target, so SyncButton_Click never reads an old choice.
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
				// Committing as soon as the cell is dirty raises CellValueChanged right after a
				// combo pick, not when the user leaves the cell.
				this.grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// 一覧の値エラーは表示しない(選択肢にない値は空として扱う)
		/// </summary>
		private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// The exception is not thrown again, so a bad value only leaves the cell as it is.
			e.ThrowException = false;
		}

		#endregion

		#region 照合

		/// <summary>
		/// 送信済ファイルのデータを既存のデータと照合して一覧に表示する
		/// </summary>
		private async Task CleansingAsync()
		{
			CleansingData data;
			try
			{
				this.VisibleToProgressLock();
				// Callers check _uploadFileId first, so Value is set here.
				data = await this.RequestCleansingAsync(this._uploadFileId.Value);
			}
			finally
			{
				this.InvisibleToProgressUnlock();
			}
			if (data == null)
			{
				// On a failed request the previous _targets and rows are kept as they were.
				return;
			}

			// 割当先：一致したものと、どこにも一致しなかったもの
			this._targets.Clear();
			foreach (var target in data.Targets)
			{
				// The indexer overwrites, so two targets with the same display text keep the later
				// UID instead of throwing.
				this._targets[target.Key] = target.Value;
			}
			var nonMatchedTexts = data.NonMatchedTargets;

			// Clearing the rows also drops any action and target the user had picked.
			this.grid.Rows.Clear();
			foreach (var cleansingRow in data.Rows)
			{
				// The order must match the grid's columns: result, data columns, action, target,
				// message; with five data columns that is 1 + 5 + 1 + 1 + 1 = 9 values.
				var values = new List<object> { cleansingRow.ResultText };
				values.AddRange(cleansingRow.Values);
				values.Add(null);
				values.Add(null);
				values.Add(cleansingRow.Message);
				var index = this.grid.Rows.Add(values.ToArray());
				var row = this.grid.Rows[index];
				// SyncButton_Click casts this Tag back to TResult.
				row.Tag = cleansingRow.Result;

				var actionCell = (DataGridViewComboBoxCell)row.Cells[this.actionColumn.Index];
				var targetCell = (DataGridViewComboBoxCell)row.Cells[this.targetColumn.Index];
				// The blank entry goes first so the target can be left unset; SyncButton_Click
				// treats blank as not chosen.
				targetCell.Items.Add(string.Empty);
				switch (cleansingRow.Kind)
				{
					case CleansingRowKind.Match:
						var matched = cleansingRow.MatchedTarget;
						// A matched row cannot be added, and the options are in place before Value
						// is set, so the value is always one of the cell's Items.
						actionCell.Items.AddRange(ActionAllocate, ActionIgnore);
						targetCell.Items.Add(matched);
						// The target list offers the matched target first, then every target that
						// matched no row.
						targetCell.Items.AddRange(nonMatchedTexts);
						actionCell.Value = ActionAllocate;
						targetCell.Value = matched;
						break;
					case CleansingRowKind.Add:
						actionCell.Items.AddRange(ActionAdd, ActionAllocate, ActionIgnore);
						targetCell.Items.AddRange(nonMatchedTexts);
						// New rows default to add, and the target stays locked until the user
						// switches to allocate.
						actionCell.Value = ActionAdd;
						targetCell.Value = string.Empty;
						targetCell.ReadOnly = true;
						break;
					default:
						// 登録済・他施設・コード重複・形式エラーは同期の対象外
						actionCell.Items.Add(ActionNone);
						// The single option keeps the value valid, and both locked cells leave the
						// row out of every sync list.
						actionCell.Value = ActionNone;
						targetCell.Value = string.Empty;
						actionCell.ReadOnly = true;
						targetCell.ReadOnly = true;
						break;
				}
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
		protected static void SetupButton(ucCommandButton button, string name, string text, ucCommandButton.BackgroundColorType color, ucCommandButton.IconType icon, Point location, AnchorStyles anchor, int tabIndex, EventHandler click)
		{
			// Every button gets the same 120 by 38 size; only position, anchor and tab order
			// differ.
			ControlHelper.SetupCommandButton(button, name, text, color, icon, location, new Size(120, 38), click);
			button.Anchor = anchor;
			button.TabIndex = tabIndex;
		}

		/// <summary>
		/// 一覧の列を設定する
		/// </summary>
		protected static void SetupColumn(DataGridViewColumn column, string name, string headerText, int width, bool readOnly)
		{
			column.HeaderText = headerText;
			column.Name = name;
			column.ReadOnly = readOnly;
			// Header clicks never reorder rows, so the grid keeps the order the server returned.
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
			var optionControls = this.CreateOptionControls();
			this.grid = new DataGridView();
			this.resultColumn = new DataGridViewTextBoxColumn();
			var dataColumns = this.CreateDataColumns();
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
			this.titleLabel.Text = $"Lanrilor {this.SubjectName}割当";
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
			// grid(照合オプションの分だけ下げる)
			//
			var columns = new List<DataGridViewColumn> { this.resultColumn };
			columns.AddRange(dataColumns);
			columns.Add(this.actionColumn);
			columns.Add(this.targetColumn);
			columns.Add(this.messageColumn);
			this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grid.BackgroundColor = Color.White;
			this.grid.Columns.AddRange(columns.ToArray());
			this.grid.EditMode = DataGridViewEditMode.EditOnEnter;
			this.grid.Location = new Point(12, 130 + this.OptionAreaHeight);
			this.grid.Name = "grid";
			this.grid.Size = new Size(976, 456 - this.OptionAreaHeight);
			this.grid.TabIndex = 5;
			this.grid.CellValueChanged += new DataGridViewCellEventHandler(this.Grid_CellValueChanged);
			this.grid.CurrentCellDirtyStateChanged += new EventHandler(this.Grid_CurrentCellDirtyStateChanged);
			this.grid.DataError += new DataGridViewDataErrorEventHandler(this.Grid_DataError);
			SetupColumn(this.resultColumn, "resultColumn", "照合結果", 80, true);
			SetupColumn(this.actionColumn, "actionColumn", "処理", 70, false);
			SetupColumn(this.targetColumn, "targetColumn", $"割当先の{this.SubjectName}", 200, false);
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
			// ダイアログ本体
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
			foreach (var control in optionControls)
			{
				this.Controls.Add(control);
			}
			this.Controls.Add(this.grid);
			this.Controls.Add(this.SyncButton);
			this.Controls.Add(this.CloseButton);
			this.MinimizeBox = false;
			this.Name = this.GetType().Name;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = $"Lanrilor{this.SubjectName}割当画面";
			this.Load += new EventHandler(this.Dialog_Load);
			((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
