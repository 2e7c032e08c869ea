using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 解析RestInDto
	/// </summary>
	public class JahisLiteParseRestInDto
	{
		/// <summary>
		/// QR
		/// </summary>
		[JsonProperty("qr")]
		public string Qr { get; set; }
	}
}
