using Newtonsoft.Json;
using PrescribeCommon.Jahis.Models;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 保存RestOutDto
	/// </summary>
	public class JahisLiteSaveRestOutDto
	{
		/// <summary>
		/// jahisInfoRowNo
		/// </summary>
		public long JahisInfoRowNo { get; set; }

		/// <summary>
		/// 入居者行番号
		/// </summary>
		public long ResidentRowNo { get; set; }

		/// <summary>
		/// 表示情報JSON
		/// </summary>
		public string DataJson { get; set; }
	}
}
