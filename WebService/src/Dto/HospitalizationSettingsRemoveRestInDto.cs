/*
 * Empty request body for the remove call; it carries no fields.
 */
namespace WebService.Rest.Dto
{
    public class HospitalizationSettingsRemoveRestInDto
    {
    }
}
