using Newtonsoft.Json;
using PrescribeCommon.Jahis.Lite.Models;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 一覧表pdfRestOutDto
	/// </summary>
	public class JahisLiteBookReportRestOutDto
	{
		/// <summary>
		/// pdf
		/// </summary>
		[JsonProperty("pdf")]
		public string Pdf { get; set; }
	}
}
