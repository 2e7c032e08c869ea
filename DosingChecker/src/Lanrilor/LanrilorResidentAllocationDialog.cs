/*
 * Fills in the resident version of the allocation dialog. It adds five read-only resident columns,
 * and three match-option check boxes with a compare button that push the grid down 36 pixels. Both
 * are created while the base constructor builds the form. Matching sends the chosen file id and
 * the three check box states to ResidentCleansingAsync. The results and the unmatched residents
 * are turned into grid rows and allocation targets. Sync items wrap the sent resident and, when
 * allocating, the chosen resident UID before ResidentCleansingSyncAsync is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using WebService.Rest.Dto;

namespace DosingChecker.Lanrilor
{
	/// <summary>
	/// Lanrilor入居者割当ダイアログ
	/// 送信済の入居者ファイルを選び、既存の入居者と照合して、追加・割当・無視を決めて同期する
	/// </summary>
	public class LanrilorResidentAllocationDialog : LanrilorAllocationDialogBase<WsRev2ResidentCleansingResultItem, WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem>
	{
		#region デザイナ変数

		/// <summary>
		/// Assigned in CreateOptionControls, which runs from the base constructor before this
		/// class's constructor body.
		/// </summary>
		private CheckBox compareNamePhoneticCheckBox;
		private CheckBox compareRoomCheckBox;
		private CheckBox compareBirthdayCheckBox;
		private ucCommandButton CompareButton;
		/// <summary>
		/// Assigned in CreateDataColumns, which is also called from the base constructor.
		/// </summary>
		private DataGridViewTextBoxColumn userCodeColumn;
		private DataGridViewTextBoxColumn userNameColumn;
		private DataGridViewTextBoxColumn userNameKanaColumn;
		private DataGridViewTextBoxColumn roomColumn;
		private DataGridViewTextBoxColumn birthdayColumn;

		#endregion

		/// <summary>対象の呼び名</summary>
		protected override string SubjectName => "入居者";

		/// <summary>照合オプションの領域の高さ</summary>
		protected override int OptionAreaHeight => 36;

		#region コンストラクタ

		/// <summary>
		/// Lanrilor入居者割当ダイアログ
		/// </summary>
		/// <param name="facilityId">施設ID</param>
		/// <param name="facilityName">施設名</param>
		public LanrilorResidentAllocationDialog(Guid facilityId, string facilityName)
			: base(facilityId, facilityName)
		{
		}

		#endregion

		#region イベント

		/// <summary>
		/// 照合ボタンクリック：照合条件を変えて照合し直す
		/// </summary>
		private async void CompareButton_Click(object sender, EventArgs e)
		{
			// CompareAsync does its own file check and error handling, so nothing more is needed
			// here.
			await this.CompareAsync();
		}

		#endregion

		#region 照合・同期

		/// <summary>
		/// 送信済の入居者ファイルを選ぶ
		/// </summary>
		protected override Guid? ChooseUploadFile()
		{
			// The result is returned as is; the base treats null as no file chosen.
			return WsUploadedFileListDialog.ShowResident(this._facilityId, this._facilityName, this);
		}

		/// <summary>
		/// 送信済ファイルの入居者を既存の入居者と照合する
		/// </summary>
		protected override async Task<CleansingData> RequestCleansingAsync(Guid uploadFileId)
		{
			// The check boxes are read at request time, so changing them and pressing the compare
			// button matches again with the new conditions; the request cannot be cancelled.
			var rr = await this._repository.ResidentCleansingAsync(this._facilityId, new WsRev2ResidentCleansingRestRequestDto
			{
				WsUploadFileId = uploadFileId,
				CompareIsNamePhonetic = this.compareNamePhoneticCheckBox.Checked,
				CompareIsRoom = this.compareRoomCheckBox.Checked,
				CompareIsBirthday = this.compareBirthdayCheckBox.Checked,
			}, CancellationToken.None);
			if (!rr.IsSuccessfulStatusCode)
			{
				// Returning null makes the base keep the grid it already shows.
				return null;
			}

			// Null lists from the server become empty arrays, so the rows and targets come out
			// empty instead of throwing.
			var results = rr.Result.CleansingResultItems ?? Array.Empty<WsRev2ResidentCleansingResultItem>();
			var nonMatched = rr.Result.NonMatchedFkResidents ?? Array.Empty<WsLinkFkResidentModel>();

			// The targets are every matched resident followed by the unmatched ones, keyed by
			// TargetText; only the unmatched texts are offered as extra choices.
			return new CleansingData
			{
				// 割当先：一致した入居者と、どこにも一致しなかった入居者
				Targets = results.Where(x => x.MatchedFkResident != null).Select(x => x.MatchedFkResident).Concat(nonMatched)
					.Select(fk => new KeyValuePair<string, Guid>(TargetText(fk), fk.FkResidentUid)).ToList(),
				NonMatchedTargets = nonMatched.Select(TargetText).ToArray(),
				Rows = results.Select(result =>
				{
					// The sent resident can be null; then all five data cells are null except the
					// birthday, which is shown as empty.
					var ws = result.WsResident;
					// The room falls back to the room number only when the room name is null, and
					// a birthday of 0 is shown as empty. Match maps to Match, AddFkResident maps
					// to Add, and every other kind is locked as None.
					return new CleansingRow
					{
						Result = result,
						ResultText = ResultKindText(result.ResultKind),
						Values = new object[]
						{
							ws?.WsUserCode,
							ws?.WsUserName,
							ws?.WsUserNameKana,
							ws?.WsRoomName ?? ws?.WsRoomNo,
							ws == null || ws.WsBirthday == 0 ? string.Empty : ws.WsBirthday.ToString(),
						},
						Kind = result.ResultKind == WsRev2ResidentCleansingResultKind.Match ? CleansingRowKind.Match
							: result.ResultKind == WsRev2ResidentCleansingResultKind.AddFkResident ? CleansingRowKind.Add
							: CleansingRowKind.None,
						MatchedTarget = result.ResultKind == WsRev2ResidentCleansingResultKind.Match ? TargetText(result.MatchedFkResident) : null,
						Message = result.Message,
					};
				}).ToList(),
			};
		}

		/// <summary>
		/// 照合結果から同期要求の1件を作る
		/// </summary>
		protected override WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem CreateSyncItem(WsRev2ResidentCleansingResultItem result, out Guid itemId, out string name)
		{
			// The item's ItemId is read back as the key the server uses in its failure list, and a
			// missing resident name becomes empty.
			var item = new WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem { WsResident = result.WsResident };
			itemId = item.ItemId;
			name = result.WsResident?.WsUserName ?? string.Empty;
			return item;
		}

		/// <summary>
		/// 割当先の入居者を入れる
		/// </summary>
		protected override void SetAllocation(WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem item, Guid targetUid)
		{
			// Set only for rows whose action is allocate; add and ignore items are sent without
			// it.
			item.AllocationFkResident = targetUid;
		}

		/// <summary>
		/// 選んだ処理をサーバに反映する
		/// </summary>
		protected override async Task<SyncOutcome> RequestSyncAsync(Guid uploadFileId, WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem[] adds, WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem[] ignores, WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem[] allocations)
		{
			// The three arrays are passed exactly as the base built them.
			var rr = await this._repository.ResidentCleansingSyncAsync(this._facilityId, new WsRev2ResidentCleansingSyncRestRequestDto
			{
				WsUploadFileId = uploadFileId,
				AddWsResidents = adds,
				IgnoreWsResidents = ignores,
				AllocationResidents = allocations,
			}, CancellationToken.None);
			if (!rr.IsSuccessfulStatusCode)
			{
				return null;
			}

			// A null failure list becomes an empty one, which the base needs because it calls Any
			// on it.
			return new SyncOutcome
			{
				IsSyncSuccess = rr.Result.IsSyncSuccess,
				FailedItems = (rr.Result.FailedItems ?? Array.Empty<WsRev2ResidentCleansingSyncResponseDto.FailedItem>())
					.Select(x => new KeyValuePair<Guid, string>(x.ItemId, x.Message)).ToList(),
			};
		}

		/// <summary>
		/// 割当先の表示文字列
		/// </summary>
		private static string TargetText(WsLinkFkResidentModel fk)
		{
			// The format is "row number：last first room" with trailing spaces trimmed, so an empty
			// room leaves no space at the end. The text is also the lookup key, so two residents
			// with identical text collide.
			return $"{fk.FkResidentRowNo}：{fk.FkLastName} {fk.FkFirstName} {fk.FkRoom}".TrimEnd();
		}

		/// <summary>
		/// 照合結果の表示文字列
		/// </summary>
		private static string ResultKindText(WsRev2ResidentCleansingResultKind kind)
		{
			// Any kind not listed here is shown by its enum name.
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
		/// 一覧の列(利用者コード～生年月日)を作る
		/// </summary>
		protected override DataGridViewColumn[] CreateDataColumns()
		{
			// The column order here must match the order of Values in RequestCleansingAsync: code,
			// name, kana, room, birthday.
			this.userCodeColumn = new DataGridViewTextBoxColumn();
			this.userNameColumn = new DataGridViewTextBoxColumn();
			this.userNameKanaColumn = new DataGridViewTextBoxColumn();
			this.roomColumn = new DataGridViewTextBoxColumn();
			this.birthdayColumn = new DataGridViewTextBoxColumn();
			SetupColumn(this.userCodeColumn, "userCodeColumn", "利用者コード", 100, true);
			SetupColumn(this.userNameColumn, "userNameColumn", "氏名", 120, true);
			SetupColumn(this.userNameKanaColumn, "userNameKanaColumn", "フリガナ", 120, true);
			SetupColumn(this.roomColumn, "roomColumn", "居室", 70, true);
			SetupColumn(this.birthdayColumn, "birthdayColumn", "生年月日", 80, true);
			return new DataGridViewColumn[] { this.userCodeColumn, this.userNameColumn, this.userNameKanaColumn, this.roomColumn, this.birthdayColumn };
		}

		/// <summary>
		/// 照合オプション(照合条件のチェックと照合ボタン)を作る
		/// </summary>
		protected override Control[] CreateOptionControls()
		{
			// All three conditions start checked. The controls sit at y 120 to 158, inside the
			// 36-pixel band above the grid, which starts at y 166. Their tab indices 1 to 4 fall
			// between the file button at 0 and the grid at 5.
			this.compareNamePhoneticCheckBox = new CheckBox();
			this.compareRoomCheckBox = new CheckBox();
			this.compareBirthdayCheckBox = new CheckBox();
			this.CompareButton = new ucCommandButton();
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
			return new Control[] { this.compareNamePhoneticCheckBox, this.compareRoomCheckBox, this.compareBirthdayCheckBox, this.CompareButton };
		}

		#endregion
	}
}
