/*
 * Lets the user pick an uploaded staff file for the facility, has the server match its staff
 * against the existing staff, and then sends back which ones to add, ignore or allocate.
 * RequestCleansingAsync turns the match reply into grid rows and allocation choices for the base
 * dialog. For the sync, CreateSyncItem makes one request item per result and hands back its ItemId
 * and name. SetAllocation fills in the chosen staff uid, and RequestSyncAsync sends the three item
 * arrays and maps failures back by ItemId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Dto;

namespace DosingChecker.Lanrilor
{
	/// <summary>
	/// Lanrilor職員割当ダイアログ
	/// 送信済の職員ファイルを選び、既存の職員と照合して、追加・割当・無視を決めて同期する
	/// </summary>
	public class LanrilorStaffAllocationDialog : LanrilorAllocationDialogBase<WsRev2StaffCleansingResultItem, WsRev2StaffCleansingSyncRestRequestDto.StaffItem>
	{
		#region デザイナ変数

		/// <summary>
		/// These column fields are filled in CreateDataColumns, not in the constructor.
		/// </summary>
		private DataGridViewTextBoxColumn staffCodeColumn;
		private DataGridViewTextBoxColumn staffNameColumn;
		private DataGridViewTextBoxColumn staffNameKanaColumn;
		private DataGridViewTextBoxColumn jobNameColumn;

		#endregion

		/// <summary>対象の呼び名</summary>
		protected override string SubjectName => "職員";

		#region コンストラクタ

		/// <summary>
		/// Lanrilor職員割当ダイアログ
		/// </summary>
		/// <param name="facilityId">施設ID</param>
		/// <param name="facilityName">施設名</param>
		public LanrilorStaffAllocationDialog(Guid facilityId, string facilityName)
			: base(facilityId, facilityName)
		{
		}

		#endregion

		#region 照合・同期

		/// <summary>
		/// 送信済の職員ファイルを選ぶ
		/// </summary>
		protected override Guid? ChooseUploadFile()
		{
			// The file list is shown over this dialog and limited to this facility.
			return WsUploadedFileListDialog.ShowStaff(this._facilityId, this._facilityName, this);
		}

		/// <summary>
		/// 送信済ファイルの職員を既存の職員と照合する
		/// </summary>
		protected override async Task<CleansingData> RequestCleansingAsync(Guid uploadFileId)
		{
			// The match request names only the uploaded file; the facility goes as a separate
			// argument.
			var rr = await this._repository.StaffCleansingAsync(this._facilityId, new WsRev2StaffCleansingRestRequestDto
			{
				WsUploadFileId = uploadFileId,
			}, CancellationToken.None);
			// A failed HTTP status gives null instead of data.
			if (!rr.IsSuccessfulStatusCode)
			{
				return null;
			}

			// Missing arrays become empty, so the LINQ below runs without null checks.
			var results = rr.Result.CleansingResultItems ?? Array.Empty<WsRev2StaffCleansingResultItem>();
			var nonMatched = rr.Result.NonMatchedFkStaffs ?? Array.Empty<WsLinkFkStaffModel>();

			// Targets pairs each display text with a staff uid: first the staff matched by result
			// rows, then those no row matched; a result without MatchedFkStaff adds nothing.
			// MatchedTarget uses the same TargetText, so a matched row's text equals its entry in
			// Targets.
			return new CleansingData
			{
				// 割当先：一致した職員と、どこにも一致しなかった職員
				Targets = results.Where(x => x.MatchedFkStaff != null).Select(x => x.MatchedFkStaff).Concat(nonMatched)
					.Select(fk => new KeyValuePair<string, Guid>(TargetText(fk), fk.FkStaffUid)).ToList(),
				NonMatchedTargets = nonMatched.Select(TargetText).ToArray(),
				Rows = results.Select(result =>
				{
					// WsStaff may be null, and its cells then stay null. The four values follow
					// the column order of CreateDataColumns.
					var ws = result.WsStaff;
					// Only Match and AddFkStaff get a row kind of their own; Registered,
					// OtherFacility, DuplicatedUserCode, FormatError and any other kind map to
					// None.
					return new CleansingRow
					{
						Result = result,
						ResultText = ResultKindText(result.ResultKind),
						Values = new object[]
						{
							ws?.WsStaffCode,
							ws?.WsStaffName,
							ws?.WsStaffNameKana,
							ws?.WsSyokuName,
						},
						Kind = result.ResultKind == WsRev2StaffCleansingResultKind.Match ? CleansingRowKind.Match
							: result.ResultKind == WsRev2StaffCleansingResultKind.AddFkStaff ? CleansingRowKind.Add
							: CleansingRowKind.None,
						MatchedTarget = result.ResultKind == WsRev2StaffCleansingResultKind.Match ? TargetText(result.MatchedFkStaff) : null,
						Message = result.Message,
					};
				}).ToList(),
			};
		}

		/// <summary>
		/// 照合結果から同期要求の1件を作る
		/// </summary>
		protected override WsRev2StaffCleansingSyncRestRequestDto.StaffItem CreateSyncItem(WsRev2StaffCleansingResultItem result, out Guid itemId, out string name)
		{
			// The item carries the uploaded staff as sent. Its ItemId is handed out so that a
			// failure reported by RequestSyncAsync can be traced to this row.
			var item = new WsRev2StaffCleansingSyncRestRequestDto.StaffItem { WsStaff = result.WsStaff };
			itemId = item.ItemId;
			// A missing staff gives an empty name instead of null.
			name = result.WsStaff?.WsStaffName ?? string.Empty;
			return item;
		}

		/// <summary>
		/// 割当先の職員を入れる
		/// </summary>
		protected override void SetAllocation(WsRev2StaffCleansingSyncRestRequestDto.StaffItem item, Guid targetUid)
		{
			item.AllocationFkStaff = targetUid;
		}

		/// <summary>
		/// 選んだ処理をサーバに反映する
		/// </summary>
		protected override async Task<SyncOutcome> RequestSyncAsync(Guid uploadFileId, WsRev2StaffCleansingSyncRestRequestDto.StaffItem[] adds, WsRev2StaffCleansingSyncRestRequestDto.StaffItem[] ignores, WsRev2StaffCleansingSyncRestRequestDto.StaffItem[] allocations)
		{
			var rr = await this._repository.StaffCleansingSyncAsync(this._facilityId, new WsRev2StaffCleansingSyncRestRequestDto
			{
				WsUploadFileId = uploadFileId,
				AddWsStaffs = adds,
				IgnoreWsStaffs = ignores,
				AllocationStaffs = allocations,
			}, CancellationToken.None);
			// A failed HTTP status gives null; a reply with IsSyncSuccess false still returns an
			// outcome with its failed items.
			if (!rr.IsSuccessfulStatusCode)
			{
				return null;
			}

			return new SyncOutcome
			{
				IsSyncSuccess = rr.Result.IsSyncSuccess,
				FailedItems = (rr.Result.FailedItems ?? Array.Empty<WsRev2StaffCleansingSyncResponseDto.FailedItem>())
					.Select(x => new KeyValuePair<Guid, string>(x.ItemId, x.Message)).ToList(),
			};
		}

		/// <summary>
		/// 割当先の表示文字列
		/// </summary>
		private static string TargetText(WsLinkFkStaffModel fk)
		{
			// With row number 12, a last name and an empty first name, the string would end in a
			// space, which TrimEnd drops; only trailing blanks are trimmed.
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
				// Kinds not listed fall back to the enum member's name.
				default: return kind.ToString();
			}
		}

		#endregion

		#region デザイナ

		/// <summary>
		/// 一覧の列(職員コード～職種)を作る
		/// </summary>
		protected override DataGridViewColumn[] CreateDataColumns()
		{
			this.staffCodeColumn = new DataGridViewTextBoxColumn();
			this.staffNameColumn = new DataGridViewTextBoxColumn();
			this.staffNameKanaColumn = new DataGridViewTextBoxColumn();
			this.jobNameColumn = new DataGridViewTextBoxColumn();
			// The order of these columns matches the Values order set in RequestCleansingAsync.
			SetupColumn(this.staffCodeColumn, "staffCodeColumn", "職員コード", 100, true);
			SetupColumn(this.staffNameColumn, "staffNameColumn", "氏名", 120, true);
			SetupColumn(this.staffNameKanaColumn, "staffNameKanaColumn", "フリガナ", 120, true);
			SetupColumn(this.jobNameColumn, "jobNameColumn", "職種", 100, true);
			return new DataGridViewColumn[] { this.staffCodeColumn, this.staffNameColumn, this.staffNameKanaColumn, this.jobNameColumn };
		}

		#endregion
	}
}
