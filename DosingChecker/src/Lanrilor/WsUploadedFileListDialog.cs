/*
 * A modal dialog that lists the JSON files already sent to one facility for one file kind, lets
 * the user send a new file, view a file's content, and pick one successfully sent entry. The
 * static Show methods build the dialog, show it modally and read UploadFileId before it is
 * disposed. Load checks the kind, shows the facility name and fetches the list through the
 * repository. The refresh, send and view handlers share ReFleshInternalAsync, and each one locks
 * the form while it waits and unlocks it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DosingChecker.Config;
using PrescribeCommon;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Common;

namespace DosingChecker.Lanrilor
{
	/// <summary>
	/// Lanrilor送信済ファイル一覧表示＆選択ダイアログ
	/// </summary>
	public class WsUploadedFileListDialog : BaseClass
	{

		#region private変数等

		/// <summary>
		/// 送信ファイル種別
		/// </summary>
		private readonly FileKind _fileKind;

		/// <summary>
		/// 送信先施設ID
		/// </summary>
		private readonly Guid _facilityId;

		/// <summary>
		/// 送信先施設名
		/// </summary>
		private readonly string _facilityName;

		/// <summary>
		/// 受入れファイル送信用リポジトリ
		/// </summary>
		private readonly ILanrilorRestRepository _repository;

		#endregion

		#region デザイナ変数

		/// <summary>
		/// Owns the bindingSource, so Dispose releases it through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TextBox facilityNameTextBox;
		private Label facilityNameLabel;
		private GroupBox groupBox2;
		/// <summary>
		/// Columns are declared by hand because AutoGenerateColumns is false, and the grid binds to
		/// bindingSource.
		/// </summary>
		private DataGridView grid;
		private ucCommandButton ReFleshButton;
		private ucCommandButton FileSelectButton;
		private ucCommandButton SendFileButton;
		private ucCommandButton CloseButton;
		/// <summary>
		/// Holds the GridBindModel rows, and its Current item is what the select button reads.
		/// </summary>
		private BindingSource bindingSource;
		private DataGridViewTextBoxColumn KindTextColumn;
		/// <summary>
		/// Its Name, "SelectButton", is the string Grid_CellContentClick matches to open the
		/// content viewer.
		/// </summary>
		private DataGridViewButtonColumn SelectButton;
		private DataGridViewTextBoxColumn uploadIdDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn uploadAtDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn kindTextDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn isSuccessDataGridViewCheckBoxColumn;
		private DataGridViewCheckBoxColumn isCompletedDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;

		#endregion

		#region プロパティ

		/// <summary>
		/// 選択した送信済ファイルID
		/// </summary>
		public Guid? UploadFileId { get; set; }

		#endregion

		#region コンストラクタ

		/// <summary>
		/// Lanrilor送信済ファイル一覧ダイアログ初期化
		/// </summary>
		/// <param name="fileKind">送信種別</param>
		/// <param name="facilityId">送信先施設ID</param>
		/// <param name="facilityName">送信先施設名</param>
		public WsUploadedFileListDialog(FileKind fileKind, Guid facilityId, string facilityName)
		{
			// These fields are set before InitializeComponent, and Load reads them later when the
			// form is shown.
			this._fileKind = fileKind;
			this._facilityId = facilityId;
			this._facilityName = facilityName;

			this.InitializeComponent();

			// The repository is built after InitializeComponent and is handed this form, so its
			// status-code message box has a live owner.
			this._repository = new LanrilorRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
		}

		#endregion

		#region Public static  Method

		/// <summary>
		/// ダイアログ表示
		/// </summary>
		/// <param name="facilityId">送信先施設ID</param>
		/// <param name="facilityName">送信先施設名</param>
		/// <param name="win32Window">オーナーウィンドウ</param>
		/// <returns>選択した送信済ファイルID</returns>
		public static Guid? ShowResident(Guid facilityId, string facilityName, IWin32Window win32Window)
		{
			// Fixes the kind to Resident. ShowStaff below does the same for Staff, and both return
			// null unless a row was chosen.
			var uploadFileId= ShowInternal(FileKind.Resident, facilityId, facilityName, win32Window);
			return uploadFileId;
		}

		/// <summary>
		/// ダイアログ表示
		/// </summary>
		/// <param name="facilityId">送信先施設ID</param>
		/// <param name="facilityName">送信先施設名</param>
		/// <param name="win32Window">オーナーウィンドウ</param>
		/// <returns>選択した送信済ファイルID</returns>
		public static Guid? ShowStaff(Guid facilityId, string facilityName, IWin32Window win32Window)
		{
			var uploadFileId = ShowInternal(FileKind.Staff, facilityId, facilityName, win32Window);
			return uploadFileId;
		}

		/// <summary>
		/// ダイアログ表示
		/// </summary>
		/// <param name="fileKind">送信ファイル種別</param>
		/// <param name="facilityId">送信先施設ID</param>
		/// <param name="facilityName">送信先施設名</param>
		/// <param name="win32Window">オーナーウィンドウ</param>
		/// <returns>選択した送信済ファイルID</returns>
		public static Guid? ShowInternal(FileKind fileKind, Guid facilityId, string facilityName, IWin32Window win32Window)
		{
			// Stays null unless FileSelectButton_Click stored a successfully sent row's ID.
			Guid? uploadFileId;

			using (var dialog = new WsUploadedFileListDialog(fileKind, facilityId, facilityName))
			{
				// The DialogResult that ShowDialog returns is not used. Only UploadFileId decides
				// the outcome.
				dialog.ShowDialog(win32Window);
				// The selection is read after ShowDialog returns and before the using block
				// disposes the form.
				uploadFileId = dialog.UploadFileId;
			}

			return uploadFileId;
		}

		#endregion

		#region イベント

		/// <summary>
		/// フォームロード
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">イベント引数</param>
		private async void WsUploadedFileListDialog_Load(object sender, EventArgs e)
		{
			// Load is async void, so every exception is caught here, and none reaches the message
			// loop.
			try
			{
				this.Init();

				// The kind comes from the caller and may be a cast integer outside the enum. An
				// undefined value would otherwise reach Enum.GetName in ReFleshInternalAsync, so
				// it is rejected here and the dialog closes.
				if (!Enum.IsDefined(typeof(FileKind), this._fileKind))
				{
					// The error is shown first and then the form closes. The finally block still
					// runs the unlock.
					this.ShowErrorDialog("種別が特定できません。");
					this.Close();
					return;
				}

				this.facilityNameTextBox.Text = this._facilityName;

				// The form is locked before the first fetch so the user cannot act on an empty
				// grid while it loads.
				this.VisibleToProgressLock();

				// While this awaits, the form is already visible but locked.
				await this.ReFleshInternalAsync();
			}
			catch (Exception ex)
			{
				this.LogInitializeError(ex, System.Reflection.MethodBase.GetCurrentMethod());
				this.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
				this.Close();
			}
			finally
			{
				// This runs on every path out of Load, including the early return above and the
				// catch. The unlock must tolerate being called when the lock was never taken.
				this.InvisibleToProgressUnlock();
			}
		}

		/// <summary>
		/// 再表示ボタンクリック
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">イベント引数</param>
		private async void ReFleshButton_Click(object sender, EventArgs e)
		{
			// The message is set before the try block so that both the log entry and the error
			// dialog use the same text.
			string message = MessageResource.ViewReFleshFailed;

			try
			{
				// The refresh path shows the processing indicator but shares the same unlock in
				// its finally block.
				this.VisibleToProcessing();

				await this.ReFleshInternalAsync();
			}
			catch (Exception ex)
			{
				this.LogError(ex, System.Reflection.MethodBase.GetCurrentMethod(), message);
				this.ShowErrorDialog(message);
			}
			finally
			{
				this.InvisibleToProgressUnlock();
			}
		}

		/// <summary>
		/// 再表示ボタンクリック内部処理
		/// </summary>
		/// <returns>タスク</returns>
		private async Task ReFleshInternalAsync()
		{
			// The kind is sent as the enum member name, for example FileKind.Staff is sent as
			// "Staff", so renaming a member changes the request.
			var result = await this._repository.ImportJsonGetListAsync(
				this._facilityId, Enum.GetName(typeof(FileKind), this._fileKind), System.Threading.CancellationToken.None);

			// On a failed status the method returns before clearing, so the grid keeps the rows
			// from the last successful load.
			if (!result.IsSuccessfulStatusCode)
			{
				return;
			}

			// The grid is cleared before the empty check, so a successful response with no items
			// leaves no stale rows behind.
			this.bindingSource.DataSource = new GridBindModel[0];

			// On a successful response with no items, the user gets a notice and the grid stays
			// empty.
			if (result.Result.Items.Any() == false)
			{
				MsgBox.Info(this, "ファイルが存在しませんでした。", "通知");
				return;
			}

			// Each response item becomes one grid row, and its fields are copied one to one.
			// KindForDisplay supplies the display text, and both KindText columns show it.
			GridBindModel[] gridDataSource = result.Result.Items.Select(x => new GridBindModel()
			{
				UploadId = x.UploadId,
				UploadAt = x.UploadAt,
				KindText = x.KindForDisplay,
				FileName = x.FileName,
				IsSuccess = x.IsSuccess,
				IsCompleted = x.IsCompleted
			}).ToArray();

			// The source is reset to null first and only then given the new array, so the grid
			// rebinds to the fresh rows.
			this.bindingSource.DataSource = null;
			this.bindingSource.DataSource = gridDataSource;
		}

		/// <summary>
		/// ファイル選択ボタンクリック
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">イベント引数</param>
		private void FileSelectButton_Click(object sender, EventArgs e)
		{
			try
			{
				// This is null when the grid has no rows, and the handler then does nothing.
				GridBindModel gridData = this.bindingSource.Current as GridBindModel;

				if (gridData == null)
				{
					return;
				}

				// Only rows flagged as successfully sent may be chosen. IsCompleted is not checked
				// here.
				if (!gridData.IsSuccess)
				{
					this.ShowWarningDialog("選択したファイルは利用することができません。");
					return;
				}

				// The ID is stored before DialogResult is set, because setting DialogResult closes
				// the form.
				this.UploadFileId = gridData.UploadId;
				// Setting DialogResult on a modal form closes it. If the dialog closes any other
				// way, UploadFileId stays null, which callers read as "no selection".
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				string message = "ファイル選択処理でエラーが発生した。";
				this.LogError(ex, System.Reflection.MethodBase.GetCurrentMethod(), message);
				this.ShowErrorDialog(message);
			}
		}

		/// <summary>
		/// ファイル送信ボタンクリック：選んだJSONファイルを種別の送信先へ送り、一覧を再表示する
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">イベント引数</param>
		private async void SendFileButton_Click(object sender, EventArgs e)
		{
			try
			{
				// ChooseSendFile is virtual, so a subclass can supply the file without the
				// OpenFileDialog. A null result means the user cancelled.
				var file = this.ChooseSendFile();
				if (file == null)
				{
					return;
				}

				// The lock is taken only after a file was chosen. The early return above still
				// reaches the unlock in the finally block.
				this.VisibleToProgressLock();

				var cx = System.Threading.CancellationToken.None;
				// The same file name and text serve all three upload calls below.
				var request = new WsRev2ImportJsonUploadRestRequestDto { FileName = file.Value.FileName, JsonText = file.Value.Text };
				// The kind picks the endpoint. For example, Staff calls
				// ImportStaffsJsonUploadAsync with the facility ID. Any kind other than Resident
				// or Staff goes to ImportZikikanManyJsonFileUploadAsync, which takes no facility
				// ID.
				var sent = this._fileKind == FileKind.Resident ? (await this._repository.ImportResidentsJsonUploadAsync(this._facilityId, request, cx)).IsSuccessfulStatusCode
					: this._fileKind == FileKind.Staff ? (await this._repository.ImportStaffsJsonUploadAsync(this._facilityId, request, cx)).IsSuccessfulStatusCode
					: (await this._repository.ImportZikikanManyJsonFileUploadAsync(new WsRev2ImportZikikanManyJsonFileUploadRestRequestDto { FileName = request.FileName, JsonText = request.JsonText }, cx)).IsSuccessfulStatusCode;
				// The list reloads only after a successful status. On a failed status the grid is
				// left as it was, and no message is shown from here.
				if (sent)
				{
					await this.ReFleshInternalAsync();
				}
			}
			catch (Exception ex)
			{
				string message = "ファイル送信処理でエラーが発生しました。";
				this.LogError(ex, System.Reflection.MethodBase.GetCurrentMethod(), message);
				this.ShowErrorDialog(message);
			}
			finally
			{
				this.InvisibleToProgressUnlock();
			}
		}

		/// <summary>
		/// 送信するJSONファイルを選ぶ(選ばなければnull)
		/// </summary>
		protected virtual (string FileName, string Text)? ChooseSendFile()
		{
			return ChooseJsonFile(this);
		}

		/// <summary>
		/// JSONファイルを選んで読む(選ばなければnull)
		/// </summary>
		/// <param name="owner">オーナーウィンドウ</param>
		/// <returns>ファイル名と内容</returns>
		internal static (string FileName, string Text)? ChooseJsonFile(IWin32Window owner)
		{
			// CheckFileExists keeps the dialog from returning OK for a path that does not exist.
			using (var dialog = new OpenFileDialog { Filter = "JSONファイル(*.json)|*.json|すべてのファイル(*.*)|*.*", Title = "送信ファイル選択", CheckFileExists = true, RestoreDirectory = true })
			{
				if (dialog.ShowDialog(owner) != DialogResult.OK)
				{
					return null;
				}
				// Only the file's name is sent, without its folder, so a file chosen as
				// C:\data\a.json is sent as "a.json". The content is read as UTF-8, and read
				// errors go to the caller's catch block.
				return (Path.GetFileName(dialog.FileName), File.ReadAllText(dialog.FileName, Encoding.UTF8));
			}
		}

		/// <summary>
		/// 閉じるボタンクリック
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">イベント引数</param>
		private void CloseButton_Click(object sender, EventArgs e)
		{
			// Close leaves UploadFileId as it is, so ShowInternal returns null unless a row was
			// selected.
			this.Close();
		}

		/// <summary>
		/// ファイル内容参照
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">イベント引数</param>
		private async void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks for which Dgv.Nothing returns true are ignored.
			if (Dgv.Nothing(this.grid, e.ColumnIndex, e.RowIndex))
			{
				return;
			}

			// This compares against the column's Name set in InitializeComponent. Renaming that
			// column silently disables the file-content view.
			if (string.Equals(Dgv.ColumnName(this.grid, e), "SelectButton"))
			{
				try
				{
					// The row's bound item is read directly rather than through
					// bindingSource.Current, because clicking a cell button need not move the
					// current row first.
					var gridData = this.grid.Rows[e.RowIndex].DataBoundItem as GridBindModel;

					if (gridData == null)
					{
						return;
					}

					// The lock is taken only after a bound row is found, so the returns above
					// never lock the form.
					this.VisibleToProgressLock();

					// The content is fetched from the server each time by the row's UploadId. The
					// grid does not cache it.
					var restResult = await this._repository.ImportJsonGetAsync(
						this._facilityId, gridData.UploadId, System.Threading.CancellationToken.None);

					// On a failed status no viewer opens, and the finally block still unlocks the
					// form.
					if (!restResult.IsSuccessfulStatusCode)
					{
						return;
					}

					// The viewer opens modally over this form and is disposed once it closes.
					using (var dialog = new WsFileViewerDialog(restResult.Result.FileName, restResult.Result.Text))
					{
						dialog.ShowDialog(this);
					}
				}
				catch (Exception ex)
				{
					// This failure is only logged; unlike the other handlers, no error dialog is
					// shown.
					this.LogError(ex, System.Reflection.MethodBase.GetCurrentMethod(), "JSON内容取得失敗");
				}
				finally
				{
					this.InvisibleToProgressUnlock();
				}
			}
		}

		#endregion

		#region デザイナ

		/// <summary>
		/// 使用中のリソースを解放
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合true</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is created in InitializeComponent, and the null check also
			// covers a Dispose call before it exists.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロール初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var headerStyle = new DataGridViewCellStyle();
			var cellStyle = new DataGridViewCellStyle();
			var kindCellStyle = new DataGridViewCellStyle();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(WsUploadedFileListDialog));
			this.facilityNameTextBox = new TextBox();
			this.facilityNameLabel = new Label();
			this.groupBox2 = new GroupBox();
			this.grid = new DataGridView();
			this.KindTextColumn = new DataGridViewTextBoxColumn();
			this.SelectButton = new DataGridViewButtonColumn();
			this.uploadIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.uploadAtDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.kindTextDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.isSuccessDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
			this.isCompletedDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
			this.fileNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.bindingSource = new BindingSource(this.components);
			this.ReFleshButton = new ucCommandButton();
			this.FileSelectButton = new ucCommandButton();
			this.SendFileButton = new ucCommandButton();
			this.CloseButton = new ucCommandButton();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bindingSource).BeginInit();
			this.SuspendLayout();

			// facilityNameTextBox
			this.facilityNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.facilityNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.facilityNameTextBox.Location = new System.Drawing.Point(120, 12);
			this.facilityNameTextBox.Name = "facilityNameTextBox";
			this.facilityNameTextBox.ReadOnly = true;
			this.facilityNameTextBox.Size = new System.Drawing.Size(941, 23);
			this.facilityNameTextBox.TabIndex = 4;

			// facilityNameLabel
			this.facilityNameLabel.AutoSize = true;
			this.facilityNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.facilityNameLabel.Location = new System.Drawing.Point(18, 18);
			this.facilityNameLabel.Name = "facilityNameLabel";
			this.facilityNameLabel.Size = new System.Drawing.Size(98, 14);
			this.facilityNameLabel.TabIndex = 3;
			this.facilityNameLabel.Text = "送信先施設名：";

			// groupBox2
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.grid);
			this.groupBox2.Controls.Add(this.ReFleshButton);
			this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.groupBox2.Location = new System.Drawing.Point(21, 51);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(1040, 417);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "送信済ファイル一覧";

			// grid
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeColumns = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.grid.AutoGenerateColumns = false;
			this.grid.BackgroundColor = System.Drawing.Color.White;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = System.Drawing.SystemColors.Control;
			headerStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			this.grid.ColumnHeadersDefaultCellStyle = headerStyle;
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grid.Columns.AddRange(new DataGridViewColumn[]
			{
				this.KindTextColumn,
				this.SelectButton,
				this.uploadIdDataGridViewTextBoxColumn,
				this.uploadAtDataGridViewTextBoxColumn,
				this.kindTextDataGridViewTextBoxColumn,
				this.isSuccessDataGridViewCheckBoxColumn,
				this.isCompletedDataGridViewCheckBoxColumn,
				this.fileNameDataGridViewTextBoxColumn
			});
			this.grid.DataSource = this.bindingSource;
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = System.Drawing.SystemColors.Window;
			cellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			cellStyle.SelectionForeColor = System.Drawing.Color.Black;
			cellStyle.WrapMode = DataGridViewTriState.False;
			this.grid.DefaultCellStyle = cellStyle;
			this.grid.Location = new System.Drawing.Point(6, 57);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowHeadersVisible = false;
			this.grid.RowTemplate.Height = 21;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size(1028, 347);
			this.grid.TabIndex = 0;
			this.grid.CellContentClick += this.Grid_CellContentClick;

			// KindTextColumn
			this.KindTextColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.KindTextColumn.DataPropertyName = "KindText";
			kindCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.KindTextColumn.DefaultCellStyle = kindCellStyle;
			this.KindTextColumn.HeaderText = "送信種別";
			this.KindTextColumn.MinimumWidth = 70;
			this.KindTextColumn.Name = "KindTextColumn";
			this.KindTextColumn.ReadOnly = true;
			this.KindTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.KindTextColumn.Width = 70;

			// SelectButton
			this.SelectButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.SelectButton.HeaderText = "ファイル内容";
			this.SelectButton.MinimumWidth = 70;
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.ReadOnly = true;
			this.SelectButton.Resizable = DataGridViewTriState.True;
			this.SelectButton.Text = "参照";
			this.SelectButton.UseColumnTextForButtonValue = true;
			this.SelectButton.Width = 70;

			// uploadIdDataGridViewTextBoxColumn
			this.uploadIdDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.uploadIdDataGridViewTextBoxColumn.DataPropertyName = "UploadId";
			this.uploadIdDataGridViewTextBoxColumn.HeaderText = "送信ID";
			this.uploadIdDataGridViewTextBoxColumn.Name = "uploadIdDataGridViewTextBoxColumn";
			this.uploadIdDataGridViewTextBoxColumn.ReadOnly = true;
			this.uploadIdDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.uploadIdDataGridViewTextBoxColumn.Width = 46;

			// uploadAtDataGridViewTextBoxColumn
			this.uploadAtDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.uploadAtDataGridViewTextBoxColumn.DataPropertyName = "UploadAt";
			this.uploadAtDataGridViewTextBoxColumn.HeaderText = "更新日";
			this.uploadAtDataGridViewTextBoxColumn.Name = "uploadAtDataGridViewTextBoxColumn";
			this.uploadAtDataGridViewTextBoxColumn.ReadOnly = true;
			this.uploadAtDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.uploadAtDataGridViewTextBoxColumn.Width = 47;

			// kindTextDataGridViewTextBoxColumn
			this.kindTextDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.kindTextDataGridViewTextBoxColumn.DataPropertyName = "KindText";
			this.kindTextDataGridViewTextBoxColumn.HeaderText = "種別";
			this.kindTextDataGridViewTextBoxColumn.Name = "kindTextDataGridViewTextBoxColumn";
			this.kindTextDataGridViewTextBoxColumn.ReadOnly = true;
			this.kindTextDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.kindTextDataGridViewTextBoxColumn.Width = 35;

			// isSuccessDataGridViewCheckBoxColumn
			this.isSuccessDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.isSuccessDataGridViewCheckBoxColumn.DataPropertyName = "IsSuccess";
			this.isSuccessDataGridViewCheckBoxColumn.HeaderText = "送信結果";
			this.isSuccessDataGridViewCheckBoxColumn.Name = "isSuccessDataGridViewCheckBoxColumn";
			this.isSuccessDataGridViewCheckBoxColumn.ReadOnly = true;
			this.isSuccessDataGridViewCheckBoxColumn.Width = 59;

			// isCompletedDataGridViewCheckBoxColumn
			this.isCompletedDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.isCompletedDataGridViewCheckBoxColumn.DataPropertyName = "IsCompleted";
			this.isCompletedDataGridViewCheckBoxColumn.HeaderText = "完了結果";
			this.isCompletedDataGridViewCheckBoxColumn.Name = "isCompletedDataGridViewCheckBoxColumn";
			this.isCompletedDataGridViewCheckBoxColumn.ReadOnly = true;
			this.isCompletedDataGridViewCheckBoxColumn.Width = 59;

			// fileNameDataGridViewTextBoxColumn
			this.fileNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
			this.fileNameDataGridViewTextBoxColumn.HeaderText = "ファイル名";
			this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
			this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.fileNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.fileNameDataGridViewTextBoxColumn.Width = 57;

			// bindingSource
			this.bindingSource.DataSource = typeof(GridBindModel);

			// ReFleshButton
			this.ReFleshButton.ActiveBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("ReFleshButton.ActiveBackgroundImage");
			this.ReFleshButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.ReFleshButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
			this.ReFleshButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("ReFleshButton.BackgroundImage");
			this.ReFleshButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.ReFleshButton.CustomIcon = ucCommandButton.IconType.None;
			this.ReFleshButton.DefaultBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("ReFleshButton.DefaultBackgroundImage");
			this.ReFleshButton.DisabledBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("ReFleshButton.DisabledBackgroundImage");
			this.ReFleshButton.FlatAppearance.BorderSize = 0;
			this.ReFleshButton.FlatStyle = FlatStyle.Flat;
			this.ReFleshButton.Font = new System.Drawing.Font("メイリオ", 10F);
			this.ReFleshButton.ForeColor = System.Drawing.Color.White;
			this.ReFleshButton.HoverBackgtroundImage = (System.Drawing.Bitmap)resources.GetObject("ReFleshButton.HoverBackgtroundImage");
			this.ReFleshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ReFleshButton.ImagePerSize = 0.5F;
			this.ReFleshButton.Location = new System.Drawing.Point(959, 19);
			this.ReFleshButton.Name = "ReFleshButton";
			this.ReFleshButton.Size = new System.Drawing.Size(75, 32);
			this.ReFleshButton.TabIndex = 7;
			this.ReFleshButton.Text = "再表示";
			this.ReFleshButton.UseVisualStyleBackColor = true;
			this.ReFleshButton.Click += this.ReFleshButton_Click;

			// FileSelectButton
			this.FileSelectButton.ActiveBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("FileSelectButton.ActiveBackgroundImage");
			this.FileSelectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.FileSelectButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
			this.FileSelectButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("FileSelectButton.BackgroundImage");
			this.FileSelectButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.FileSelectButton.CustomIcon = ucCommandButton.IconType.None;
			this.FileSelectButton.DefaultBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("FileSelectButton.DefaultBackgroundImage");
			this.FileSelectButton.DisabledBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("FileSelectButton.DisabledBackgroundImage");
			this.FileSelectButton.FlatAppearance.BorderSize = 0;
			this.FileSelectButton.FlatStyle = FlatStyle.Flat;
			this.FileSelectButton.Font = new System.Drawing.Font("メイリオ", 12F);
			this.FileSelectButton.ForeColor = System.Drawing.Color.White;
			this.FileSelectButton.HoverBackgtroundImage = (System.Drawing.Bitmap)resources.GetObject("FileSelectButton.HoverBackgtroundImage");
			this.FileSelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.FileSelectButton.ImagePerSize = 0.5F;
			this.FileSelectButton.Location = new System.Drawing.Point(857, 479);
			this.FileSelectButton.Name = "FileSelectButton";
			this.FileSelectButton.Size = new System.Drawing.Size(99, 47);
			this.FileSelectButton.TabIndex = 11;
			this.FileSelectButton.Text = "選択";
			this.FileSelectButton.UseVisualStyleBackColor = true;
			this.FileSelectButton.Click += this.FileSelectButton_Click;

			// SendFileButton
			this.SendFileButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.SendFileButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Green;
			this.SendFileButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.SendFileButton.CustomIcon = ucCommandButton.IconType.None;
			this.SendFileButton.FlatAppearance.BorderSize = 0;
			this.SendFileButton.FlatStyle = FlatStyle.Flat;
			this.SendFileButton.Font = new System.Drawing.Font("メイリオ", 12F);
			this.SendFileButton.ForeColor = System.Drawing.Color.White;
			this.SendFileButton.Location = new System.Drawing.Point(21, 479);
			this.SendFileButton.Name = "SendFileButton";
			this.SendFileButton.Size = new System.Drawing.Size(130, 47);
			this.SendFileButton.TabIndex = 12;
			this.SendFileButton.Text = "ファイル送信";
			this.SendFileButton.Click += this.SendFileButton_Click;

			// CloseButton
			this.CloseButton.ActiveBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("CloseButton.ActiveBackgroundImage");
			this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
			this.CloseButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("CloseButton.BackgroundImage");
			this.CloseButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
			this.CloseButton.DefaultBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("CloseButton.DefaultBackgroundImage");
			this.CloseButton.DisabledBackgroundImage = (System.Drawing.Bitmap)resources.GetObject("CloseButton.DisabledBackgroundImage");
			this.CloseButton.FlatAppearance.BorderSize = 0;
			this.CloseButton.FlatStyle = FlatStyle.Flat;
			this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
			this.CloseButton.ForeColor = System.Drawing.Color.Black;
			this.CloseButton.HoverBackgtroundImage = (System.Drawing.Bitmap)resources.GetObject("CloseButton.HoverBackgtroundImage");
			this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CloseButton.ImagePerSize = 0.5F;
			this.CloseButton.Location = new System.Drawing.Point(962, 479);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(99, 47);
			this.CloseButton.TabIndex = 10;
			this.CloseButton.Text = "閉じる";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += this.CloseButton_Click;

			// WsUploadedFileListDialog
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
			this.ClientSize = new System.Drawing.Size(1073, 536);
			this.Controls.Add(this.FileSelectButton);
			this.Controls.Add(this.SendFileButton);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.facilityNameTextBox);
			this.Controls.Add(this.facilityNameLabel);
			this.MaximumSize = new System.Drawing.Size(1089, 575);
			this.MinimumSize = new System.Drawing.Size(1089, 575);
			this.Name = "WsUploadedFileListDialog";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "アップロード済ファイル一覧";
			this.Load += this.WsUploadedFileListDialog_Load;
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bindingSource).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region GridBindModel

		/// <summary>
		/// グリッド用データモデル
		/// </summary>
		public class GridBindModel
		{
			/// <summary>
			/// UploadId
			/// </summary>
			public Guid UploadId { get; set; }

			/// <summary>
			/// UploadAt
			/// </summary>
			public DateTimeOffset UploadAt { get; set; }

			/// <summary>
			/// Kind
			/// </summary>
			public string KindText { get; set; }

			/// <summary>
			/// IsSuccess
			/// </summary>
			public bool IsSuccess { get; set; }

			/// <summary>
			/// IsCompleted
			/// </summary>
			public bool IsCompleted { get; set; }

			/// <summary>
			/// FileName
			/// </summary>
			public string FileName { get; set; }
		}

		#endregion

		/// <summary>
		/// 送信ファイル種別
		/// </summary>
		public enum FileKind
		{
			/// <summary>
			/// Numbering starts at 1, so default(FileKind), which is 0, is undefined, and Load
			/// rejects it.
			/// </summary>
			Zikikan = 1,

			/// <summary>
			/// 利用者データ
			/// </summary>
			Resident = 2,

			/// <summary>
			/// 職員データ
			/// </summary>
			Staff = 3
		}
	}
}
