/*
 * Extension predicates that each test a single NotifyDosingResultCondition flag with Enum.HasFlag,
 * so several can be true at once for a combined value.
 */
namespace PrescribeCommon.Models
{
    public static class NotifyDosingResultConditionExtensions
    {
        /// <summary>
        /// HasFlag is true when all bits of the named flag are present in o; extra bits set
        /// alongside it do not change the answer.
        /// </summary>
        public static bool HasResultOkAddResultStop(this NotifyDosingResultCondition o)
        {
            return o.HasFlag(NotifyDosingResultCondition.ResultOkAddResultStop);
        }
        public static bool HasResultNgAddResultContinue(this NotifyDosingResultCondition o)
        {
            return o.HasFlag(NotifyDosingResultCondition.ResultNgAddResultContinue);
        }
        public static bool HasResultNgAddResultStop(this NotifyDosingResultCondition o)
        {
            return o.HasFlag(NotifyDosingResultCondition.ResultNgAddResultStop);
        }
        public static bool HasConnectedFailedAddResultContinue(this NotifyDosingResultCondition o)
        {
            return o.HasFlag(NotifyDosingResultCondition.ConnectedFailedAddResultContinue);
        }
        public static bool HasConnectedFailedAddResultStop(this NotifyDosingResultCondition o)
        {
            return o.HasFlag(NotifyDosingResultCondition.ConnectedFailedAddResultStop);
        }
    }
}
