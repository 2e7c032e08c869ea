/*
 * Supplies the content for a CSV export as an array of strings.
 */
namespace DosingChecker.SubView.PlanHistory
{
    public interface ICsvOutput
    {
        string[] CsvContent();
    }
}
