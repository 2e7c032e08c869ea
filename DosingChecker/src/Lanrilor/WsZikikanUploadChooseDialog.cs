/*
 * Shows a list of uploaded items fetched from a REST repository and lets the user pick one valid
 * row, which is returned through SelectedItem with an OK dialog result. Load runs Init, Shown runs
 * the first fetch, and the refresh button runs the same fetch again. Each fetch clears the grid,
 * calls the repository, and binds the converted BindModel array, dropping invalid rows unless the
 * dialog was built with isValidOnly false. The send button uploads a chosen JSON file and then
 * refetches the list. CellFormatting turns the boolean validation column into a mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using DosingChecker.Config;

using Velnelin.Fukuyakkun.V1.Shared;

using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

using Common;

namespace DosingChecker.Lanrilor
{
	/// <summary>
	/// w≫受信ファイル一覧画面
	/// </summary>
	public class WsZikikanUploadChooseDialog : BaseClass
	{
		#region Properties
		/// <summary>
		/// Shared by the list fetch and the file upload, and created once per dialog in the
		/// constructor.
		/// </summary>
		private readonly ILanrilorRestRepository _repository;

		/// <summary>
		/// Defaults to true, in which case invalid rows are dropped before binding and never shown.
		/// </summary>
		private readonly bool _isValidOnly;

		/// <summary>
		/// 選択項目
		/// </summary>
		public BindModel SelectedItem { get; private set; }
		#endregion


		#region Constructor
		/// <summary>
		/// コンストラクター
		/// </summary>
		public WsZikikanUploadChooseDialog( bool isValidOnly = true )
		{
			// Builds the controls and wires the Load, Shown, Click and CellFormatting handlers.
			// These handlers fire only after the form is shown, so fields assigned after this call
			// are set before any fetch.
			InitializeComponent();

			this._isValidOnly = isValidOnly;
			// The repository reports HTTP status failures through a message box owned by this
			// dialog. Callers then only have to check IsSuccessfulStatusCode.
			this._repository = new LanrilorRestRepository( new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior( this ) );
		}
		#endregion


		#region Action
		/// <summary>
		/// 画面読込時の処理
		/// </summary>
		private void WsZikikanUploadChooseDialog_Load( object sender, EventArgs e )
		{
			// 画面初期化
			try
			{
				// A failure here happens before the form is shown. The dialog then closes with the
				// default Cancel result.
				Init();
			}
			catch ( Exception ex )
			{
				// エラーログ
				LogInitializeError( ex, MethodBase.GetCurrentMethod() );

				// 画面を閉じる
				this.ShowErrorDialog( ErrorMessageResource.FormInitializeError );
				this.Close();
			}
		}

		/// <summary>
		/// 画面表示時の処理
		/// </summary>
		private async void WsZikikanUploadChooseDialog_Shown( object sender, EventArgs e )
		{
			// 画面初期化
			try
			{
				// 画面クリック禁止
				this.VisibleToProgressLock();

				// 再表示処理
				await ReFleshAsync();
			}
			catch ( Exception ex )
			{
				// エラーログ
				LogInitializeError( ex, MethodBase.GetCurrentMethod() );

				// 画面を閉じる
				this.ShowErrorDialog( ErrorMessageResource.FormInitializeError );
				// A failed first fetch is treated as a failed initialisation and closes the
				// dialog. A failed fetch from the refresh button only reports the error and keeps
				// the dialog open.
				this.Close();
			}
			finally
			{
				// 画面クリック許可
				this.InvisibleToProgressUnlock();
			}
		}

		/// <summary>
		/// 再表示ボタンクリック時の処理
		/// </summary>
		private async void ReFleshButton_Click_( object sender, EventArgs e )
		{
			// 取得処理
			try
			{
				// 画面クリック禁止
				this.VisibleToProgressLock();

				// 再表示処理
				await ReFleshAsync();
			}
			catch ( Exception ex )
			{
				// エラーログ
				var message = "取得処理に失敗しました。「再表示」ボタンをクリックして再度取得を行ってください。";
				// The same text is both logged and shown, and it tells the user to retry with the
				// refresh button.
				this.LogError( ex, MethodBase.GetCurrentMethod(), message );

				// エラーダイアログ
				ShowErrorDialog( message );
			}
			finally
			{
				// 画面クリック許可
				this.InvisibleToProgressUnlock();
			}
		}


		/// <summary>
		/// 再表示処理
		/// </summary>
		private async Task ReFleshAsync()
		{
			// Clearing the source first empties the grid while the request runs, so a stale list
			// is never shown or selectable during refresh or after a failed fetch.
			this.bindingSource.DataSource = null;

			// 再表示
            var response = await this._repository.GetImportZikikanManyJsonFileUploadAllItemsAsync( CancellationToken.None );
			// A non-success status closes the dialog without setting DialogResult, so the caller
			// sees Cancel and SelectedItem stays null. The notify behavior passed to the
			// repository is expected to have told the user already.
			if ( !response.IsSuccessfulStatusCode )
			{
				// サーバとの接続に失敗した場合は本画面を強制的に閉じる
				this.Close();
				// Returning here skips ConvertToBindModel, so response.Result is never read on a
				// failed status and the grid stays empty.
				return;
			}

            // バインドモデルへ変換
            var bindItems = ConvertToBindModel( response.Result.Items );

            // バインドモデルに基づき一覧を再表示
            this.bindingSource.DataSource = bindItems;
        }

		/// <summary>
		/// 選択ボタン押下時の処理
		/// </summary>
		private void SelectButton_Click( object sender, EventArgs e )
		{
			// 選択行が存在しなければ何もしない
			if ( ( this.bindingSource.Current is BindModel item ) == false )
			{
				// The binding source has no current item when the list is empty or was cleared by
				// a refresh still in progress.
				return;
			}

			// 検証結果がエラーであれば何もしない
			if ( item.IsValid == false )
			{
				// This check still matters when the dialog was built with isValidOnly false,
				// because invalid rows are then listed and can be the current row.
				base.ShowWarningDialog( "検証へ失敗している情報は選択することができません。" );
				// SelectedItem and DialogResult are left untouched, so the dialog stays open for
				// another choice.
				return;
			}

			// 選択行のバインドモデルをプロパティへセット
			this.SelectedItem = item;

			// OKボタンで画面を閉じるようにする
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// ファイル送信ボタン押下時の処理：選んだ自機関ファイルを送り、一覧を再表示する
		/// </summary>
		private async void SendFileButton_Click( object sender, EventArgs e )
		{
			// The try covers the file choice as well, so an exception from the chooser is logged
			// and shown like an upload error. The finally block also runs on the early return
			// below, so the unlock call happens even when no lock was taken.
			try
			{
				var file = this.ChooseSendFile();
				// A null result means no file was chosen, and nothing is sent.
				if ( file == null )
				{
					return;
				}

				// 画面クリック禁止
				this.VisibleToProgressLock();

				// The file name and the whole text go out in one request. The per-line rows, with
				// their LineNumber and validation result, are only seen through the refresh that
				// follows.
				var response = await this._repository.ImportZikikanManyJsonFileUploadAsync( new WsRev2ImportZikikanManyJsonFileUploadRestRequestDto
				{
					FileName = file.Value.FileName,
					JsonText = file.Value.Text
				}, CancellationToken.None );
				// On a non-success status the list is not refetched and keeps its previous
				// contents.
				if ( response.IsSuccessfulStatusCode )
				{
					// If this fetch returns a non-success status, ReFleshAsync closes the whole
					// dialog.
					await ReFleshAsync();
				}
			}
			catch ( Exception ex )
			{
				// Errors from the chooser, the upload or the follow-up refresh all land here. The
				// dialog stays open, but the grid may already be empty if the refresh had started.
				var message = "ファイル送信処理でエラーが発生しました。";
				this.LogError( ex, MethodBase.GetCurrentMethod(), message );
				ShowErrorDialog( message );
			}
			finally
			{
				// 画面クリック許可
				this.InvisibleToProgressUnlock();
			}
		}

		/// <summary>
		/// 送信する自機関ファイル(1行に1件のJSON)を選ぶ(選ばなければnull)
		/// </summary>
		protected virtual (string FileName, string Text)? ChooseSendFile()
		{
			// Uses another dialog's static chooser with this form as owner. Being virtual, it can
			// be overridden to supply a file without a dialog.
			return WsUploadedFileListDialog.ChooseJsonFile( this );
		}

		/// <summary>
		/// 閉じるボタン押下時の処理
		/// </summary>
		private void CloseButton_Click( object sender, EventArgs e )
		{
			// 画面を閉じる
			this.Close();
		}
		#endregion


		#region Support
		/// <summary>
		/// 受信情報からバインドモデルへ変換する
		/// </summary>
		/// <param name="sources">受信情報一覧</param>
		/// <returns>バインドモデル</returns>
		private BindModel[] ConvertToBindModel( WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto.SummaryItem[] sources )
		{
			// With the filter off, the server array is used as it is. A null array makes Where or
			// Select throw, and the calling handler's catch then reports it.
			var destinations = sources;

			// 有効なもののみ表示する
			if ( this._isValidOnly == true )
			{
				// Filtering happens on the client, so the server always returns every row. With
				// the filter on, a list holding only invalid rows leaves the grid empty.
				destinations = destinations.Where( x => x.IsValid ).ToArray();
			}

			// Example: three rows, one invalid, with the filter on give two BindModels in server
			// order. With the filter off they give three, and the invalid row shows ×.
			var items = destinations.Select( x =>
			{
				// Several names differ between the DTO and the model. Message comes from
				// ErrorMessage, Json from Text, WsKikanName from WsKKikanName and WsEncrypt from
				// WsEncryptZikikan. When WsZikikanItem is null, all seven of its fields become
				// empty strings.
				return new BindModel
				{
					UploadItemId = x.UploadItemId,
					UploadId = x.UploadId,
					FkTenantId = x.FkTenantId,
					UploadAt = x.UploadAt,
					FileName = x.FileName,
					LineNumber = x.LineNumber,
					IsValid = x.IsValid,
					Message = x.ErrorMessage,
					Json = x.Text,
					WsHozinCd = x.WsZikikanItem?.WsHozinCode ?? string.Empty,
					WsZikikanCd = x.WsZikikanItem?.WsZikikanCode ?? string.Empty,
					WsZikikanKbn = x.WsZikikanItem?.WsZikikanKbn ?? string.Empty,
					WsSysKbn = x.WsZikikanItem?.WsSysKbn ?? string.Empty,
					WsKbtKbn = x.WsZikikanItem?.WsKbtKbn ?? string.Empty,
					WsKKikanCode = x.WsZikikanItem?.WsKKikanCode ?? string.Empty,
					WsKikanName = x.WsZikikanItem?.WsKKikanName ?? string.Empty,
					WsEncrypt = x.WsZikikanItem?.WsEncryptZikikan ?? string.Empty
				};
			} ).ToArray();

			// Binding a fresh array replaces the whole list, so the previous row position is not
			// kept across a refresh.
			return items;
		}

		/// <summary>
		/// DataGridView の書式設定を行います。
		/// </summary>
		private void DataGridView1_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e )
		{
			// The helper lets header cells and out-of-range indexes drop out before any column or
			// value is read.
			if ( Dgv.Nothing( this.dataGridView1, e ) )
			{
				return;
			}

			// 列：【検証結果】
			if ( string.Equals( Dgv.ColumnName( this.dataGridView1, e ), nameof( isValidDataGridViewTextBoxColumn ) ) )
			{
				try
				{
					// Only a boolean IsValid column reaches this point. The cast throws for a null
					// or non-bool value, and the catch then marks the cell as formatted so the
					// grid shows the raw value instead of raising a DataError.
					var isValid = ( bool )e.Value;
					// Example: true is shown as 〇 and false as ×.
					e.Value = isValid ? "〇" : "×";
				}
				catch
				{
					e.FormattingApplied = true;
				}
			}
		}
		#endregion


		#region Component Designer
		/// <summary>
		/// Owns bindingSource, so Dispose releases it through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.BindingSource bindingSource;
		private Common.ucCommandButton ReFleshButton;
		private Common.ucCommandButton CloseButton;
		private Common.ucCommandButton SelectButton;
		private Common.ucCommandButton SendFileButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn uploadItemIdDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn uploadIdDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fkTenantIdDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn uploadAtDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn lineNumberDataGridViewTextBoxColumn;
		/// <summary>
		/// CellFormatting compares the column name against nameof of this field, which matches the
		/// Name string set on the column in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn isValidDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn messageDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn jsonDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wsKikanNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wsHozinCdDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wsZikikanCdDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wsZikikanKbnDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wsSysKbnDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wsKbtKbnDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wsKKikanCodeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wsEncryptDataGridViewTextBoxColumn;

		/// <summary>
		/// Disposes the designer container, and with it the binding source, before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Columns are fixed because AutoGenerateColumns is false, and each column binds to a
		/// BindModel property through DataPropertyName. The type assigned to bindingSource here is
		/// replaced by the array bound in ReFleshAsync. The UploadItemId, UploadId, FkTenantId and
		/// Json columns are hidden, but their values still travel in SelectedItem.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WsZikikanUploadChooseDialog));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ReFleshButton = new Common.ucCommandButton();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.uploadItemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.uploadIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fkTenantIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.uploadAtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lineNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.isValidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.messageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.jsonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wsKikanNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wsHozinCdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wsZikikanCdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wsZikikanKbnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wsSysKbnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wsKbtKbnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wsKKikanCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wsEncryptDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.CloseButton = new Common.ucCommandButton();
			this.SelectButton = new Common.ucCommandButton();
			this.SendFileButton = new Common.ucCommandButton();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.ReFleshButton);
			this.groupBox1.Controls.Add(this.dataGridView1);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1130, 464);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "送信内容一覧";
			// 
			// ReFleshButton
			// 
			this.ReFleshButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.ActiveBackgroundImage")));
			this.ReFleshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ReFleshButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
			this.ReFleshButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReFleshButton.BackgroundImage")));
			this.ReFleshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ReFleshButton.CustomIcon = Common.ucCommandButton.IconType.None;
			this.ReFleshButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DefaultBackgroundImage")));
			this.ReFleshButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DisabledBackgroundImage")));
			this.ReFleshButton.FlatAppearance.BorderSize = 0;
			this.ReFleshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ReFleshButton.Font = new System.Drawing.Font("メイリオ", 10F);
			this.ReFleshButton.ForeColor = System.Drawing.Color.White;
			this.ReFleshButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.HoverBackgtroundImage")));
			this.ReFleshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ReFleshButton.ImagePerSize = 0.5F;
			this.ReFleshButton.Location = new System.Drawing.Point(1045, 18);
			this.ReFleshButton.Name = "ReFleshButton";
			this.ReFleshButton.Size = new System.Drawing.Size(75, 32);
			this.ReFleshButton.TabIndex = 11;
			this.ReFleshButton.Text = "再表示";
			this.ReFleshButton.UseVisualStyleBackColor = true;
			this.ReFleshButton.Click += new System.EventHandler(this.ReFleshButton_Click_);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uploadItemIdDataGridViewTextBoxColumn,
            this.uploadIdDataGridViewTextBoxColumn,
            this.fkTenantIdDataGridViewTextBoxColumn,
            this.uploadAtDataGridViewTextBoxColumn,
            this.fileNameDataGridViewTextBoxColumn,
            this.lineNumberDataGridViewTextBoxColumn,
            this.isValidDataGridViewTextBoxColumn,
            this.messageDataGridViewTextBoxColumn,
            this.jsonDataGridViewTextBoxColumn,
            this.wsKikanNameDataGridViewTextBoxColumn,
            this.wsHozinCdDataGridViewTextBoxColumn,
            this.wsZikikanCdDataGridViewTextBoxColumn,
            this.wsZikikanKbnDataGridViewTextBoxColumn,
            this.wsSysKbnDataGridViewTextBoxColumn,
            this.wsKbtKbnDataGridViewTextBoxColumn,
            this.wsKKikanCodeDataGridViewTextBoxColumn,
            this.wsEncryptDataGridViewTextBoxColumn});
			this.dataGridView1.DataSource = this.bindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.Location = new System.Drawing.Point(10, 61);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(1110, 387);
			this.dataGridView1.TabIndex = 10;
			this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView1_CellFormatting);
			// 
			// uploadItemIdDataGridViewTextBoxColumn
			// 
			this.uploadItemIdDataGridViewTextBoxColumn.DataPropertyName = "UploadItemId";
			this.uploadItemIdDataGridViewTextBoxColumn.Frozen = true;
			this.uploadItemIdDataGridViewTextBoxColumn.HeaderText = "UploadItemId";
			this.uploadItemIdDataGridViewTextBoxColumn.Name = "uploadItemIdDataGridViewTextBoxColumn";
			this.uploadItemIdDataGridViewTextBoxColumn.ReadOnly = true;
			this.uploadItemIdDataGridViewTextBoxColumn.Visible = false;
			// 
			// uploadIdDataGridViewTextBoxColumn
			// 
			this.uploadIdDataGridViewTextBoxColumn.DataPropertyName = "UploadId";
			this.uploadIdDataGridViewTextBoxColumn.Frozen = true;
			this.uploadIdDataGridViewTextBoxColumn.HeaderText = "UploadId";
			this.uploadIdDataGridViewTextBoxColumn.Name = "uploadIdDataGridViewTextBoxColumn";
			this.uploadIdDataGridViewTextBoxColumn.ReadOnly = true;
			this.uploadIdDataGridViewTextBoxColumn.Visible = false;
			// 
			// fkTenantIdDataGridViewTextBoxColumn
			// 
			this.fkTenantIdDataGridViewTextBoxColumn.DataPropertyName = "FkTenantId";
			this.fkTenantIdDataGridViewTextBoxColumn.Frozen = true;
			this.fkTenantIdDataGridViewTextBoxColumn.HeaderText = "FkTenantId";
			this.fkTenantIdDataGridViewTextBoxColumn.Name = "fkTenantIdDataGridViewTextBoxColumn";
			this.fkTenantIdDataGridViewTextBoxColumn.ReadOnly = true;
			this.fkTenantIdDataGridViewTextBoxColumn.Visible = false;
			// 
			// uploadAtDataGridViewTextBoxColumn
			// 
			this.uploadAtDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.uploadAtDataGridViewTextBoxColumn.DataPropertyName = "UploadAt";
			this.uploadAtDataGridViewTextBoxColumn.Frozen = true;
			this.uploadAtDataGridViewTextBoxColumn.HeaderText = "送信日時";
			this.uploadAtDataGridViewTextBoxColumn.MinimumWidth = 100;
			this.uploadAtDataGridViewTextBoxColumn.Name = "uploadAtDataGridViewTextBoxColumn";
			this.uploadAtDataGridViewTextBoxColumn.ReadOnly = true;
			this.uploadAtDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// fileNameDataGridViewTextBoxColumn
			// 
			this.fileNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
			this.fileNameDataGridViewTextBoxColumn.Frozen = true;
			this.fileNameDataGridViewTextBoxColumn.HeaderText = "ファイル名";
			this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
			this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.fileNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.fileNameDataGridViewTextBoxColumn.Width = 57;
			// 
			// lineNumberDataGridViewTextBoxColumn
			// 
			this.lineNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.lineNumberDataGridViewTextBoxColumn.DataPropertyName = "LineNumber";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.lineNumberDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.lineNumberDataGridViewTextBoxColumn.Frozen = true;
			this.lineNumberDataGridViewTextBoxColumn.HeaderText = "行番号";
			this.lineNumberDataGridViewTextBoxColumn.Name = "lineNumberDataGridViewTextBoxColumn";
			this.lineNumberDataGridViewTextBoxColumn.ReadOnly = true;
			this.lineNumberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.lineNumberDataGridViewTextBoxColumn.Width = 47;
			// 
			// isValidDataGridViewTextBoxColumn
			// 
			this.isValidDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.isValidDataGridViewTextBoxColumn.DataPropertyName = "IsValid";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.isValidDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.isValidDataGridViewTextBoxColumn.Frozen = true;
			this.isValidDataGridViewTextBoxColumn.HeaderText = "検証結果";
			this.isValidDataGridViewTextBoxColumn.Name = "isValidDataGridViewTextBoxColumn";
			this.isValidDataGridViewTextBoxColumn.ReadOnly = true;
			this.isValidDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.isValidDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.isValidDataGridViewTextBoxColumn.Width = 59;
			// 
			// messageDataGridViewTextBoxColumn
			// 
			this.messageDataGridViewTextBoxColumn.DataPropertyName = "Message";
			this.messageDataGridViewTextBoxColumn.HeaderText = "メッセージ";
			this.messageDataGridViewTextBoxColumn.Name = "messageDataGridViewTextBoxColumn";
			this.messageDataGridViewTextBoxColumn.ReadOnly = true;
			this.messageDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// jsonDataGridViewTextBoxColumn
			// 
			this.jsonDataGridViewTextBoxColumn.DataPropertyName = "Json";
			this.jsonDataGridViewTextBoxColumn.HeaderText = "Json";
			this.jsonDataGridViewTextBoxColumn.Name = "jsonDataGridViewTextBoxColumn";
			this.jsonDataGridViewTextBoxColumn.ReadOnly = true;
			this.jsonDataGridViewTextBoxColumn.Visible = false;
			// 
			// wsKikanNameDataGridViewTextBoxColumn
			// 
			this.wsKikanNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.wsKikanNameDataGridViewTextBoxColumn.DataPropertyName = "WsKikanName";
			this.wsKikanNameDataGridViewTextBoxColumn.HeaderText = "関連機関名";
			this.wsKikanNameDataGridViewTextBoxColumn.Name = "wsKikanNameDataGridViewTextBoxColumn";
			this.wsKikanNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.wsKikanNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.wsKikanNameDataGridViewTextBoxColumn.Width = 71;
			// 
			// wsHozinCdDataGridViewTextBoxColumn
			// 
			this.wsHozinCdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.wsHozinCdDataGridViewTextBoxColumn.DataPropertyName = "WsHozinCd";
			this.wsHozinCdDataGridViewTextBoxColumn.HeaderText = "法人コード";
			this.wsHozinCdDataGridViewTextBoxColumn.Name = "wsHozinCdDataGridViewTextBoxColumn";
			this.wsHozinCdDataGridViewTextBoxColumn.ReadOnly = true;
			this.wsHozinCdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.wsHozinCdDataGridViewTextBoxColumn.Width = 62;
			// 
			// wsZikikanCdDataGridViewTextBoxColumn
			// 
			this.wsZikikanCdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.wsZikikanCdDataGridViewTextBoxColumn.DataPropertyName = "WsZikikanCd";
			this.wsZikikanCdDataGridViewTextBoxColumn.HeaderText = "自機関番号";
			this.wsZikikanCdDataGridViewTextBoxColumn.Name = "wsZikikanCdDataGridViewTextBoxColumn";
			this.wsZikikanCdDataGridViewTextBoxColumn.ReadOnly = true;
			this.wsZikikanCdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.wsZikikanCdDataGridViewTextBoxColumn.Width = 71;
			// 
			// wsZikikanKbnDataGridViewTextBoxColumn
			// 
			this.wsZikikanKbnDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.wsZikikanKbnDataGridViewTextBoxColumn.DataPropertyName = "WsZikikanKbn";
			this.wsZikikanKbnDataGridViewTextBoxColumn.HeaderText = "自機関区分";
			this.wsZikikanKbnDataGridViewTextBoxColumn.Name = "wsZikikanKbnDataGridViewTextBoxColumn";
			this.wsZikikanKbnDataGridViewTextBoxColumn.ReadOnly = true;
			this.wsZikikanKbnDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.wsZikikanKbnDataGridViewTextBoxColumn.Width = 71;
			// 
			// wsSysKbnDataGridViewTextBoxColumn
			// 
			this.wsSysKbnDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.wsSysKbnDataGridViewTextBoxColumn.DataPropertyName = "WsSysKbn";
			this.wsSysKbnDataGridViewTextBoxColumn.HeaderText = "システム識別区分";
			this.wsSysKbnDataGridViewTextBoxColumn.Name = "wsSysKbnDataGridViewTextBoxColumn";
			this.wsSysKbnDataGridViewTextBoxColumn.ReadOnly = true;
			this.wsSysKbnDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.wsSysKbnDataGridViewTextBoxColumn.Width = 97;
			// 
			// wsKbtKbnDataGridViewTextBoxColumn
			// 
			this.wsKbtKbnDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.wsKbtKbnDataGridViewTextBoxColumn.DataPropertyName = "WsKbtKbn";
			this.wsKbtKbnDataGridViewTextBoxColumn.HeaderText = "個別識別区分";
			this.wsKbtKbnDataGridViewTextBoxColumn.Name = "wsKbtKbnDataGridViewTextBoxColumn";
			this.wsKbtKbnDataGridViewTextBoxColumn.ReadOnly = true;
			this.wsKbtKbnDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.wsKbtKbnDataGridViewTextBoxColumn.Width = 83;
			// 
			// wsKKikanCodeDataGridViewTextBoxColumn
			// 
			this.wsKKikanCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.wsKKikanCodeDataGridViewTextBoxColumn.DataPropertyName = "WsKKikanCode";
			this.wsKKikanCodeDataGridViewTextBoxColumn.HeaderText = "関連機関コード";
			this.wsKKikanCodeDataGridViewTextBoxColumn.Name = "wsKKikanCodeDataGridViewTextBoxColumn";
			this.wsKKikanCodeDataGridViewTextBoxColumn.ReadOnly = true;
			this.wsKKikanCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.wsKKikanCodeDataGridViewTextBoxColumn.Width = 86;
			// 
			// wsEncryptDataGridViewTextBoxColumn
			// 
			this.wsEncryptDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.wsEncryptDataGridViewTextBoxColumn.DataPropertyName = "WsEncrypt";
			this.wsEncryptDataGridViewTextBoxColumn.HeaderText = "自機関(ENC)";
			this.wsEncryptDataGridViewTextBoxColumn.Name = "wsEncryptDataGridViewTextBoxColumn";
			this.wsEncryptDataGridViewTextBoxColumn.ReadOnly = true;
			this.wsEncryptDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.wsEncryptDataGridViewTextBoxColumn.Width = 78;
			// 
			// bindingSource
			// 
			this.bindingSource.DataSource = typeof(DosingChecker.Lanrilor.WsZikikanUploadChooseDialog.BindModel);
			// 
			// CloseButton
			// 
			this.CloseButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
			this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
			this.CloseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseButton.BackgroundImage")));
			this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
			this.CloseButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DefaultBackgroundImage")));
			this.CloseButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DisabledBackgroundImage")));
			this.CloseButton.FlatAppearance.BorderSize = 0;
			this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
			this.CloseButton.ForeColor = System.Drawing.Color.Black;
			this.CloseButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.HoverBackgtroundImage")));
			this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CloseButton.ImagePerSize = 0.5F;
			this.CloseButton.Location = new System.Drawing.Point(1012, 507);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(120, 42);
			this.CloseButton.TabIndex = 8;
			this.CloseButton.Text = "閉じる";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// SelectButton
			// 
			this.SelectButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectButton.ActiveBackgroundImage")));
			this.SelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
			this.SelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectButton.BackgroundImage")));
			this.SelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.SelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
			this.SelectButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectButton.DefaultBackgroundImage")));
			this.SelectButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectButton.DisabledBackgroundImage")));
			this.SelectButton.FlatAppearance.BorderSize = 0;
			this.SelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectButton.Font = new System.Drawing.Font("メイリオ", 12F);
			this.SelectButton.ForeColor = System.Drawing.Color.White;
			this.SelectButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectButton.HoverBackgtroundImage")));
			this.SelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SelectButton.ImagePerSize = 0.5F;
			this.SelectButton.Location = new System.Drawing.Point(886, 507);
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Size = new System.Drawing.Size(120, 42);
			this.SelectButton.TabIndex = 9;
			this.SelectButton.Text = "選択";
			this.SelectButton.UseVisualStyleBackColor = true;
			this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
			// 
			// SendFileButton
			// 
			this.SendFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SendFileButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
			this.SendFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.SendFileButton.CustomIcon = Common.ucCommandButton.IconType.None;
			this.SendFileButton.FlatAppearance.BorderSize = 0;
			this.SendFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SendFileButton.Font = new System.Drawing.Font("メイリオ", 12F);
			this.SendFileButton.ForeColor = System.Drawing.Color.White;
			this.SendFileButton.Location = new System.Drawing.Point(12, 507);
			this.SendFileButton.Name = "SendFileButton";
			this.SendFileButton.Size = new System.Drawing.Size(140, 42);
			this.SendFileButton.TabIndex = 12;
			this.SendFileButton.Text = "ファイル送信";
			this.SendFileButton.Click += new System.EventHandler(this.SendFileButton_Click);
			// 
			// WsZikikanUploadChooseDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
			this.ClientSize = new System.Drawing.Size(1154, 561);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.SendFileButton);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.groupBox1);
			this.Name = "WsZikikanUploadChooseDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "自機関情報選択画面";
			this.Load += new System.EventHandler(this.WsZikikanUploadChooseDialog_Load);
			this.Shown += new System.EventHandler(this.WsZikikanUploadChooseDialog_Shown);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		#region Model
		/// <summary>
		/// ファイル受信情報のバインドモデルです。
		/// </summary>
		public class BindModel
		{
			/// <summary>
			/// The property names must match the DataPropertyName of the grid columns. Renaming one
			/// leaves its column empty without any error.
			/// </summary>
			public Guid UploadItemId { get; set; }

			/// <summary>
			/// Bound to a hidden column and carried to the caller through SelectedItem.
			/// </summary>
			public Guid UploadId { get; set; }

			public Guid FkTenantId { get; set; }

			public DateTimeOffset UploadAt { get; set; }

			public string FileName { get; set; }

			/// <summary>
			/// Shown right-aligned with a right padding of 5.
			/// </summary>
			public int LineNumber { get; set; }

			/// <summary>
			/// Drives the 〇/× rendering in CellFormatting and blocks selection in
			/// SelectButton_Click when false.
			/// </summary>
			public bool IsValid { get; set; }

			public string Message { get; set; }

			/// <summary>
			/// Holds the raw text of the uploaded line. Its column is hidden, but the value is
			/// still available on SelectedItem.
			/// </summary>
			public string Json { get; set; }

			/// <summary>
			/// This field and the six after it are empty strings, never null, when the server row
			/// has no nested item.
			/// </summary>
			public string WsHozinCd { get; set; }

			public string WsZikikanCd { get; set; }

			public string WsZikikanKbn { get; set; }

			public string WsSysKbn { get; set; }

			public string WsKbtKbn { get; set; }

			public string WsKKikanCode { get; set; }

			public string WsKikanName { get; set; }

			public string WsEncrypt { get; set; }
		}
		#endregion
	}
}
