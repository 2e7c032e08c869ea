/*
 * Carries uploaded file lines with the upload each belongs to. Each SummaryItem holds upload, item
 * and tenant ids, upload time, file name, the line number and its raw text, and a validity flag
 * with an error message. It also holds an optional nested WsItem of Ws-prefixed string fields.
 * Every key is fixed in camel case by Newtonsoft.Json attributes.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto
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

			[JsonProperty("uploadAt")]
			public DateTimeOffset UploadAt { get; set; }

			[JsonProperty("fileName")]
			public string? FileName { get; set; }

			[JsonProperty("lineNumber")]
			public int LineNumber { get; set; }

			[JsonProperty("isValid")]
			public bool IsValid { get; set; }

			[JsonProperty("text")]
			public string? Text { get; set; }

			[JsonProperty("errorMessage")]
			public string? ErrorMessage { get; set; }

			/// <summary>
			/// Nullable, so an item can carry no WsItem at all; the flat items response places
			/// these same fields directly on each item instead.
			/// </summary>
			[JsonProperty("wsZikikanItem")]
			public WsItem? WsZikikanItem { get; set; }

			public class WsItem
			{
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
}
