namespace WebService.Rest.Dto
{
	/// <summary>
	/// JAHIS 入居者取得RestOutDto
	/// </summary>
	public class JahisResidentRestOutDto : JahisResidentRestItem
	{
	}
}
