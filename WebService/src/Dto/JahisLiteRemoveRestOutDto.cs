namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS Lite 削除の入居者RestOutDto
	/// </summary>
	public class JahisLiteRemoveRestOutDto
	{
	}
}
