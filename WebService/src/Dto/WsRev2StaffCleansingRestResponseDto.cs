/*
 * Mirrors the resident response: a facility id, and result items each pairing an optional Ws staff
 * with an optional matched Fk staff under a result kind and message. It also lists Fk staffs
 * reported as non-matched.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2StaffCleansingRestResponseDto
	{
		[JsonProperty("fkFacilityId")]
		public Guid FkFacilityId { get; set; }

		[JsonProperty("cleansingResultItems")]
		public WsRev2StaffCleansingResultItem[] CleansingResultItems { get; set; } = null!;

		[JsonProperty("nonMatchedFkStaffs")]
		public WsLinkFkStaffModel[] NonMatchedFkStaffs { get; set; } = null!;
	}

	public class WsRev2StaffCleansingResultItem
	{
		[JsonProperty("resultKind")]
		public WsRev2StaffCleansingResultKind ResultKind { get; set; }

		[JsonProperty("message")]
		public string? Message { get; set; }
		
		[JsonProperty("wsStaff")]
		public WsLinkWsStaffModel? WsStaff { get; set; }

		[JsonProperty("matchedFkStaff")]
		public WsLinkFkStaffModel? MatchedFkStaff { get; set; }
	}
}
