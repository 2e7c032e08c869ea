/*
 * Empty output type with no properties; it serializes as an empty JSON object.
 */
namespace WebService.Rest.Dto
{
	public class WsRev2ImportJsonStatusCompletedRestOutDto
	{
	}
}
