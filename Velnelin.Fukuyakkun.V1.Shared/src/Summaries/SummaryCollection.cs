/*
 * Groups a table's field schemas, its data rows and a separate SumRow.
 */
namespace Velnelin.Fukuyakkun.V1.Shared.Summaries
{
    public class SummaryCollection
    {
        public SummaryFieldSchema[] Schemas { get; set; }

        public SummaryRow[] Rows { get; set; }

        public SummaryRow SumRow { get; set; }
    }
}
