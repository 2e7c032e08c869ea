/*
 * Carries an upload file id and three ResidentItem lists: residents to add, to ignore and to
 * allocate. Each item wraps one Ws resident model and an optional Fk resident Guid.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2ResidentCleansingSyncRestRequestDto
	{
		[JsonProperty("wsUploadFileId")]
		public Guid WsUploadFileId { get; set; }
		
		[JsonProperty("addWsResidents")]
		public ResidentItem[] AddWsResidents { get; set; } = null!;

		[JsonProperty("ignoreWsResidents")]
		public ResidentItem[] IgnoreWsResidents { get; set; } = null!;

		[JsonProperty("allocationResidents")]
		public ResidentItem[] AllocationResidents { get; set; } = null!;
		
		public class ResidentItem
		{
			/// <summary>
			/// If the JSON omits itemId, each deserialized item still gets its own random Guid, so
			/// items stay distinguishable.
			/// </summary>
			[JsonProperty("itemId")]
			public Guid ItemId { get; set; } = Guid.NewGuid();
			
			[JsonProperty("wsResident")]
			public WsLinkWsResidentModel WsResident { get; set; } = null!;

			[JsonProperty("allocationFkResident")]
			public Guid? AllocationFkResident { get; set; }
		}
	}
}
