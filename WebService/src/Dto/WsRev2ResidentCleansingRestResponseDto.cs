/*
 * Returns the facility id and a list of result items, plus Fk residents reported as non-matched.
 * Each result item pairs an optional Ws resident with an optional matched Fk resident under a
 * result kind and message, so either side may be null.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2ResidentCleansingRestResponseDto
	{
		[JsonProperty("fkFacilityId")]
		public Guid FkFacilityId { get; set; }

		[JsonProperty("cleansingResultItems")]
		public WsRev2ResidentCleansingResultItem[] CleansingResultItems { get; set; } = null!;

		[JsonProperty("nonMatchedFkResidents")]
		public WsLinkFkResidentModel[] NonMatchedFkResidents { get; set; } = null!;
	}

	public class WsRev2ResidentCleansingResultItem
	{
		[JsonProperty("resultKind")]
		public WsRev2ResidentCleansingResultKind ResultKind { get; set; }

		[JsonProperty("message")]
		public string? Message { get; set; }
		
		[JsonProperty("wsResident")]
		public WsLinkWsResidentModel? WsResident { get; set; }

		[JsonProperty("matchedFkResident")]
		public WsLinkFkResidentModel? MatchedFkResident { get; set; }
	}
}
