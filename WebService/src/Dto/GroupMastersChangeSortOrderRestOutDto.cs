/*
 * Result of a sort-order change that adds nothing to SuccessFlagBaseRestOutDto.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    public class GroupMastersChangeSortOrderRestOutDto: SuccessFlagBaseRestOutDto
    {

    }
}
