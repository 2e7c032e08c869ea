/*
 * Bit flags for dosing-result error reasons, so one value can carry several reasons.
 */
using System;
using Newtonsoft.Json;

namespace PrescribeCommon.Models
{
    [Serializable()]
    [Flags()]
    public enum NotifyDosingResultErrorCondition
    {
        None,

        NotStaff = 1,

        NotResident = 2,

        NotMaster = 4,

        OutOfTime = 8,

        OutOfPotion = 16,

        DoubleDosing = 32,

        MissMatchResident = 64,

        MissMatchDate = 128,

        NotPlan = 256,

        OtherError = 512,

        /// <summary>
        /// All ORs the ten error bits for a total of 1023, and None stays 0.
        /// </summary>
        All = NotStaff | NotResident | NotMaster | OutOfTime | OutOfPotion | DoubleDosing | MissMatchResident | MissMatchDate | NotPlan | OtherError,
    }
}
