/*
 * Each value's number is its day count; Disabled is zero.
 */
namespace WebService.Rest.Dto
{
    public enum LocalDbAllClearInterval
    {
        Disabled = 0,
        Day3 = 3,
        Day7 = 7,
        Day30 = 30
    }
}
