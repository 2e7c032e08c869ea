using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS 入居者取得rest用アイテム
	/// </summary>
	public class JahisResidentRestItem
	{
		/// <summary>
		/// 行番号
		/// </summary>
		[JsonProperty("row")]
		public long Row { get; set; }

		/// <summary>
		/// id
		/// </summary>
		[JsonProperty("id")]
		public Guid Id { get; set; }

		/// <summary>
		/// 施設内ID
		/// </summary>
		[JsonProperty("localId")]
		public string LocalId { get; set; }

		/// <summary>
		/// 姓
		/// </summary>
		[JsonProperty("lastName")]
		public string LastName { get; set; }

		/// <summary>
		/// 名
		/// </summary>
		[JsonProperty("firstName")]
		public string FirstName { get; set; }

		/// <summary>
		/// 姓カナ
		/// </summary>
		[JsonProperty("lastNamePhonetic")]
		public string LastNamePhonetic { get; set; }

		/// <summary>
		/// 名カナ
		/// </summary>
		[JsonProperty("firstNamePhonetic")]
		public string FirstNamePhonetic { get; set; }

		/// <summary>
		/// 部屋
		/// </summary>
		[JsonProperty("room")]
		public string Room { get; set; }

		/// <summary>
		/// 生年月日
		/// </summary>
		[JsonProperty("birthday")]
		public DateTime? Birthday { get; set; }
	}
}
