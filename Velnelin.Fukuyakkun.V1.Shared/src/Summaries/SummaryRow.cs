/*
 * Holds the cells of one summary table row.
 */
namespace Velnelin.Fukuyakkun.V1.Shared.Summaries
{
    public class SummaryRow
    {
        public SummaryCell[] Cells { get; set; }
    }
}
