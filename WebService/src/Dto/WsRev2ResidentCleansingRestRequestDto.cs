/*
 * Names an uploaded file by id and carries three Compare flags, each defaulting to true; a JSON
 * body that omits them leaves all three enabled, and only an explicit false turns one off.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2ResidentCleansingRestRequestDto
	{
		/// <summary>
		/// 滋起管入居者アップロードファイルUid
		/// </summary>
		[JsonProperty("wsUploadFileId")]
		public Guid WsUploadFileId { get; set; }

		[JsonProperty("compareIsNamePhonetic")]
		public bool CompareIsNamePhonetic { get; set; } = true;
		
		[JsonProperty("compareIsRoom")]
		public bool CompareIsRoom { get; set; } = true;

		[JsonProperty("compareIsBirthday")]
		public bool CompareIsBirthday { get; set; } = true;
	}
}
