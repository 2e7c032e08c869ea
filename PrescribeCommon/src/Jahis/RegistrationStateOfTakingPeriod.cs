namespace PrescribeCommon.Jahis
{
    /// <summary>
    /// Undefined is 0, which means neither a time set nor an interval set.
    /// </summary>
    public enum RegistrationStateOfTakingPeriod
    {
        /// <summary>
        /// どれも設定なしの場合
        /// </summary>
        Undefined,

        /// <summary>
        /// 時間帯の場合
        /// </summary>
        TimeSet,

        /// <summary>
        /// 間隔の場合
        /// </summary>
        IntervalSet,

        /// <summary>
        /// エラーが含まれていた場合
        /// </summary>
        Error,
    }
}
