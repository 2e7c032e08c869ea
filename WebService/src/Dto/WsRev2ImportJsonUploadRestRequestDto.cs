/*
 * Carries a file name and the JSON content as text.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2ImportJsonUploadRestRequestDto
	{
		[JsonProperty("fileName")]
		public string? FileName { get; set; }
		
		[JsonProperty("jsonText")]
		public string? JsonText { get; set; }
	}
}
