/*
 * Carries only an upload file id; unlike the resident request, it has no comparison flags.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class WsRev2StaffCleansingRestRequestDto
	{
		/// <summary>
		/// 滋起管職員アップロードファイルUid
		/// </summary>
		[JsonProperty("wsUploadFileId")]
		public Guid WsUploadFileId { get; set; }
	}
}
