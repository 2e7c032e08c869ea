namespace Prescribe.Annotations
{
    /// <summary>
    /// Values are explicit, so reordering members does not change their numbers.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Indicates that the marked value must evaluate to true.
        /// </summary>
        IS_TRUE = 0,
        /// <summary>
        /// Indicates that the marked value must evaluate to false.
        /// </summary>
        IS_FALSE = 1,
        /// <summary>
        /// Indicates that the marked value must be null.
        /// </summary>
        IS_NULL = 2,
        /// <summary>
        /// Indicates that the marked value must not be null.
        /// </summary>
        IS_NOT_NULL = 3,
    }
}
