/*
 * Empty response for the admission call; it serializes as an empty JSON object.
 */
namespace WebService.Rest.Dto
{
    public class HospitalizationSettingsAdmissionRestOutDto
    {
    }
}
