/*
 * Lists one Summary per upload: upload and tenant ids, creation time, overall validity, file name,
 * text and error message. Unlike the item responses, it has no line number.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2GetImportZikikanManyJsonFileUploadSummariesRestResponseDto
	{
		[JsonProperty("summaries")]
		public Summary[] Summaries { get; set; } = null!;

		public class Summary
		{
			[JsonProperty("uploadId")]
			public Guid UploadId { get; set; }

			[JsonProperty("fkTenantId")]
			public Guid FkTenantId { get; set; }

			[JsonProperty("createAt")]
			public DateTimeOffset CreateAt { get; set; }
			
			[JsonProperty("isValid")]
			public bool IsValid { get; set; }

			[JsonProperty("fileName")]
			public string? FileName { get; set; }

			[JsonProperty("text")]
			public string? Text { get; set; }

			[JsonProperty("errorMessage")]
			public string? ErrorMessage { get; set; }
		}
	}
}
