/*
 * Six resident cleansing outcomes, numbered one to six without gaps.
 */
namespace WebService.Rest.Dto
{
    public enum WsRev2ResidentCleansingResultKind
    {
        Match = 1,
        AddFkResident = 2,
        Registered = 3,
        OtherFacility = 4,
        DuplicatedUserCode = 5,
        FormatError = 6
    }
}
