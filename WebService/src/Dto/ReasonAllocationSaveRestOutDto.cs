/*
 * Empty response for saving a reason allocation; it has no fields.
 */
namespace WebService.Rest.Dto
{
    public class ReasonAllocationSaveRestOutDto
    {
    }
}
