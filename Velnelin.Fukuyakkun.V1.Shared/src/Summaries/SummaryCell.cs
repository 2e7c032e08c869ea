/*
 * Holds one summary table cell: a Guid Id, an untyped Value, and a bold flag that is false unless
 * passed.
 */
using System;

namespace Velnelin.Fukuyakkun.V1.Shared.Summaries
{
    public class SummaryCell
    {
        public SummaryCell(Guid id, object value, bool isBold = false)
        {
            Id = id;
            Value = value;
            IsBold = isBold;
        }

        public Guid Id { get; set; }
        public object Value { get; set; }
        public bool IsBold { get; set; }
    }
}
