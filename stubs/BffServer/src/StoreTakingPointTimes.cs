// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The hours of a taking point, loaded from seed.json with the rest of the store: the taking point
// master lists them, and the dosing results search judges a result's time by them.
using System;

namespace BffServer
{
    internal sealed partial class TakingPoint
    {
        /// <summary>The start of a time-set taking point's hours (TimeSettingKind TimeSet).</summary>
        public TimeSpan? From { get; set; }

        /// <summary>The end of a time-set taking point's hours.</summary>
        public TimeSpan? To { get; set; }

        /// <summary>The hours between two doses of an interval-set taking point (TimeSettingKind IntervalSet).</summary>
        public int? Interval { get; set; }
    }
}
