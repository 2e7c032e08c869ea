namespace WebService.Rest.Dto
{
    /// <summary>
    /// 端末専用　ダイアログの文字サイズ
    /// </summary>
    public enum NextMobileDialogTextSize
    {
        /// <summary>
        /// 小
        /// </summary>
        Small = 1,

        /// <summary>
        /// 標準
        /// </summary>
        Standard = 2,

        /// <summary>
        /// 大
        /// </summary>
        Large = 3
    }
}
