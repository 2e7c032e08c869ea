using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// グループ一括割当初期化
	/// </summary>
	public class GroupBulkAllocationsInitializeRestOutDto
	{
		/// <summary>入居者情報配列を取得または設定</summary>
		[JsonProperty("residents")]
		public GroupBulkAllocationsRestItem[] Residents { get; set; }

		/// <summary>グループマスター情報配列を取得または設定</summary>
		[JsonProperty("groupMasters")]
		public GroupBulkAllocationGroupMasterRestItem[] GroupMasters { get; set; }

		/// <summary>登録可能かどうかを取得または設定</summary>
		[JsonProperty("canSave")]
		public bool CanSave { get; set; }

		/// <summary>
		/// 入居者情報項目
		/// </summary>
		public class GroupBulkAllocationsRestItem
		{
			/// <summary>入居者を一意に識別するＩＤを取得または設定</summary>
			[JsonProperty("id")]
			public Guid Id { get; set; }
			/// <summary>行番号を取得または設定</summary>
			[JsonProperty("row")]
			public long Row { get; set; }
			/// <summary>入居者名を取得または設定</summary>
			[JsonProperty("name")]
			public string Name { get; set; }
			/// <summary>入居者の名前の読みを取得または設定</summary>
			[JsonProperty("phonetic")]
			public string Phonetic { get; set; }
			/// <summary>部屋を取得または設定</summary>
			[JsonProperty("room")]
			public string Room { get; set; }
			/// <summary>所属するグループの初期値のId群を取得または設定</summary>
			[JsonProperty("groupIds")]
			public Guid[] GroupIds { get; set; }
		}

		/// <summary>
		/// グループマスター情報項目
		/// </summary>
		public class GroupBulkAllocationGroupMasterRestItem
		{
			/// <summary>グループを一意に識別するＩＤを取得または設定</summary>
			[JsonProperty("id")]
			public Guid Id { get; set; }

			/// <summary>表示名を取得または設定</summary>
			[JsonProperty("name")]
			public string Name { get; set; }
		}


	}
}
