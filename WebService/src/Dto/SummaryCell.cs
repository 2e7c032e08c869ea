/*
 * Holds one summary value as an untyped object, with an id and a bold flag.
 */
using System;
using Velnelin.Fukuyakkun.DataModels;
using Newtonsoft.Json;
using WebService.Rest.Config;
using Velnelin.Fukuyakkun.V1.Shared;

namespace WebService.Rest.Dto
{
    public class SummaryCell
    {
        /// <summary>
        /// Leaves Id as Guid.Empty, Value null and IsBold false.
        /// </summary>
        public SummaryCell()
        {
        }

        /// <summary>
        /// isBold is optional and defaults to false.
        /// </summary>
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
