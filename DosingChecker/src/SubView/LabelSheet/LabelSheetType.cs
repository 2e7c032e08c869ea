namespace DosingChecker.SubView.LabelSheet
{
    /// <summary>
    /// Values start at 1, so default(LabelSheetType) is 0 and matches no member.
    /// </summary>
    public enum LabelSheetType
    {
        /// <summary>
        /// 試験用
        /// </summary>
        Type1       = 1,
        /// <summary>
        /// シングル
        /// </summary>
        Type2       = 2,
        /// <summary>
        /// 2段
        /// </summary>
        Type3       = 3,
        /// <summary>
        /// 2段(クオカ)
        /// </summary>
        Type4       = 4,
    }
}
