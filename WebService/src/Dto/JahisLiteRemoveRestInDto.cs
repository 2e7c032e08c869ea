namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 削除のRestIndDto
	/// </summary>
	public class JahisLiteRemoveRestInDto
	{
		/// <summary>
		/// jahisInfoRowNo
		/// </summary>
		public long JahisInfoRowNo { get; set; }

		/// <summary>
		/// allocationRowNo
		/// </summary>
		public long AllocationRowNo { get; set; }
	}
}
