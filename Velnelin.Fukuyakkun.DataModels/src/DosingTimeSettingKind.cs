namespace Velnelin.Fukuyakkun.DataModels
{
    /// <summary>
    /// 定期服用時間の指定方法
    /// </summary>
    public enum DosingTimeSettingKind
    {
        /// <summary>
        /// 時間の直接指定
        /// </summary>
        TimeSet = 0,
        /// <summary>
        /// 間隔から計算
        /// </summary>
        IntervalSet = 1,
    }
}
