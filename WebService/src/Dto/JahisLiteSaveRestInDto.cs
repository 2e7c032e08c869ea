using Newtonsoft.Json;
using PrescribeCommon.Jahis.Models;
using System;

namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 保存のRestIndDto
	/// </summary>
	public class JahisLiteSaveRestInDto
	{
		/// <summary>
		/// JAHIS登録情報
		/// </summary>
		public JahisInfo JahisInfo { get; set; }

		/// <summary>
		/// 旧ま割振を割振解除するか
		/// </summary>
		public bool IsOldDeallocate { get; set; }

		/// <summary>
		/// 旧ま割振に使用する終了日付
		/// </summary>
		public DateTime OldDeallocateExpiredToDate { get; set; }
	}
}
