/*
 * Carries a file name and JSON text, the same shape as the plain import upload request.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2ImportZikikanManyJsonFileUploadRestRequestDto
	{
		[JsonProperty("fileName")]
		public string? FileName { get; set; }
		
		[JsonProperty("jsonText")]
		public string? JsonText { get; set; }
	}
}
