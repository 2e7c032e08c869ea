/*
 * Lists import uploads as Items, each with id, upload time, a display label for its kind, file
 * name and error message.
 */
using System;
using Newtonsoft.Json;
namespace WebService.Rest.Dto
{
	public class WsRev2ImportJsonGetListRestResponseDto
	{
		[JsonProperty("items")]
		public Item[] Items { get; set; } = null!;

		public class Item
		{
			[JsonProperty("uploadId")]
			public Guid UploadId { get; set; }

			[JsonProperty("uploadAt")]
			public DateTimeOffset UploadAt { get; set; }

			[JsonProperty("kindForDisplay")]
			public string? KindForDisplay { get; set; }

			/// <summary>
			/// IsSuccess and IsCompleted are independent flags, so an item can be completed yet not
			/// successful.
			/// </summary>
			[JsonProperty("isSuccess")]
			public bool IsSuccess { get; set; }

			[JsonProperty("isCompleted")]
			public bool IsCompleted { get; set; }

			[JsonProperty("fileName")]
			public string? FileName { get; set; }

			[JsonProperty("errorMessage")]
			public string? ErrorMessage { get; set; }
		}
	}
}
