/*
 * Empty response for the modify call; it serializes as an empty JSON object.
 */
namespace WebService.Rest.Dto
{
    public class HospitalizationSettingsModifiedRestOutDto
    {
    }
}
