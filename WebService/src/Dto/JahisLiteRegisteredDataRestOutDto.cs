using Newtonsoft.Json;
using PrescribeCommon.Jahis.Models;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 登録データRestOutDto
	/// </summary>
	public class JahisLiteRegisteredDataRestOutDto
	{
		/// <summary>
		/// JAHISデータ
		/// </summary>
		public string DataJson { get; set; }
	}
}
