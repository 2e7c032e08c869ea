/*
 * Carries an upload file id and three StaffItem lists: staff to add, to ignore and to allocate.
 * Each item wraps one Ws staff model and an optional Fk staff Guid.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2StaffCleansingSyncRestRequestDto
	{
		[JsonProperty("wsUploadFileId")]
		public Guid WsUploadFileId { get; set; }
		
		[JsonProperty("addWsStaffs")]
		public StaffItem[] AddWsStaffs { get; set; } = null!;

		[JsonProperty("ignoreWsStaffs")]
		public StaffItem[] IgnoreWsStaffs { get; set; } = null!;

		[JsonProperty("allocationStaffs")]
		public StaffItem[] AllocationStaffs { get; set; } = null!;
		
		public class StaffItem
		{
			/// <summary>
			/// If the JSON omits itemId, each deserialized item still gets its own random Guid.
			/// </summary>
			[JsonProperty("itemId")]
			public Guid ItemId { get; set; } = Guid.NewGuid();
			
			[JsonProperty("wsStaff")]
			public WsLinkWsStaffModel WsStaff { get; set; } = null!;

			[JsonProperty("allocationFkStaff")]
			public Guid? AllocationFkStaff { get; set; }
		}
	}
}
