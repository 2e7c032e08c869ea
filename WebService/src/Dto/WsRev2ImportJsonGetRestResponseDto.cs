/*
 * Carries a single import upload with the same flags and fields as a list item, plus its Text but
 * no kind label.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2ImportJsonGetRestResponseDto
	{
		[JsonProperty("uploadId")]
		public Guid UploadId { get; set; }

		[JsonProperty("uploadAt")]
		public DateTimeOffset UploadAt { get; set; }

		[JsonProperty("isSuccess")]
		public bool IsSuccess { get; set; }
		
		[JsonProperty("isCompleted")]
		public bool IsCompleted { get; set; }
		
		[JsonProperty("fileName")]
		public string? FileName { get; set; }
		
		[JsonProperty("text")]
		public string? Text { get; set; }

		[JsonProperty("errorMessage")]
		public string? ErrorMessage { get; set; }
	}
}
