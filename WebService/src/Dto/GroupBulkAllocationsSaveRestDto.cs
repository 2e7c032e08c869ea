using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// グループ一括割当保存
	/// </summary>
	public class GroupBulkAllocationsSaveRestInDto
	{
		/// <summary>入居者ごとの一括割当情報配列を取得または設定</summary>
		[JsonProperty("residents")]
		public GroupBulkAllocationsSaveRestItem[] Residents { get; set; }


		/// <summary>
		/// 入居者ごとの割当変更情報項目
		/// </summary>
		public class GroupBulkAllocationsSaveRestItem
		{
			/// <summary>入居者ＩＤを取得または設定</summary>
			[JsonProperty("residentId")]
			public Guid ResidentId { get; set; }

			/// <summary>割り当てするグループＩＤの配列を取得または設定</summary>
			[JsonProperty("allocateGroupIds")]
			public Guid[] AllocateGroupIds { get; set; }

			/// <summary>割り当てを解除するグループＩＤの配列を取得または設定</summary>
			[JsonProperty("deallocateGroupIds")]
			public Guid[] DeallocateGroupIds { get; set; }


		}
	}

	/// <summary>
	/// グループ一括割当保存
	/// </summary>
	public class GroupBulkAllocationsSaveRestOutDto
	{
	}
}
