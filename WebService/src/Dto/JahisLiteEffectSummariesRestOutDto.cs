using Newtonsoft.Json;
using PrescribeCommon.Jahis.Lite.Helper;
using PrescribeCommon.Jahis.Lite.Models;
using System;
using System.Linq;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 効能摘要一覧RestOutDto
	/// </summary>
	public class JahisLiteEffectSummariesRestOutDto
	{
		/// <summary>
		/// JAHIS効能摘要情報
		/// </summary>
		[JsonProperty("summaries")]
		public JahisLiteEffectSummaryRestItem[] Summaries { get; set; }

		/// <summary>
		/// JAHIS効能摘要情報
		/// </summary>
		public class JahisLiteEffectSummaryRestItem
		{
			/// <summary>
			/// 入居者情報
			/// </summary>
			[JsonProperty("resident")]
			public JahisLiteEffectSummaryResident Resident { get; set; }

			/// <summary>
			/// JAHIS行番号
			/// </summary>
			[JsonProperty("jahisInfoRowNo")]
			public long JahisInfoRowNo { get; set; }

			/// <summary>
			/// 適用区分
			/// </summary>
			[JsonProperty("allocationKind")]
			public JahisLiteAllocationKind AllocationKind { get; set; }

			/// <summary>
			/// 登録日時
			/// </summary>
			[JsonProperty("registeredDate")]
			public DateTime RegisteredDate { get; set; }

			/// <summary>
			/// 取引薬局行番号
			/// </summary>
			[JsonProperty("pharmacyRowNo")]
			public long? PharmacyRowNo { get; set; }

			/// <summary>
			/// 割振行番号
			/// </summary>
			[JsonProperty("allocationRowNo")]
			public long AllocationRowNo { get; set; }

			/// <summary>
			/// 割振条件
			/// </summary>
			public JahisLiteEffectSummaryAllocationCondition AllocationCondition { get; set; }

			/// <summary>
			/// 当日状態
			/// </summary>
			[JsonIgnore]
			public JahisLiteAllocationTodayState TodayState
			{
				// Computed on every read and marked JsonIgnore, so it is never sent or received;
				// it is re-derived from AllocationCondition each time instead of being stored.
				get
				{
					// AllocationCondition has no default value, so it stays null when the JSON
					// omits it, and reading its members then throws NullReferenceException.
					try
					{
						// The five values are passed straight from AllocationCondition. Either
						// kind is Unknown (the enum's zero value) when its JSON key is missing,
						// and either date is DateTime.MinValue in that case.
						return JahisLiteAllocationHelper.CalcTodayState(
							AllocationCondition.ExpireAllocation,
							(JahisLiteExpireAllocation.ExpireAllocationKindEnum)AllocationCondition.FromExpireAllocationKind,
							AllocationCondition.FromExpireDate,
							(JahisLiteExpireAllocation.ExpireAllocationKindEnum)AllocationCondition.ToExpireAllocationKind,
							AllocationCondition.ToExpireDate
						);
					}
					catch (NullReferenceException)
					{
						// Any NullReferenceException ends up here, including one raised inside
						// CalcTodayState, so a summary without a condition is reported as Alived
						// rather than failing the whole list.
						return JahisLiteAllocationTodayState.Alived;
					}
				}
			}

			/// <summary>
			/// YjCode
			/// </summary>
			[JsonProperty("yjCode")]
			public string YjCode { get; set; }

			/// <summary>
			/// 薬剤名称
			/// </summary>
			[JsonProperty("medicationName")]
			public string MedicationName { get; set; }

			/// <summary>
			/// 効能
			/// </summary>
			[JsonProperty("effects")]
			public string[] Effects { get; set; }

			/// <summary>
			/// 同一薬剤
			/// </summary>
			[JsonProperty("isSameMedicine")]
			public bool IsSameMedicine { get; set; }

			/// <summary>
			/// 効能を含むか
			/// </summary>
			[JsonIgnore]
			public bool HasEffect { get { return Effects.Any(x => x[0] == 'E'); } }

			/// <summary>
			/// 効能を含むか
			/// </summary>
			[JsonIgnore]
			public bool HasEfficacy { get { return Effects.Any(x => x[0] == 'D'); } }
		}

		/// <summary>
		/// JAHIS Lite 効能摘要情報 入居者情報
		/// </summary>
		public class JahisLiteEffectSummaryResident
		{
			/// <summary>
			/// 行番号
			/// </summary>
			[JsonProperty("rowNo")]
			public long RowNo { get; set; }

			/// <summary>
			/// 入居者氏名
			/// </summary>
			[JsonProperty("name")]
			public string Name { get; set; }

			/// <summary>
			/// 入居者氏名(カナ)
			/// </summary>
			[JsonProperty("phonetic")]
			public string Phonetic { get; set; }

			/// <summary>
			/// 部屋
			/// </summary>
			[JsonProperty("room")]
			public string Room { get; set; }

			/// <summary>
			/// 施設内ID
			/// </summary>
			[JsonProperty("localId")]
			public string LocalId { get; set; }

			/// <summary>
			/// 施設
			/// </summary>
			[JsonProperty("facility")]
			public string Facility { get; set; }
		}

		/// <summary>
		/// 有効期限区分
		/// </summary>
		public enum ExpireAllocationKindEnum
		{
			/// <summary>
			/// 不明
			/// </summary>
			Unknown,

			/// <summary>
			/// 無限
			/// </summary>
			Infinity,

			/// <summary>
			/// 日付
			/// </summary>
			Date,
		}

		/// <summary>
		/// JAHIS Lite 効能摘要情報 割振情報
		/// </summary>
		public class JahisLiteEffectSummaryAllocationCondition
		{
			/// <summary>
			/// 有効期限無限
			/// </summary>
			[JsonProperty("expireAllocation")]
			public bool ExpireAllocation { get; set; }

			/// <summary>
			/// 開始・有効期間区分
			/// </summary>
			[JsonProperty("fromExpireAllocationKind")]
			public ExpireAllocationKindEnum FromExpireAllocationKind { get; set; }

			/// <summary>
			/// 開始・有効期限
			/// </summary>
			[JsonProperty("fromExpireDate")]
			public DateTime FromExpireDate { get; set; }

			/// <summary>
			/// 終了・有効期間区分
			/// </summary>
			[JsonProperty("toExpireAllocationKind")]
			public ExpireAllocationKindEnum ToExpireAllocationKind { get; set; }

			/// <summary>
			/// 終了・有効期限
			/// </summary>
			[JsonProperty("toExpireDate")]
			public DateTime ToExpireDate { get; set; }
		}
	}
}
