/*
 * Start result; it adds no members to its SuccessFlagBaseRestOutDto base.
 */
namespace WebService.Rest.Dto
{
    public class PlanReceiveListStartRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
