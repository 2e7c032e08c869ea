namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用チェック結果の表示レイアウト
    /// </summary>
    public enum NextMobileDosingCheckResultUiLayout
    {
        /// <summary>
        /// 標準
        /// </summary>
        Standard = 1,
        /// <summary>
        /// OneUI
        /// </summary>
        OneUi = 2
    }
}
