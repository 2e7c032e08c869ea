namespace PrescribeCommon.Models
{
    /// <summary>
    /// The values are stored settings, so the numbers must not change.
    /// </summary>
    public enum JahisOptionKind
    {
        /// <summary>
        /// 使わない
        /// </summary>
        Disabled = 0,

        /// <summary>
        /// 標準
        /// </summary>
        Standard = 1,

        /// <summary>
        /// ライト
        /// </summary>
        Lite = 2,
    }
}
