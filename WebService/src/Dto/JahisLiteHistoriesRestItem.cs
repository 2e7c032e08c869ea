using Newtonsoft.Json;
using PrescribeCommon.Jahis.Lite.Models;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHISレコードrest用アイテム
	/// </summary>
	public class JahisLiteHistoriesRestItem
	{
		/// <summary>
		/// 行番号
		/// </summary>
		[JsonProperty("rowNo")]
		public long RowNo { get; set; }

		/// <summary>
		/// JAHIS行番号
		/// </summary>
		[JsonProperty("jahisInfoRowNo")]
		public long JahisInfoRowNo { get; set; }

		/// <summary>
		/// 入居者行番号
		/// </summary>
		[JsonProperty("residentRowNo")]
		public long ResidentRowNo { get; set; }

		/// <summary>
		/// 取引薬局行番号
		/// </summary>
		[JsonProperty("pharmacyRowNo")]
		public long? PharmacyRowNo { get; set; }

		/// <summary>
		/// 登録日時
		/// </summary>
		[JsonProperty("registeredDateTime")]
		public DateTime RegisteredDateTime { get; set; }

		/// <summary>
		/// 当日状態
		/// </summary>
		[JsonProperty("todayState")]
		public JahisLiteAllocationTodayState TodayState { get; set; }

		/// <summary>
		/// 適用区分
		/// </summary>
		[JsonProperty("allocationKind")]
		public JahisLiteAllocationKind AllocationKind { get; set; } = JahisLiteAllocationKind.Lump;

		/// <summary>
		/// 有効期限区分
		/// </summary>
		[JsonProperty("condition")]
		public JahisLiteCondition Condition { get; set; } = new JahisLiteCondition();

		/// <summary>
		/// 備考
		/// </summary>
		[JsonProperty("remarks")]
		public string Remarks { get; set; } = string.Empty;
	}
}
