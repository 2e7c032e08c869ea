/*
 * Trash result; all of its members come from SuccessFlagBaseRestOutDto.
 */
namespace WebService.Rest.Dto
{
    public class PlanReceiveListTrashRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
