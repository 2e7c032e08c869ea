/*
 * Carries upload items with the same per-line data as the all-items response, but without upload
 * time and file name. The Ws-prefixed string fields sit directly on each SummaryItem rather than
 * in a nested object.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2GetImportZikikanManyJsonFileUploadItemsRestResponseDto
	{
		[JsonProperty("items")]
		public SummaryItem[] Items { get; set; } = null!;

		public class SummaryItem
		{
			[JsonProperty("uploadItemId")]
			public Guid UploadItemId { get; set; }

			[JsonProperty("uploadId")]
			public Guid UploadId { get; set; }

			[JsonProperty("fkTenantId")]
			public Guid FkTenantId { get; set; }

			[JsonProperty("lineNumber")]
			public int LineNumber { get; set; }

			[JsonProperty("isValid")]
			public bool IsValid { get; set; }

			[JsonProperty("text")]
			public string? Text { get; set; }

			[JsonProperty("errorMessage")]
			public string? ErrorMessage { get; set; }
			
			/// <summary>
			/// Like every field from here down, this is a nullable string written as a flat
			/// property beside the line data; under Newtonsoft.Json defaults an unset value comes
			/// out as JSON null.
			/// </summary>
			[JsonProperty("wsHozinCode")]
			public string? WsHozinCode { get; set; }
			
			[JsonProperty("wsZikikanCode")]
			public string? WsZikikanCode { get; set; }
			
			[JsonProperty("wsZikikanKbn")]
			public string? WsZikikanKbn { get; set; }
			
			[JsonProperty("wsSysKbn")]
			public string? WsSysKbn { get; set; }
			
			[JsonProperty("wsKbtKbn")]
			public string? WsKbtKbn { get; set; }
			
			[JsonProperty("wsKKikanCode")]
			public string? WsKKikanCode { get; set; }
			
			[JsonProperty("wsKKikanName")]
			public string? WsKKikanName { get; set; }
			
			[JsonProperty("wsEncryptZikikan")]
			public string? WsEncryptZikikan { get; set; }
		}
	}
}
