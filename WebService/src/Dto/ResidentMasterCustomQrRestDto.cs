using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// 入居者カスタムQR情報取得
	/// </summary>
	public class ResidentMasterCustomQrRestOutDto
	{
		/// <summary>
		/// 入居者連番を取得または設定
		/// </summary>
		[JsonProperty("residentRow")]
		public long ResidentRow { get; set; }

		/// <summary>
		/// 保存可能かどうかを取得または設定
		/// </summary>
		[JsonProperty("canSave")]
		public bool CanSave { get; set; }

		/// <summary>入居者名を取得または設定</summary>
		[JsonProperty("name")]
		public string Name { get; set; } = string.Empty;

		/// <summary>
		/// 割り当てされているカスタムQRを取得または設定
		/// </summary>
		[JsonProperty("qr")]
		public string Qr { get; set; } = string.Empty;

	}



	/// <summary>
	/// 入居者カスタムQR割り当て
	/// </summary>
	public class ResidentMasterCustomQrAllocateRestInDto
	{
		/// <summary>
		/// カスタムQRを取得または設定
		/// </summary>
		[JsonProperty("qr")]
		public string Qr { get; set; } = string.Empty;

	}


	/// <summary>
	/// 入居者カスタムQR割り当て
	/// </summary>
	public class ResidentMasterCustomQrAllocateRestOutDto
	{
	}


	/// <summary>
	/// 入居者カスタムQR割り当て解除
	/// </summary>
	public class ResidentMasterCustomQrDeallocateRestInDto
	{
		/// <summary>
		/// カスタムQRを取得または設定
		/// </summary>
		[JsonProperty("qr")]
		public string Qr { get; set; } = string.Empty;

	}

	/// <summary>
	/// 入居者カスタムQR割り当て解除
	/// </summary>
	public class ResidentMasterCustomQrDeallocateRestOutDto
	{
	}
}
