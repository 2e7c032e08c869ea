/*
 * Six staff cleansing outcomes, numbered one to six without gaps.
 */
namespace WebService.Rest.Dto
{
    public enum WsRev2StaffCleansingResultKind
    {
        Match = 1,
        AddFkStaff = 2,
        Registered = 3,
        OtherFacility = 4,
        DuplicatedUserCode = 5,
        FormatError = 6
    }
}
