/*
 * Holds the shared models that the cleansing responses and sync requests exchange. Fk-prefixed
 * models identify a record by tenant, facility, a long row number and a Guid, along with name
 * fields. Ws-prefixed models hold code-and-name string pairs plus int gender and birthday values.
 * A result item pairs one Ws model with an optional Fk model, and a sync item sends a Ws model
 * back with an optional Fk Guid.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// Carries both a long row number and a Guid for the same resident; every text field is
	/// nullable.
	/// </summary>
	public class WsLinkFkResidentModel
	{		
		[JsonProperty("fkTenantId")]
		public Guid FkTenantId { get; set; }

		[JsonProperty("fkFacilityId")]
		public Guid FkFacilityId { get; set; }

		[JsonProperty("fkResidentRowNo")]
		public long FkResidentRowNo { get; set; }
		
		[JsonProperty("fkResidentUid")]
		public Guid FkResidentUid { get; set; }
		
		[JsonProperty("fkLastName")]
		public string? FkLastName { get; set; }
		
		[JsonProperty("fkFirstName")]
		public string? FkFirstName { get; set; }
		
		[JsonProperty("fkLastNamePhonetic")]
		public string? FkLastNamePhonetic { get; set; }
		
		[JsonProperty("fkFirstNamePhonetic")]
		public string? FkFirstNamePhonetic { get; set; }
		
		[JsonProperty("fkRoom")]
		public string? FkRoom { get; set; }

		/// <summary>
		/// A nullable DateTime, whereas WsBirthday on the Ws model is an int, so relating the two
		/// needs a conversion.
		/// </summary>
		[JsonProperty("fkBirthday")]
		public DateTime? FkBirthday { get; set; }
	}

	/// <summary>
	/// Has no phonetic, room or birthday fields, unlike the resident model.
	/// </summary>
	public class WsLinkFkStaffModel
	{		
		[JsonProperty("fkTenantId")]
		public Guid FkTenantId { get; set; }

		[JsonProperty("fkFacilityId")]
		public Guid FkFacilityId { get; set; }

		[JsonProperty("fkStaffRowNo")]
		public long FkStaffRowNo { get; set; }
		
		[JsonProperty("fkStaffUid")]
		public Guid FkStaffUid { get; set; }
		
		[JsonProperty("fkLastName")]
		public string? FkLastName { get; set; }
		
		[JsonProperty("fkFirstName")]
		public string? FkFirstName { get; set; }
		
		/// <summary>
		/// Nullable, so a staff record may be sent without a job row number.
		/// </summary>
		[JsonProperty("fkJobRowNo")]
		public long? FkJobRowNo { get; set; }
	}
	
	/// <summary>
	/// All fields are nullable strings except WsGender and WsBirthday, which are plain ints.
	/// </summary>
	public class WsLinkWsResidentModel
	{
		[JsonProperty("wsHozinCode")]
		public string? WsHozinCode { get; set; }

		[JsonProperty("wsZikikanCode")]
		public string? WsZikikanCode { get; set; }

		[JsonProperty("wsZikikanKbn")]
		public string? WsZikikanKbn { get; set; }

		[JsonProperty("wsUserCode")]
		public string? WsUserCode { get; set; }

		[JsonProperty("wsUserName")]
		public string? WsUserName { get; set; }

		[JsonProperty("wsUserNameKana")]
		public string? WsUserNameKana { get; set; }

		/// <summary>
		/// A plain int, so a body without wsGender reads as 0.
		/// </summary>
		[JsonProperty("wsGender")]
		public int WsGender { get; set; }

		/// <summary>
		/// Stored as an int rather than a date, and read as 0 when absent from the JSON.
		/// </summary>
		[JsonProperty("wsBirthday")]
		public int WsBirthday { get; set; }
		
		/// <summary>
		/// Its JSON key is wsKkikanCode with a lower-case second k, while the upload item responses
		/// write wsKKikanCode. Output therefore shows two different keys for what the names pair
		/// up.
		/// </summary>
		[JsonProperty("wsKkikanCode")]
		public string? WsKkikanCode { get; set; }

		[JsonProperty("wsKkikanName")]
		public string? WsKkikanName { get; set; }

		[JsonProperty("wsWardCode")]
		public string? WsWardCode { get; set; }

		[JsonProperty("wsWardName")]
		public string? WsWardName { get; set; }

		[JsonProperty("wsUnitCode")]
		public string? WsUnitCode { get; set; }

		[JsonProperty("wsUnitName")]
		public string? WsUnitName { get; set; }

		[JsonProperty("wsRoomNo")]
		public string? WsRoomNo { get; set; }

		[JsonProperty("wsRoomName")]
		public string? WsRoomName { get; set; }

		[JsonProperty("wsBedNo")]
		public string? WsBedNo { get; set; }
	}
	
	/// <summary>
	/// Compared with the resident model, it adds a login code and a Syoku code and name, and drops
	/// birthday, ward, room and bed.
	/// </summary>
	public class WsLinkWsStaffModel
	{
		[JsonProperty("wsHozinCode")]
		public string? WsHozinCode { get; set; }

		[JsonProperty("wsZikikanCode")]
		public string? WsZikikanCode { get; set; }

		[JsonProperty("wsZikikanKbn")]
		public string? WsZikikanKbn { get; set; }

		[JsonProperty("wsStaffCode")]
		public string? WsStaffCode { get; set; }

		[JsonProperty("wsStaffName")]
		public string? WsStaffName { get; set; }

		[JsonProperty("wsStaffNameKana")]
		public string? WsStaffNameKana { get; set; }

		/// <summary>
		/// A plain int, so a body without wsGender reads as 0.
		/// </summary>
		[JsonProperty("wsGender")]
		public int WsGender { get; set; }

		[JsonProperty("wsStaffLoginCode")]
		public string? WsStaffLoginCode { get; set; }
		
		[JsonProperty("wsKkikanCode")]
		public string? WsKkikanCode { get; set; }

		[JsonProperty("wsKkikanName")]
		public string? WsKkikanName { get; set; }

		[JsonProperty("wsUnitCode")]
		public string? WsUnitCode { get; set; }

		[JsonProperty("wsUnitName")]
		public string? WsUnitName { get; set; }

		[JsonProperty("wsSyokuCode")]
		public string? WsSyokuCode { get; set; }

		[JsonProperty("wsSyokuName")]
		public string? WsSyokuName { get; set; }

	}
}
