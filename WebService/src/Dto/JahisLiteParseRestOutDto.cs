using Newtonsoft.Json;
using PrescribeCommon.WebMethodDto.Prescription;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 解析RestOutDto
	/// </summary>
	public class JahisLiteParseRestOutDto
	{
		/// <summary>
		/// 結果区分
		/// </summary>
		public ParseJahisLiteResultType ResultType { get; set; }

		/// <summary>
		/// JAHISデータ
		/// </summary>
		public string DataJson { get; set; }
	}
}
