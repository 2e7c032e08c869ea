namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用チェック画面へ遷移する際のQRコード種別
    /// </summary>
    public enum NextMobileDosingCheckScreenTransitionQrKind
    {
        /// <summary>
        /// 全て
        /// </summary>
        All = 1,

        /// <summary>
        /// 限定
        /// </summary>
        Restrict = 2
    }
}
