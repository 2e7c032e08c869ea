namespace WebService.Rest.Dto
{
    /// <summary>
    /// 職員QR認証後、ポジションを割り当てる方式　ポジションのクリア方式
    /// </summary>
    public enum NextMobileStaffReallocationKind
    {
        /// <summary>
        /// 割り当て解除
        /// </summary>
        Deallocate = 1,

        /// <summary>
        /// 再割り当て
        /// </summary>
        Reallocate = 2
    }
}
