/*
 * Extension predicates that each test a single NotifyDosingResultErrorCondition flag with
 * Enum.HasFlag, so a combined value can report several errors.
 */
namespace PrescribeCommon.Models
{
    public static class NotifyDosingResultErrorConditionExtensions
    {
        public static bool HasOutOfTime(this NotifyDosingResultErrorCondition o)
        {
            return o.HasFlag(NotifyDosingResultErrorCondition.OutOfTime);
        }
        public static bool HasOutOfPotion(this NotifyDosingResultErrorCondition o)
        {
            return o.HasFlag(NotifyDosingResultErrorCondition.OutOfPotion);
        }
        /// <summary>
        /// Returns true when the DoubleDosing flag is set.
        /// </summary>
        public static bool HasNotDoubleDosing(this NotifyDosingResultErrorCondition o)
        {
            return o.HasFlag(NotifyDosingResultErrorCondition.DoubleDosing);
        }
        public static bool HasMissMatchResident(this NotifyDosingResultErrorCondition o)
        {
            return o.HasFlag(NotifyDosingResultErrorCondition.MissMatchResident);
        }
        public static bool HasMissMatchDate(this NotifyDosingResultErrorCondition o)
        {
            return o.HasFlag(NotifyDosingResultErrorCondition.MissMatchDate);
        }
    }
}
