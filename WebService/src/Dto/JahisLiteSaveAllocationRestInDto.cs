using Newtonsoft.Json;
using PrescribeCommon.Jahis.Lite.Models;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 割振の保存のRestIndDto
	/// </summary>
	public class JahisLiteSaveAllocationRestInDto
	{
		/// <summary>
		/// JAHIS行番号
		/// </summary>
		[JsonProperty("jahisInfoRowNo")]
		public long JahisInfoRowNo { get; set; }

		/// <summary>
		/// 割振行番号
		/// </summary>
		[JsonProperty("allocationRowNo")]
		public long AllocationRowNo { get; set; }

		/// <summary>
		/// 割振
		/// </summary>
		[JsonProperty("allocation")]
		public JahisLiteCondition Condition { get; set; }
	}
}
