using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// アカウントポリシー
	/// </summary>
	public class AccountPolicyRestOutDto
	{
		/// <summary>ＩＤの制約を取得または設定</summary>
		[JsonProperty("idPolicy")]
		public AccountPolicyRestItem IdPolicy { get; set; } = new AccountPolicyRestItem();

		/// <summary>パスワードの制約を取得または設定</summary>
		[JsonProperty("secretPolicy")]
		public AccountPolicyRestItem SecretPolicy { get; set; } = new AccountPolicyRestItem();
	}

	/// <summary>
	/// アカウント ポリシー単体分
	/// </summary>
	public class AccountPolicyRestItem
	{
		/// <summary>最小文字数を取得または設定</summary>
		[JsonProperty("lengthMin")]
		public int LengthMin { get; set; }

		/// <summary>最大文字数を取得または設定</summary>
		[JsonProperty("lengthMax")]
		public int LengthMax { get; set; }

		/// <summary>半角小文字を含むことを取得または設定</summary>
		[JsonProperty("containsLower")]
		public bool ContainsLower { get; set; }

		/// <summary>半角大文字を含むことを取得または設定</summary>
		[JsonProperty("containsUpper")]
		public bool ContainsUpper { get; set; }

		/// <summary>半角数字を含むことを取得または設定</summary>
		[JsonProperty("containsNumber")]
		public bool ContainsNumber { get; set; }

		/// <summary>特殊文字規定で使う記号を含むことを取得または設定</summary>
		[JsonProperty("containsSpecialChar")]
		public bool ContainsSpecialChar { get; set; }
	}
}
