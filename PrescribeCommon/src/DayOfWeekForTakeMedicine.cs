/*
 * Bit flags for medicine-taking weekdays, so several days combine in one value.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace PrescribeCommon
{
    [Flags()]
    public enum DayOfWeekForTakeMedicine
    {
        Sunday = 1,

        Monday = 2,

        Tuesday = 4,

        Wednesday = 8,

        Thursday = 16,

        Friday = 32,

        Saturday = 64,

        All = Sunday | Monday | Tuesday | Wednesday | Thursday | Friday | Saturday,

        /// <summary>
        /// Nothing uses bit 256, which is outside All, so All never includes it.
        /// </summary>
        Nothing = 256,
    }
}
