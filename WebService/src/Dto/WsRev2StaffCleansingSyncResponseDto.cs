/*
 * Carries a staff sync result: a success flag plus failed items. FailedItem has only a
 * parameterized constructor, which Newtonsoft.Json uses when reading, matching itemId and message
 * by name.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2StaffCleansingSyncResponseDto
	{
		[JsonProperty("isSyncSuccess")]
		public bool IsSyncSuccess { get; set; }

		[JsonProperty("failedItems")]
		public FailedItem[] FailedItems { get; set; } = null!;

		public class FailedItem
		{
			public FailedItem(Guid itemId, string message)
			{
				Message = message;
				ItemId = itemId;
			}
			
			[JsonProperty("itemId")]
			public Guid ItemId { get; set; }
			
			[JsonProperty("message")]
			public string? Message { get; set; }
		}
	}
}
